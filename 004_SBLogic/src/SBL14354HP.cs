/*
 * Rule for codes 14354 and 14355, built like the other SBLBaseHP subclasses here. Every override
 * except SBPhase, ReadPast and GetLogicsHP forwards to the base, and ReadPast returns an empty
 * array. CalcHP_Core makes a single SBL_MUKOU_KO_LC call that pairs oya_logic with oya_logic + 1
 * for the current record.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using SBLogic;

namespace SBLogic
{
	[Guid("630F5549-93BC-4ce1-9952-EF12E969C431")]
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14354HP : SBLBaseHP , ISBLogicHP
    {
		/// <summary>
		/// ParseMyLogic turns these strings into the uint codes that GetLogicsHP reports.
		/// </summary>
		private string[] MyLogic = new string[]{"0-14354", "0-14355"};
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14354HP()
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
