/*
 * Handles logic 1268 with the same tables and check as SBL1009HP, differing only in the code.
 * SailBoatLib is imported but SBLBase is not, so every SBLBase type here is written fully
 * qualified.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;

namespace SBLogic
{
	[ Guid("27d93ddb-1cfb-4795-822e-df4126951064"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL1268HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-1268"};
		/// <summary>
		/// Each ReadPast entry is one comma-separated string; here the code fills both the first
		/// and fifth fields, while SBL14706HP shows entries where those two fields differ.
		/// </summary>
		string[] MyReadPast = {"1268,月,0,1,1268,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL1268HP()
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
            SBL_SANTEI_CK(rec, 2,
                          0, 80, 0, 96, 1,
                          logic, hoken[rec].MASTER_TEN());//請求失効で、重複チェックなし
        }
	}
}
