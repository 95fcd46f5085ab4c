/*
 * Charges logic 1882 at MASTER_TEN only when the search for its own logic returns the current
 * record itself, and otherwise marks it HO_MUKOU. From H2204_START_DATE on, it also adds a
 * CM_KASAN code 255 item for ages under 6.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("b3f88ad6-1d95-4e83-a2a6-22d4ccebd030")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1882HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-1882"};

		string[] MyReadPast = {"1882,月,0,1,1882,0,0,0,1"};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1882HP()
		{
		}

		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string [] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object [] oVT)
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Int32 sch_rec = 0;

			sch_rec = SBL_SEARCH_1_BY_LC( rec, logic, 
				2, 0, 80, 0, 96,
				0, 0, 0, 0, 0);

			// All three conditions must hold: IS_NYUIN, a match found, and that match being rec. A
			// match on any other record sends control to the HO_MUKOU branch.
			HOKEN_IF( hoken[rec].IS_NYUIN() && HOKEN_EXIST(sch_rec) && sch_rec == rec);
				SBL_SANTEI_CK( rec, 4, 0,  
					0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());

				HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE) );

						// The bound is strict: NENREI 5 gets the add-on and 6 does not. The points
						// come from GETTEN_CODE with fallback 200, and rec is reloaded from REC()
						// when HO_FLAG is set.
						HOKEN_IF(( hoken[rec].NENREI() < 6 ));
							KASAN_AND_SETLOC( HokenDefined.CM_KASAN, 
							255,
							 (double)(GETTEN_CODE( HokenDefined.CM_KASAN, 
							255, 0, 200)), ref sch_rec);

				
							if ( HO_FLAG() ) rec = REC();

						HOKEN_END_IF();


				HOKEN_END_IF();

			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
			HOKEN_END_IF();
		}

	}
}
