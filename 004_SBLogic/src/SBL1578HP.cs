/*
 * Accepts logic 1578 only when a record for 1577 is found. CalcHP_Core searches for 1577, runs
 * SBL_SANTEI_CK at MASTER_TEN if it exists, and sets HO_MUKOU otherwise. MyReadPast is empty, so
 * ReadPast returns a zero-length array, not null.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ Guid("985B242C-926A-460e-B95D-D0EED8BD5C06"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL1578HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-1578"};
		string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL1578HP()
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
            int rec_sonota = 0;
            rec_sonota = SBL_SEARCH_1_BY_LC(rec, 1577, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            
            // Both brace blocks after HOKEN_IF and HOKEN_ELSE execute in C#; the condition reaches
            // the base only through HOKEN_IF, so these three calls must stay in this order.
            HOKEN_IF(HOKEN_EXIST(rec_sonota));
            {
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, 
                          logic, hoken[rec].MASTER_TEN());
            }
            HOKEN_ELSE();
            {
                 SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();            
        }
	}
}
