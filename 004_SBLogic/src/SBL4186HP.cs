/*
 * Defines a COM-visible rule class for code 4186 that sets the current record's state to HO_MUKOU
 * depending on two row lookups, one for code 6121 and one for code 5467.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("1d5a04f4-b1ad-4e1c-89bf-33f7feaadfa4")]
	[AutomationProxy(false)]
	public class SBL4186HP : SBLBaseHP, ISBLogicHP {
		// 参照する保健レコード（LC）一覧
		private string[] MyLogic = new string[1]{"0-4186"};

		// 参照先を読む順序
		private string[] MyReadPast = new string[0];

		// 査定段階（指定無しはデフォルト）
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4186HP(){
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
			int iRowOfBrilelioChk1 = 0, iRowOfBrilelioChk2 = 0;

			// Both lookups run from the current record before the condition is built, so each
			// result is ready when HOKEN_IF evaluates the combined test.
			iRowOfBrilelioChk1 = SBL_SEARCH_1_BY_LC(rec, 6121U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			iRowOfBrilelioChk2 = SBL_SEARCH_1_BY_LC(rec, 5467U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// The test holds when no row was found for 6121 or a row was found for 5467. It fails
			// only when 6121 is present and 5467 is absent.
			HOKEN_IF(HOKEN_NOT_EXIST(iRowOfBrilelioChk1) || HOKEN_EXIST(iRowOfBrilelioChk2)); // ★■◆確認

	 			// HOKEN_IF and HOKEN_END_IF are plain calls, not a C# block, so C# runs this
	 			// statement either way and honoring the condition is left to the base class.
	 			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

			HOKEN_END_IF();
		}
	}
}
