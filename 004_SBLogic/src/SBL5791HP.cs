/*
 * Decides whether code 5791 is charged on the current record or set to HO_MUKOU. CalcHP_Core
 * returns at once when no code-18095 record is found, or when the calculation date falls in the
 * range up to H2404_START_DATE. Otherwise it notes whether a code-6312 record exists, counts
 * admission days and picks a target record ret from those counts. It charges only when a 6268
 * record was found and ret is the current record.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using SBLogic;

namespace SBLogic
{
	[Guid("09608404-B5FD-45a9-8606-6CE85E53E1F9")]
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5791HP : SBLBaseHP , ISBLogicHP
    {
		private string[] MyLogic = new string[]{"0-5791"};
		private string[] MyReadPast = new string[]{"5791,月,1,0,5791,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5791HP()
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
		//搬送料の療養金額（令和２年３月３１日以前通知 / ローカル） 
		//
		protected override void CalcHP_Core()
		{
			int chk_lc=0;
			int ret=0;
			int nyuiu_nisu=0, nyu_nisu=0, then_nisu=0;

			//資格あり？
			if(HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC(rec, 18095, 6, 0, 0, 0, 0, 0 ,0 ,0 ,0 ,0 )))
			{
				return;
			}
			if( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE ) )
			{
				return;
			}
			int chk_lc1 = 0;
			HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC(rec, 6312 , 6 , 0, 0, 0 ,0 , 0 ,0 ,0 ,0 ,0 ) ) );
				// chk_lc1 becomes 1 only when a 6312 record exists; it is passed to GETTEN_LOC to
				// choose the point value.
				SET_NUM( ref chk_lc1 , 1);
			HOKEN_END_IF();

			//件数取得
			COUNT_NYUIN_KIKAN_NISUU( out nyu_nisu, out nyuiu_nisu, out then_nisu );

			chk_lc = CHECK_LC( HokenDefined.R_1RAIIN , 6268 );

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2204_START_DATE,HokenDefined.KEISAN_END_DATE ) );
				//先進医療療養費
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2404_START_DATE,HokenDefined.KEISAN_END_DATE ) && 
					HOKEN_EXIST( SBL_SEARCH_1_BY_LC(rec, 17009, 6, 0, 0, 0, 0 ,0 ,0 ,0 ,0 ,0 ) ) && !(then_nisu < 31) );
					// Reached only when then_nisu is 31 or more. Example: 45 takes this branch,
					// 100 takes the next one, and 200 leaves ret as NOT_EXIST.
					HOKEN_IF(then_nisu <= 60);
						//60日までは入院月に寄せる
						SET_NUM( ref ret , SBL_SEARCH_1_BY_LC(rec, logic ,4, nyuiu_nisu - 60, 0, 0 , 192, 0 ,0 ,0 ,0 ,0 ) );
						HOKEN_IF(ret == rec);
							SET_NUM( ref ret , LOCATE_LC_FROM_LOC( HokenDefined.R_CAL_1W_B , rec , logic ) );	//入院初日
						HOKEN_END_IF();
					HOKEN_ELSE_IF(then_nisu <= 180);
						//180日まで
						SET_NUM( ref ret , SBL_SEARCH_1_BY_LC(rec, logic ,2, -1, 0, 0, 192, 0 ,0 ,0 ,0 ,0 ) );
					HOKEN_ELSE();
						SET_NUM( ref ret , HokenDefined.NOT_EXIST );
					HOKEN_END_IF();
				// Under 31 days, before H2404_START_DATE, or without a 17009 record, ret is the
				// first-day location, so the charge depends on whether that location is rec.
				HOKEN_ELSE();
					SET_NUM( ref ret , LOCATE_LC_FROM_LOC( HokenDefined.R_CAL_1W_B , rec , logic ) );	//入院初日
				HOKEN_END_IF();

				HOKEN_IF(HOKEN_EXIST(chk_lc) && ret == rec);
					SANTEI_LOC( (int)logic , rec , (int)GETTEN_LOC( rec , chk_lc1 , MASTER_TEN( rec ) ) , 1 );
				HOKEN_ELSE();			//算定不可？
					JYOUTAI_KETUSTEI_LOC( logic, rec, HokenDefined.HO_MUKOU );
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
