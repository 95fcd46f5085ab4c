/*
 * Makes the same charge-or-HO_MUKOU decision for code 5791 as SBL5791HP, but is built on
 * SBLBaseHP_JALTAZO202204 and has no STARTDATE override. After the 18095 check it records the 6312
 * flag, counts admission days and looks up 6268. It then stops early when any code from 4569 to
 * 4578 is present: without 6268 the record is set to HO_MUKOU, and with it SBL_SANTEI_CK charges
 * the GETTEN_LOC points. Only when none of those codes is found does it fall through to the
 * day-count choice of a target record, charging when ret equals rec.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// Code 5791 rule from the JALTAZO202204 base, which drops the H2404 lower-date check.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL5791HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204 , ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-5791"};
		private string[] MyReadPast = new string[]{"5791,月,1,0,5791,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5791HP_JALTAZO202204()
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


		protected override void CalcHP_Core()
		{
			int chk_lc;
			int ret=0;
			int nyuiu_nisu=0, nyu_nisu=0, then_nisu=0;

			//資格あり？
			if(HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC(rec, 18095, 6, 0, 0, 0, 0, 0 ,0 ,0 ,0 ,0 )))
			{
				return;
			}
			int chk_lc1 = 0;
			HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC(rec, 6312 , 6 , 0, 0, 0 ,0 , 0 ,0 ,0 ,0 ,0 ) ) );
				SET_NUM( ref chk_lc1 , 1);
			HOKEN_END_IF();

			//件数取得
			COUNT_NYUIN_KIKAN_NISUU( out nyu_nisu, out nyuiu_nisu, out then_nisu );

			chk_lc = CHECK_LC( HokenDefined.R_1RAIIN , 6268 );

			// Both outcomes return, so the date and day-count logic below never runs once one of
			// these codes is found.
			if( HOKEN_EXIST( SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] {4569, 4570, 4571, 4572, 4573, 4574, 4575, 4576, 4577, 4578, 0}, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 ) ) )
			{
				if( HOKEN_NOT_EXIST( chk_lc ) )
				{
					SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
					return;
				}
				SBL_SANTEI_CK( rec, 2, 0, 80, 0, 96, 1, logic, (int)GETTEN_LOC( rec, chk_lc1, MASTER_TEN( rec ) ) );
				return;
			}

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2204_START_DATE,HokenDefined.KEISAN_END_DATE ) );
				//先進医療療養費
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2404_START_DATE,HokenDefined.KEISAN_END_DATE ) && 
					HOKEN_EXIST( SBL_SEARCH_1_BY_LC(rec, 17009, 6, 0, 0, 0, 0 ,0 ,0 ,0 ,0 ,0 ) ) && !(then_nisu < 31) );
					// then_nisu of 31 to 60 searches back from nyuiu_nisu - 60 and falls back to
					// the first-day location if the search lands on rec. 61 to 180 searches from
					// -1. Above 180, ret is set to NOT_EXIST.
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
