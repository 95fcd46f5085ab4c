/*
 * Calls SBL_MUKOU_KO_LC for oya_logic and oya_logic+1 on the current record unconditionally, with
 * 5 as the first extra argument and zeros for the rest. Logics 2316 and 2317 are registered, no
 * past data is requested and the default phase is used.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 難病４．　(2)　特定長期入院加算注１　　特定長期入院加算（入院中の
	/// 特別養護老人ホームの入居者、救護施設の入所者に対して）
	/// </summary>
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.Guid("22eec342-a0f6-4f6f-84f6-27b4a32cb4b5")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL2316HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// 契約の場合は表示せず、請求書を表示。
		/// </summary>

		string[] MyLogic = new string[] {"0-2316","0-2317"};
		/// <summary>
		/// Empty, so no past-data entries are requested for either logic.
		/// </summary>
		string[] MyReadPast = new string[0];
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2316HP() : base() {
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

			// Unlike several sibling rules, this call has no HOKEN_IF around it, so it takes part
			// every time CalcHP_Core runs.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
					5,0,0,0,0,0);

		}
	}
}
