/*
 * Covers two codes, 2252 and 2253, in one class. CalcHP_Core never reads logic; it acts on
 * oya_logic and oya_logic + 1 through SBL_MUKOU_KO_LC.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;

namespace SBLogic
{
	[ Guid("7fef392b-8571-472a-b41e-ab800e2d08a2"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL2252HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-2252","0-2253"};
		string[] MyReadPast = {"2253,日,0,1,2252,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL2252HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

        public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // With oya_logic 2252 the pair is 2252 and 2253, matching MyLogic and the single
            // ReadPast entry that links 2253 to 2252.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
	}
}
