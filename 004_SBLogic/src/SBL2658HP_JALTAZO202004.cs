/*
 * Decides whether logic 2658 or 2659 holds for the current record `rec`, through the CalcHP_Core
 * override that the base class runs from CalcHP. It first leaves through a series of date-bounded
 * checks; some of these only end the run, and some mark the record HO_MUKOU. It then optionally
 * redirects to the logic number that LogicPair gives, and settles 2658, 2659 and 4338 against each
 * other. The counter `ct` is shared across calls to cap how many evaluations can be open at once.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2658HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
        /// <summary>
        /// Raised after all the early date checks and lowered on both later exits, so it counts
        /// only runs of CalcHP_Core that are still in progress.
        /// </summary>
        int ct = 0;

		/// <summary>
		/// Turned into the logic numbers this class answers for by ParseMyLogic in GetLogicsHP.
		/// </summary>
		private string[] MyLogic = new string[]{"0-2658"
                , "0-2659"
        };

		/// <summary>
		/// Returned as the same array on every ReadPast call, so callers share one instance.
		/// </summary>
		private string[] MyReadPast = new string[]{"2658,月,0,1,2659,0,0,0,1"
            , "2658,月,0,1,2658,0,0,0,1"
            , "2658,月,0,1,4338,0,0,0,1"
            , "2659,月,0,1,2658,0,0,0,1"
            , "2659,月,0,1,2659,0,0,0,1"
            , "2659,月,0,1,4338,0,0,0,1"
        };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2658HP_JALTAZO202004(): base()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return (MyReadPast);
		}

		public override void Init(object[] oVT)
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
            int lm;

            // 令和2年度診療報酬改定　コード適用期間外対応
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H14_START_DATE))
            {
                // Before the H14 start date the record is marked through SBL_MUKOU_KO_LC for both
                // `oya_logic` and `oya_logic + 1`, and no later check runs.
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
                return;
            }

            // 平成14年度診療報酬改定対応
            // 従来 SBL_ABEND_MUKOU_PASS
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.H1410_START_DATE))
                if (logic == 2658)
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2807, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2806, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                            return;

            // 平成14年度診療報酬改定対応
            // 従来 SBL_ABEND_MUKOU_PASS
            if (logic == 2658)
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2003, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2002, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        return;

            /*----------------------------------------------------------------------------------------*/
            /*平成 28年 04月診療分改定対応　　　                                                      */
            /*------------------------------*/

            // 平成28年度診療報酬改定対応 (ここから)
            // 従来 SBL_ABEND_MUKOU_MUSHI_A
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
                if (logic == 2658)
                {

                    // Both lookups are made before branching because the cross-checks and the
                    // point comparison below reuse the found record indexes.
                    int wk1 = SBL_SEARCH_1_BY_LC(rec, 1635, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    int wk2 = SBL_SEARCH_1_BY_LC(rec, 16811, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    
                    // A search with 8 decides which branch applies, while wk1/wk2 (searched with
                    // 2) decide the outcome inside it.
                    if( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1635, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) )
                    {
                        // 1635がある場合で16811があるとき無効
	                    if( HOKEN_EXIST(wk2) )
		                    return;
                    }else if( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16811, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) )
                    {
                        // 16811がある場合で1635があるとき無効
	                    if( HOKEN_EXIST(wk1) )
		                    return;
                    }else
                    {
	                    // Only when neither code is found by the 8-search but both are found by
	                    // the 2-search are points compared.
	                    if( HOKEN_EXIST(wk1) && HOKEN_EXIST(wk2) )
                        {
		                    int a = (int)hoken[rec].id_14;						//診療報酬の点数
                            // Example: if rec has 300 points, wk1 has 150 and wk2 has 200, then bd
                            // is 350; 300 < 350, so the record is marked HO_MUKOU.
                            int bd = (int)hoken[wk1].id_14 + (int)hoken[wk2].id_14;//診療報酬の点数
		                    if(a < bd)
                            {
			                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			                    return;
                            }
                        }
                    }

                    // The second pair reuses wk1/wk2 but has no point comparison, and its 16749
                    // branch returns when wk1 is absent rather than present.
                    wk1 = SBL_SEARCH_1_BY_LC(rec, 1624, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    wk2 = SBL_SEARCH_1_BY_LC(rec, 16749, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    if( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1624, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) )
                    {
                        // 1624がある場合で16749があるとき無効
	                    if( HOKEN_EXIST(wk2) )
		                    return;
                    }else if( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16749, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) )
                    {
                        // 16749があって1624ない場合は無効
	                    if( HOKEN_NOT_EXIST(wk1) )
		                    return;
                    }
                }

            // 平成30年度診療報酬改定対応 (ここから)
            // 平成30年4月1日〜平成32年3月31日対象
            // 従来 SBL_ABEND_MUKOU_MUSHI_A
            if(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20180401, 20200331)) 
                if(logic == 2658) {
                    // Same three-way pattern as the H28 block, with the date bounds written as
                    // literal yyyymmdd values.
                    int wk1 = SBL_SEARCH_1_BY_LC(rec, 16618, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    int wk2 = SBL_SEARCH_1_BY_LC(rec, 16617, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

                    if( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16618, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) )
                    {
                        // 16618がある場合で16617があるとき無効
	                    if( HOKEN_EXIST(wk2) )
		                    return;
                    }else if( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16617, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ) {
                        // 16617がある場合で16618があるとき無効
	                    if( HOKEN_EXIST(wk1) )
		                    return;
                    }
                    else
                    {
	                    if( HOKEN_EXIST(wk1) && HOKEN_EXIST(wk2) )
                        {
		                    int a = (int)hoken[rec].id_14;						//診療報酬の点数
                            int bd = (int)hoken[wk2].id_14 + (int)hoken[wk1].id_14;//診療報酬の点数
		                    if(a < bd)
                            {
			                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			                    return;
                            }
                        }
                    }
                }

            // ループ対策
            ct++;
            // Once more than ten runs are open, the record is marked HO_MUKOU and `ct` is lowered
            // again, so the count stays balanced.
            if (ct > 10) 
            {
	            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                ct--;
                return;
            }

            // Runs only when the logic number from LogicPair is found for rec; its index wk is
            // handed to RedirectLogicHP.
            int wk = SBL_SEARCH_1_BY_LC(rec, LogicPair.GetLogic(1153, 14941), 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);            
	        if (HOKEN_EXIST(wk))
	        {
                RedirectLogicHP(PHALGO_STRUCT(), wk, (int)LogicPair.GetLogic(1153, 14941), (int)LogicPair.GetLogic(1153, 14941));
	        }

            // 特疾管理料と特疾検査の最大点(ロジック番号)の採用
            if( HokenDefined.GS.SBL_TOKKEISHINRYO_MAXTEN == 1 )
            {
	            // When the global max-points switch is 1, the ranking among 2658, 2659 and 4338
	            // goes through this call, with flags combined by bitwise OR.
	            SBL_YUKOU_HI_TEN_LC_ARRAY(rec, 2, 0, 80, 0, 96, 0, new uint[4]{2658, 2659, 4338, 0}, new uint[2]{2658, 0},
		            1 | HokenDefined.HALGO_NO_ID_CHECK | HokenDefined.HALGO_COUNT_LOGIC);
                
                // Priority is set only if the result for this logic has no HO_MUKOU bit set after
                // the ranking.
                if( ( GETRONRIKEKKA(rec, logic) & HokenDefined.HO_MUKOU ) == 0 )
                {
		            SET_PRITY(new uint[2] { logic, 0 }, 1, rec );
                }
            }
            else
            {
                // When the switch is off, the R_CAL_1M range is used with YUKOU_MUKOU_CK2 instead,
                // without HALGO_NO_ID_CHECK.
                lm = HokenDefined.R_CAL_1M;

                YUKOU_MUKOU_CK2(lm, 1 | HokenDefined.HALGO_COUNT_LOGIC, new uint[4]{2658, 2659, 4338, 0}, new uint[2]{2658, 0});
            }

            // Matches the increment above on the normal path.
            ct--;
		}

	}
}
