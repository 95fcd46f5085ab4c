/*
 * Calls SBL_MUKOU_KO_LC for the current record with oya_logic, oya_logic+1 and the fixed arguments
 * 2, 0, 80, 0, 96, 0, with no condition around the call. It registers logics 2750 and 2751,
 * requests no past data and uses the default phase.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 契約患者がレセプトに記載されていない場合に、チェックします。
	/// </summary>
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.Guid("80287ca2-ba79-46e2-8fb5-dc36423e28b8")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL2750HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// 2750:RECEで禁文ｺｰﾄﾞと適用上限日が「契約患者が記載されていない場合」で警告、
		/// 　　　保険登録方法が「1請求書2レセコードは記載されているものとします。
		/// @日計表患者
		/// 2751:レセプトの【読込み基準】がFF
		/// </summary>

		string[] MyLogic = new string[] {"0-2750","0-2751"};
		/// <summary>
		/// Empty: unlike the 2338 rule, which makes the same call, no past-read entry is supplied.
		/// </summary>
		string[] MyReadPast = new string[0];
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2750HP() : base() {
		}

		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP() {
			// ParseMyLogic turns the two "0-..." strings into the uint array GetLogicsHP must
			// return.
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

			// These arguments match the 2338 and 2026 rules; the classes differ only in logic
			// numbers and past reads.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
					2,0,80,0,
					96,0);

		}
	}
}
