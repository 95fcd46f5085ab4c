/*
 * Exposes logic 1567 through ISBLogicHP and runs one SBL_SANTEI_CK check scored at the record's
 * MASTER_TEN; MyReadPast holds a single entry for the same code, with 日 as its second field.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;

namespace SBLogic
{
	[ Guid("c08fc944-9f85-4317-a971-5998135f4365"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL1567HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-1567"};
		string[] MyReadPast = {"1567,日,0,1,1567,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL1567HP()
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
            // The argument list matches SBL1253HP and the 1577-present branch of SBL1578HP, but
            // each is written separately, so a change to one does not carry over to the others.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1,
                          logic, hoken[rec].MASTER_TEN());
        }
	}
}
