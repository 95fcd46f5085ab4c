/*
 * Chooses how logic 4201 is checked by calculation date, across three ranges. From
 * H2004_START_DATE on, it counts matching items and charges only when there are fewer than two.
 * Between H10_START_DATE and H2004_START_DATE, it calls SBL_SANTEI_CK with 2 as the seventh
 * argument. In any other date, it may add an ID_SUUJI_SHUSHOKU record and then passes 1 or 2
 * depending on CHECK_KIKANNAI.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
	
namespace SBLogic
{
	[Guid("fa443821-ae7c-42f6-bdb4-a2b289af7285")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4201HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-4201"};

		public SBL4201HP()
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

		string[] MyReadPast = {"4201,月,0,1,4201,0,0,0,1"};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
			Int32 cnt = 0;
			float tmpint = 0;
			Int32 htmp2 = 0;

			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE) );
			
				SBL_COUNT_SUM_LC( rec, new uint[]{logic, 0}, 7, 2, 0, 80, 0,144, 0, out cnt, out tmpint);

				// A count of 0 or 1 charges MASTER_TEN(rec) once; 2 or more marks the logic
				// HO_MUKOU.
				HOKEN_IF(( cnt < 2 ));
					SBL_SANTEI( rec, rec, logic, MASTER_TEN(rec), 1 );
				HOKEN_ELSE();
					SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			HOKEN_ELSE_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ), HokenDefined.H10_START_DATE, HokenDefined.H2004_START_DATE) );

				SBL_SANTEI_CK( rec, 2, 0,  80, 0, 96, 2, logic, hoken[rec].MASTER_TEN());

			HOKEN_ELSE();

				if( HokenDefined.Hoken7Mode)
				{
					// This search runs before the add, so sch_rec shows whether such a record
					// already existed. SET_SUUJI_SHUSHOKU is applied to the newly added htmp2 only
					// when none did.
					sch_rec = SBL_SEARCH_1_BY_CODE( rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1,
								6, 0, 0, 0, 0,
								 HokenDefined.R_MUKOU_MUSHI_REC,  0, 0, 0, 0 );

					KASAN_AND_SETLOC_LOGIC( HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref htmp2, 4107 );
			
					if( HO_FLAG() ) rec = REC();
			
					HOKEN_IF( HOKEN_NOT_EXIST( sch_rec ) );
						SET_SUUJI_SHUSHOKU( htmp2,  HokenDefined.TANNI_JIKOKU, HokenDefined.halgo2_tmpstr5);
					HOKEN_END_IF();
				}

				// htmp2 is overwritten by a fresh search, so the check below sees any record just
				// added. Inside R_CAL_1M the call passes 2; otherwise it passes 1.
				htmp2 = SBL_SEARCH_1_BY_CODE( rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1,
								6, 0, 0, 0, 0,
								HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );

				HOKEN_IF( CHECK_KIKANNAI( HokenDefined.R_CAL_1M, htmp2) == 1 );
					SBL_SANTEI_CK( rec, 2, 0,  80, 0, 96, 2, logic, hoken[rec].MASTER_TEN());
				HOKEN_ELSE();
					SBL_SANTEI_CK( rec, 2, 0,  80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
				HOKEN_END_IF();

			HOKEN_END_IF();
		}

	}
}
