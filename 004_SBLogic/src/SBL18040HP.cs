/*
 * Runs a single SBL_SANTEI_CK check for logic 18040, passing 0 as the points value rather than
 * MASTER_TEN; its one ReadPast entry uses 週 as the second field.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;

namespace SBLogic
{
	[ Guid("B92AD75A-23F2-462d-9442-6A8E173413F3"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL18040HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-18040"};
		string[] MyReadPast = {"18040,週,0,1,18040,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL18040HP()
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
            // Unlike the other single-check classes here, the second argument is 3 and the middle
            // arguments are 112 and 128.
            SBL_SANTEI_CK(rec, 3,
                          0, 112, 0, 128, 1,
                          logic, 0);//点数0
        }
	}
}
