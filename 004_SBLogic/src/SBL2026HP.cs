/*
 * Applies SBL_MUKOU_KO_LC to the current record for the pair oya_logic and oya_logic+1, with fixed
 * arguments and no condition of its own. MyLogic lists the consecutive numbers 2026 and 2027,
 * which match that pair. The one past-read entry is keyed on 2027.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 救護施設
	/// </summary>
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.Guid("e7a3ae6a-81bf-4b7e-a646-bf1ed160296c")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL2026HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// ・３' (1)　　救護施設・精神障害者社会復帰施設の入所者、
		/// または精神障害者生活訓練施設の入居者であって急性入院を要する場合
		/// の適用上限があるか。
		/// ・H18. 5改定。不要になったので、無効にした。
		/// </summary>

		string[] MyLogic = new string[] {"0-2026","0-2027"};
		/// <summary>
		/// This class never parses these comma-separated fields; ReadPast only returns the array.
		/// </summary>
		string[] MyReadPast = new string[] {"2027,月,0,1,2026,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2026HP() : base() {
		}

		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP() {
			return ParseMyLogic(MyLogic);
		}
		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列の[PAST]用。
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast() {
			return MyReadPast;
		}

		public override void Init(object[] oVT) {
			base.Init(oVT);
		}

		public override long STARTDATE() {
			return base.STARTDATE();
		}
		public override long ENDDATE() {
			return base.ENDDATE();
		}

		public override short SBPhase() {
			return MySBPhase;
		}

		/// <summary>
		/// 塁層判定関数メイン。
		/// HOKENクラス内にこの処理は記述できない。
		/// </summary>
		/// <param name="AlgoHandle">アルゴリズム・ハンドル</param>
		/// <param name="AlgoRec">アルゴリズムの現在記番</param>
		/// <param name="Algologic">アルゴリズムが対象としているロジック記番</param>
		/// <param name="Algo_Hoken_if_buf">HOKEN_IFの入れ子を確認するためのアルゴリズム変数</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() {

			// oya_logic is inherited and not set here; adding 1 relies on the companion logic
			// number following it directly, as 2027 follows 2026 in MyLogic.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
					2,0,
					80,0,96,0);

		}
	}
}
