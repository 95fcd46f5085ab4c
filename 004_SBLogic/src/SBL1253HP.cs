/*
 * Exposes logic 1253 through ISBLogicHP. The base class does the setup, the date range and the
 * dispatch, so only the MyLogic and MyReadPast tables and the single check in CalcHP_Core are
 * specific to this class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ Guid("6f1b8ed3-f64f-42b0-bd69-8a04a2579ffa"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL1253HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-1253"};
		string[] MyReadPast = {"1253,生,0,1,1253,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL1253HP()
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
            // Same call shape as SBL1567HP: one check keyed on the current rec and logic and
            // scored with the record's MASTER_TEN, with the six numeric arguments passed to the
            // base unchanged.
            SBL_SANTEI_CK(rec, 4, 0, 16, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
	}
}
