/*
 * Implements logic 1790. CalcHP_Core looks up two logic-5907 records, ichi and mikake. When
 * kasan_handan is set and mikake is absent, it creates a KENTAIHANDAN 1007 or 1013 entry through
 * CHECKANDMAKE_HOKEN_CHIGAI_MUSHI. When mikake exists, it gives HO_MUKOU status to a 1007 or 1013
 * record already present. The other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using MCInf07 = SailBoatLib.IMCINF07;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	#region SBL Source Code
	[Guid("59ab47fb-e6be-48be-a5be-1437d2d3b6d7"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL1790HP: SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-1790"};
		private string[] MyReadPast = new string[] {"1790,月,0,1,1790,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
            int ichi, mikake;
            int l;

            // ichi and mikake differ only in the last two search arguments, 1,1 versus 57,57; both
            // are resolved before the branch test that reads them.
            ichi = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 1, 1);
            mikake = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 57, 57);

            // This passes only when kasan_handan is set, mikake is absent, and ichi is not a found
            // record whose MASTER_TEN equals 1; a found ichi with MASTER_TEN 2, for example, still
            // passes.
            HOKEN_IF(HokenDefined.kasan_handan &&
				  !(HOKEN_EXIST(ichi) && hoken[ichi].MASTER_TEN() == 1) && HOKEN_NOT_EXIST(mikake));	/* 20180511 ロジック不備修正 記載区分があれば、算定対象	*/
	        // A 6055 or a 6056 record, searched with R_MUKOU_MUSHI_REC, selects entry 1007 priced
	        // by TEN_KEN_HAN_KIHONTEKI1. Without either, entry 1013 priced by
	        // TEN_KEN_HAN_KIHONTEKI2 is made, and only for dates up to H1804_START_DATE.
	        HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6055, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||  /* ＯＦＦＬ */
                     HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6056, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))); 
	         HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));  //ＦＬ
			  CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M,HokenDefined.KENTAIHANDAN,1007,(((MCInf07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN,1007)),GETTEN_CODE(HokenDefined.KENTAIHANDAN,1007,1,HokenDefined.TEN_KEN_HAN_KIHONTEKI1()));  //ＦＬ
	         HOKEN_ELSE();
			  CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M,HokenDefined.KENTAIHANDAN,1007,(((MCInf07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN,1007)),GETTEN_CODE(HokenDefined.KENTAIHANDAN,1007,1,HokenDefined.TEN_KEN_HAN_KIHONTEKI1())); //ＦＬ
	         HOKEN_END_IF();
	 
	         HOKEN_ELSE();
			  HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));  //ＦＬ＿２０１６ｓｔｅｐ２施設基準
				CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M,HokenDefined.KENTAIHANDAN,1013,(((MCInf07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN,1013)),GETTEN_CODE(HokenDefined.KENTAIHANDAN,1013,1,HokenDefined.TEN_KEN_HAN_KIHONTEKI2()));  //ＦＬ施設基準
			  HOKEN_END_IF();
	         HOKEN_END_IF();
	  
		  
		 HOKEN_ELSE_IF(HOKEN_EXIST(mikake));	/* 20180511 ロジック不備修正 記載区分があれば、算定対象	*/
			int dt = rec;
			// The three parallel arrays pair each KENTAIHANDAN slot with code 1007 or 1013, so one
			// search finds whichever of the two records exists; each array ends in a 0 entry.
			int[] fa = new int[] {HokenDefined.KENTAIHANDAN, HokenDefined.KENTAIHANDAN, 0};
			int[] ft = new int[] {1007,1013,0};
			int[] x  = new int[] {-1,-1,0};
		
            l = SBL_SEARCH_1_BY_CODE_ARRAY(dt,fa,ft,x, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(l));
              SBL_JYOUTAI_KETUSTEI(l,logic,HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
          HOKEN_END_IF();

		}
	}
	#endregion
}
