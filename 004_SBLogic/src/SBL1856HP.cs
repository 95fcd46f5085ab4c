/*
 * Defines a COM-visible rule class for code 1856 that looks up a row for code 5282 from the
 * current record and, if a row is found, assesses that row at its own master points. It then
 * passes the current logic code to SET_PRITY_LC_INSHOHU. CalcHP only forwards to the base class,
 * so the class-specific step is in CalcHP_Core.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
	/// <summary>
	/// The fixed Guid with ClassInterfaceType.None gives COM clients a stable class identity
	/// without a generated class interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("30e74332-c4b6-4d3e-8198-9250291f3d25")]
	[AutomationProxy(false)]
	public class SBL1856HP : SBLBaseHP, ISBLogicHP {
		// 参照する保健レコード（LC）一覧
		private string[] MyLogic = new string[1]{"0-1856"};

		// 参照先を読む順序
		private string[] MyReadPast = new string[0];

		// 査定段階（指定無しはデフォルト）
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1856HP(){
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
			iRowOfBrilelioChk = SBL_SEARCH_1_BY_LC(rec, 5282U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(HOKEN_EXIST(iRowOfBrilelioChk));

				// Unlike the other rules here, the found row is the first argument, its MASTER_TEN
				// supplies the amount, and the code passed is 5282 rather than logic.
				SBL_SANTEI(iRowOfBrilelioChk, rec, 5282U, hoken[iRowOfBrilelioChk].MASTER_TEN(), 3);

			HOKEN_END_IF();

			// Only slot 0 is filled and a count of 1 is passed, so the current logic code is the
			// one value handed over; this runs after HOKEN_END_IF, whether or not the row was
			// found.
			uint[] args = new uint[2];
			args[0] = logic;
			SET_PRITY_LC_INSHOHU(args , 1);
		}
	}
}
