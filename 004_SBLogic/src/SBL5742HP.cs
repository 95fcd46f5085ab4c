/*
 * Defines a COM-visible rule class for code 5742 with the same shape as the 5558 rule, keyed on
 * code 14824. A found row for that code gates assessment of the current record, and 14824 is then
 * passed on.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("53CE8D9F-FF05-4bfa-8575-E085798868FD")]
	[AutomationProxy(false)]
	public class SBL5742HP : SBLBaseHP, ISBLogicHP {
		// 参照する保健レコード（LC）一覧
		private string[] MyLogic = new string[1]{"0-5742"};

		// 参照先を読む順序
		private string[] MyReadPast = new string[0];

		// 査定段階（指定無しはデフォルト）
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5742HP(){
		}

		public override uint[] GetLogicsHP() {
			return ParseMyLogic( MyLogic );
		}

		public override string[] ReadPast() {
			return MyReadPast;
		}

		public override void Init(object[] oVT) {
			base.Init(oVT);
		}

		public override long STARTDATE() {
			return base.STARTDATE ();
		}

		public override long ENDDATE() {
			return base.ENDDATE ();
		}

		public override short SBPhase() {
			// SBPhase      Get
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

	 	protected override void CalcHP_Core() {
	 		int iRowOfBrilelioChk = 0;
			// The search starts from the current record, and its row index is kept only to test
			// existence, since the assessment below uses rec rather than that row.
			iRowOfBrilelioChk = SBL_SEARCH_1_BY_LC(rec, 14824U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(HOKEN_EXIST(iRowOfBrilelioChk)); // ★■◆達障確認

	 			// The current record is assessed at its own MASTER_TEN value under its own logic
	 			// code.
	 			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

	 		HOKEN_END_IF();

			// Runs unconditionally after HOKEN_END_IF; with a count of 1, only args[0], the
			// searched code 14824, is passed.
			uint[] args = new uint[2];
			args[0] = 14824U; /* 査定対象保健書類レコードの保健LC */
			SET_PRITY_LC_INSHOHU(args, 1);
		}
	}
}
