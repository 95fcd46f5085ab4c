/*
 * Registers a rule for codes 14322 and 14323 on top of SBLBaseHP. Init, STARTDATE, ENDDATE and
 * CalcHP just forward to the base, so the class adds only four things: its code list, an empty
 * ReadPast list, the default phase, and one SBL_MUKOU_KO_LC call in CalcHP_Core on the current
 * record for oya_logic and the code one above it.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using SBLogic;

namespace SBLogic
{
	[Guid("13F944C4-9D4A-4ec1-BAC4-1CA2E156FF52")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
    public class SBL14322HP : SBLBaseHP , ISBLogicHP
    {
		private string[] MyLogic = new string[]{"0-14322", "0-14323"};
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14322HP()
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


		public override void Init(Object[] oVT)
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

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}


		//
		//公費優先調整
		//
		protected override void CalcHP_Core()
		{
			SBL_MUKOU_KO_LC( rec, oya_logic, oya_logic + 1 , 5, 0, 0, 0, 0, 0 );
		}
	}
}
