/*
 * Rule for code 18290 whose only work is in CalcHP_Core. For records that HOKEN_HOUBETSU_isRousai
 * accepts, it casts HokenDefined.HC07 to IMCINF07 and calls DeferCall with PHALGO_STRUCT(), this
 * logic, code 18291 and 3. No charge or state change is made here for any record, and the
 * remaining overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using SBLogic;

namespace SBLogic
{
	[Guid("BC9706C4-B02D-4d5e-BA0C-56701C37C047")]
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18290HP : SBLBaseHP , ISBLogicHP
    {
		private string[] MyLogic = new string[]{"0-18290"};
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18290HP()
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
		//療養費への再転算手続き
		//
		protected override void CalcHP_Core()
		{
			if( HOKEN_HOUBETSU_isRousai( rec ) )
			{
				((IMCINF07) HokenDefined.HC07).DeferCall( PHALGO_STRUCT(), (int)logic, 18291 , 3 );		
			}
		}
	}
}
