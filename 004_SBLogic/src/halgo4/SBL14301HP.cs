/*
 * Charges code 14301 at the current record's master point value with count 1, using the REC() and
 * LOGIC() accessors. From H2804_START_DATE through KEISAN_END_DATE the charge is unconditional.
 * For earlier dates, a code-6172 record found by the search makes the record HO_MUKOU instead.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic.halgo4
{
    [Guid("38C8AC2A-410D-41ca-831C-C2C40048389B")]
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14301HP : SBLBaseHP , ISBLogicHP
    {
		private string[] MyLogic = new string[]{"0-14301"};
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14301HP()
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
		//先進医療の特別療養費（経口アジュバント加前立腺がん　粒子線治療）療養費【ローカル】
		//
		protected override void CalcHP_Core()
		{
			if( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE ) )
			{
				SBL_SANTEI(REC(), REC(), (uint)LOGIC(), MASTER_TEN(REC()), 1);
			}
			else
			{
				// Only this pre-H2804 path looks at 6172, so a 6172 record has no effect on later
				// calculation dates.
				int chk_lc = SBL_SEARCH_1_BY_LC( REC(), 6172, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
				HOKEN_IF( HOKEN_EXIST( chk_lc ) );
				SBL_JYOUTAI_KETUSTEI( REC(), (uint)LOGIC(), HokenDefined.HO_MUKOU );
				HOKEN_ELSE();
				SBL_SANTEI(REC(), REC(), (uint)LOGIC(), MASTER_TEN(REC()), 1);
				HOKEN_END_IF();
			}
		}
    }
}
