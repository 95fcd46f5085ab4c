/*
 * Defines a COM-visible rule class registered for two codes, 2388 and 2389. Its only
 * class-specific step passes the current record and a consecutive pair of codes to
 * SBL_MUKOU_KO_LC.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c0826636-6f37-43f7-afb5-60e0f7f941ad")]
    [AutomationProxy(false)]
    public class SBL2388HP : SBLBaseHP, ISBLogicHP {
    	// 参照する保健レコード（LC）一覧
    	private string[] MyLogic = new string[2]{"0-2388","0-2389"};

    	// 参照先を読む順序
    	private string[] MyReadPast = new string[0];

    	// 査定段階（指定無しはデフォルト）
    	private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL2388HP(){
		}

		/// <summary>
		/// ParseMyLogic converts both MyLogic entries into the uint array returned to callers.
		/// </summary>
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
			// The pair is oya_logic and the next code up, so if oya_logic is 2388 the call
			// receives 2388 and 2389, the same two codes listed in MyLogic.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u, 5, 0, 0, 0, 0, 0);
		}
	}
}
