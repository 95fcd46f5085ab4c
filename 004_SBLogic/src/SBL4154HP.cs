/*
 * Defines a COM-visible rule class for code 4154 that assesses the current record at an amount
 * built by PLUS_ALGO. That amount comes from the record's master points and an extra sum scaled by
 * SHUJYUTU_SHINKEISYU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("6dc2326b-9170-475f-b253-5657f7b15f52")]
	[AutomationProxy(false)]
	public class SBL4154HP : SBLBaseHP, ISBLogicHP {
		// 参照する保健レコード（LC）一覧
		private string[] MyLogic = new string[1]{"0-4154"};

		// 参照先を読む順序
		private string[] MyReadPast = new string[0];

		// 査定段階（指定無しはデフォルト）
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4154HP(){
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
			int plusTen = 0;

	    	// The extra sum is TEN_SINKEIRYUSETUJO2 times (count − 1), floored at zero for counts
	    	// below 1, then truncated to int. With a unit of 100, a count of 3 gives 200, a count
	    	// of 2.5 gives 150, and a count of 0.5 gives 0.
	    	PLUS_ALGO(ref plusTen, hoken[rec].MASTER_TEN(), (int)(HokenDefined.TEN_SINKEIRYUSETUJO2() * (hoken[rec].SHUJYUTU_SHINKEISYU() >= 1f ? hoken[rec].SHUJYUTU_SHINKEISYU() - 1f : 0f)));

			// plusTen, as filled by PLUS_ALGO from its initial 0, is the amount assessed for the
			// current record under its own logic code.
			SBL_SANTEI(rec, rec, logic, plusTen, 1);
		}
	}
}
