/*
 * Works out the points (TEN) for logic "0-14118" and records them with SBL_SANTEI at the end. TEN
 * starts as the master points and is changed by date-sliced sections. An old date range reworks it
 * once enough days have passed since the start, the ranges ending at H2804_START_DATE swap in
 * fixed figures through GETTEN_CODE, and from H2804_START_DATE it is swapped and then scaled by
 * 0.9 and 0.8. TEN, FuncTEN, se_feature and the search results carry across sections, so the order
 * of the sections matters. Braces after HOKEN_IF calls are plain C# blocks; only the if statements
 * are real C# branches.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;


namespace SBLogic
{
    /// <summary>
    /// 肺炎球菌 (LG14118) 
    /// </summary>
    [Guid("3C8D16A6-2A20-4e8a-89B1-FF62BBBF1AB8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14118HP : SBLBaseHP, ISBLogicHP
    {


        /// <summary>
        /// 担当するレセプト電算処理コード
        /// </summary>
        string[] MyLogic = { "0-14118" };
        /// <summary>
        ///  過去検索用分
        /// </summary>
        string[] MyReadPast = new string[] { };

        /// <summary>
        /// １次チェックかエラーチェックか
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 担当レセプト電算処理コードを返します
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去検索用
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
      
        /// <summary>
        /// 適用終了日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// このロジックの存在するフェーズ
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// 外部プログラムからのコール
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }


        protected override void CalcHP_Core()
        {

            int SEARCH1SQ = 0;
            int SEARCH2SQ = 0;
            int SEARCH1SQ_OTHER = 0;
            int NECCHECK = 0;
            int KUMI1 = 0;
            int KUMI2 = 0;
            int KUMI3 = 0;
            int KUMI2_BAIKEI = 0;
            int TEN = 0;

            #region 点数設定

            //点数設定
            TEN = hoken[rec].MASTER_TEN();

            //算定にこの日のデータがあるか検索
            SEARCH1SQ = SBL_SEARCH_1_BY_LC(rec, 14125, 8);    //N肺炎1(14) レセ電算処理コード="0-14125"
            // When both the 14125 search and the 6222 search find a record, TEN becomes 80, which
            // the TEN == 80 branch of the H1904 section can then remap.
            SEARCH2SQ = SBL_SEARCH_1_BY_LC(rec, 6222, 4);   //1運送１ レセ電算処理コード="0-6222"
            HOKEN_IF(HOKEN_EXIST(SEARCH1SQ) && HOKEN_EXIST(SEARCH2SQ));
            {
                SET_NUM(ref TEN, 80);
            }
            HOKEN_END_IF();

            //H30.4
            int passedDate = GetPassedDaysFromKaishibi(rec);

            //点数
            int OTHER_TEN = 0;
            SEARCH1SQ_OTHER = SBL_SEARCH_1_BY_LC(rec, 14119, 8);    //N肺炎3 レセ電算処理コード="0-14119", 
            // SEARCH2SQ is overwritten here. From now on it holds the 14120 result, which every
            // later N4 test reads, and the 6222 result is used only in the check above.
            SEARCH2SQ = SBL_SEARCH_1_BY_LC(rec, 14120, 8);    //N肺炎4 レセ電算処理コード="0-14120", 
            KUMI1 = SBL_SEARCH_1_BY_LC(rec, 14121, 8);    //N肺炎組1 レセ電算処理コード="0-14121", 
            KUMI2 = SBL_SEARCH_1_BY_LC(rec, 14158, 8);    //N肺炎組2 レセ電算処理コード="0-14158", 
            KUMI3 = SBL_SEARCH_1_BY_LC(rec, 16332, 8);    //N肺炎組3 レセ電算処理コード="0-16332"

            // First match wins: 14119 gives OTHER_TEN 120, otherwise 14120 gives 140, otherwise
            // KUMI1 gives 80. If none of them exists, OTHER_TEN stays 0, which turns off the
            // day-count test further down through its OTHER_TEN != 0 term.
            HOKEN_IF(HOKEN_EXIST(SEARCH1SQ_OTHER));         //N肺炎3(27) レセ
            {
                SET_NUM(ref OTHER_TEN, 120);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SEARCH2SQ));          //N肺炎4(38) レセ
            {
                SET_NUM(ref OTHER_TEN, 140);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(KUMI1));              //N肺炎   1(1) 組1 レセ 検査
            {
                SET_NUM(ref OTHER_TEN, 80);
            }
            HOKEN_END_IF();
            // From H2804_START_DATE, when KUMI3 exists, OTHER_TEN is replaced by a value based on
            // the start date found below, overriding the chain above.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE)
                     && HOKEN_EXIST(KUMI3));        // 組3
            // A real C# if: the search, the date lookup and the try block run only when HO_FLAG()
            // returns true.
            if (HO_FLAG())
            {
                //経過播種用通番の計算
                int[] StartDate = new int[3];
                int[] VDate = new int[3];

                int TNSQ_KEIKA_CODE = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

                // StartDate goes in by ref and is read afterwards as year, month and day in
                // elements 0 to 2 by the DateTime constructor in the try block.
                CHECK_KIKANNAI_GETKIKAN(SBLBase.HokenDefined.R_2MONTH, TNSQ_KEIKA_CODE, ref StartDate);

                GetYMDFromCvisit((uint)GET_NUM_HOKEN(rec, hokenLab.VDATE), out VDate[0], out VDate[1], out VDate[2]);

                // Fixed cutoff: a start date before it gives OTHER_TEN 180, and one on or after it
                // gives 120.
                var target = new System.DateTime(2016, 4, 1);
                try
                {
                    // The DateTime constructor throws ArgumentOutOfRangeException for an
                    // impossible date, for example when StartDate is still {0, 0, 0}. The catch
                    // then sets 120, so only a valid start date before the cutoff yields 180.
                    var vdateData = new System.DateTime(StartDate[0], StartDate[1], StartDate[2]);

                    if (vdateData < target)
                    {
                        OTHER_TEN = 180;
                    }
                    else
                    {
                        OTHER_TEN = 120;
                    }
                }
                catch (Exception)
                {
                    OTHER_TEN = 120;
                }
            }
            HOKEN_END_IF();
            // Together with the next HOKEN_IF, the day-count rework applies when the calculation
            // date is inside the H1904_START_DATE range but outside the H2004_START_DATE range,
            // for a record that is not Rousai and has a nonzero OTHER_TEN.
            HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1904_START_DATE, HokenDefined.KEISAN_END_DATE) &&
                     !HOKEN_HOUBETSU_isRousai(rec)
                     && OTHER_TEN != 0
                     && !(passedDate < OTHER_TEN));
            // Only four TEN values are remapped through GETTEN_CODE, each with its own last
            // argument: 250 with 210, 180 with 150, 100 with 85, and 80 with 65.
            HOKEN_IF(TEN == 250);
            {
                SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 210));
            }
            HOKEN_ELSE_IF(TEN == 180);
            {
                SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 150));
            }
            HOKEN_ELSE_IF(TEN == 100);
            {
                SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 85));
            }
            HOKEN_ELSE_IF(TEN == 80);
            {
                SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 65));
            }
            HOKEN_END_IF();
            // Sequence 1 and location 1 are set whenever the two conditions above hold, whichever
            // TEN branch matched.
            SET_HOKEN_SEQ2(rec, 1);
            SETDENCD_LOC(rec, 1);
            // These two calls close the conditions opened by the two HOKEN_IF lines before the TEN
            // branches.
            HOKEN_END_IF();
            HOKEN_END_IF();
            #endregion

            #region 新料金体系下 (2010) N4(38)の対応


            //H22.4/1以降の料金体系に間に合っていなかった件 2010/10/09
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.H2804_START_DATE));

            // Inside the H2204_START_DATE to H2804_START_DATE range opened just above, this branch
            // needs both the 14120 result and a record for LC 8202.
            HOKEN_IF(HOKEN_EXIST(SEARCH2SQ) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8202, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));     //N4(38)倍計 特別措置 レセ電算処理コード = "0-8202"
            {

                NECCHECK = SBL_SEARCH_1_BY_LC(rec, 19006, 6);   //N肺炎区分(6) レセ電算処理コード="0-19006"
                // Without a 19006 record, TEN becomes the GETTEN_CODE figure for 235, with
                // location and sequence 1. With a 19006 record, TEN keeps its earlier value.
                HOKEN_IF(!HOKEN_EXIST(NECCHECK));
                {
                    SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 235));
                    SETDENCD_LOC(rec, 1);
                    SET_HOKEN_SEQ2(rec, 1);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            // Closes the date range; the H2804 section below works from the TEN left here.
            HOKEN_END_IF();

            #endregion

            #region 平成28年4月以降料金体系

            // se_feature is the variant number passed to SETDENCD_LOC and SET_HOKEN_SEQ2, and it
            // is offset by 10 in the reductions; it stays 0 when no branch sets it.
            int se_feature = 0;  //延長フラグ
            // FuncTEN keeps TEN as it was before any 0.9 factor, so the reductions can apply 0.8
            // and 0.9 to the unscaled figure instead of compounding them.
            int FuncTEN = TEN;

            //微生物等検査料2
            int SEARCH0SQ = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0,
                                              0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 82, 82);

            // Rousai records are kept out of both the H2804 branch and the H2404 branch here.
            // Inside, the 14120, KUMI2 and KUMI3 groups are separate conditions, not an else
            // chain, so when several items exist a later group replaces the TEN and se_feature set
            // by an earlier one.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE
                                       , HokenDefined.KEISAN_END_DATE) && !HOKEN_HOUBETSU_isRousai(rec));
                #region H28.4/1

                KUMI2_BAIKEI = SBL_SEARCH_1_BY_LC(rec, 19023, 5, 0, 0, 0,
                                                 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);     //N肺炎組2(2) 倍計 特別措置無視 レセ電算処理コード = "0-19023"

	            // 14120 together with 19023 selects GETTEN_CODE with variant 2 and 221; FuncTEN
	            // takes that value before any 0.9 factor.
	            HOKEN_IF(HOKEN_EXIST(SEARCH2SQ) && HOKEN_EXIST(KUMI2_BAIKEI));  //N4(38) 組2(2)
		            {
                        SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 221));            //221点に置換
                        SET_NUM(ref FuncTEN, TEN);
                        // Plain C# branch on IS_GAIRAI(rec). True gives se_feature 4, or 7 with
                        // SEARCH0SQ; false gives 2, or 6 with SEARCH0SQ.
                        if (IS_GAIRAI(rec))
		                {
		                    SET_NUM(ref se_feature, 4);               //1昼間加算
                            // With a SEARCH0SQ record the figure is scaled by 0.9 before
                            // R4SHA5NYU, so 221 becomes 198.9 before that call.
                            HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
		                    {
		                        //H18改正に伴い重複しないように調整
                                SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
		                        SET_NUM(ref se_feature, 7);           //1昼間加算(6) + 1減100分の90
		                    }
                            HOKEN_END_IF();
		                }
		                else
		                {
		                    SET_NUM(ref se_feature, 2);               //1延長加算
                            HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
		                    {
		                        SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                                SET_NUM(ref se_feature, 6);           //1延長加算(6) + 1減100分の90
		                    }
		                    HOKEN_END_IF();
		                }

                        // Both calls receive the same final se_feature, so location and sequence
                        // agree for this item.
                        SETDENCD_LOC(rec, se_feature);
                        SET_HOKEN_SEQ2(rec, se_feature);
		            }
                    // 14120 with SEARCH0SQ but without 19023 keeps TEN, scales it by 0.9 and sets
                    // sequence 5. SETDENCD_LOC is not called on this path, and FuncTEN stays
                    // unscaled.
                    HOKEN_ELSE_IF(HOKEN_EXIST(SEARCH2SQ) && HOKEN_EXIST(SEARCH0SQ));
                    {
	                    SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9)) ;
                        SET_HOKEN_SEQ2(rec, 5) ;
                        SET_NUM(ref se_feature, 5);   //1減100分の90
                    }
                    HOKEN_END_IF();


            //点数 N4加減
                HOKEN_IF(HOKEN_EXIST(KUMI2) && HOKEN_EXIST(KUMI2_BAIKEI));  //組2 組2(2)
                    {
                        // KUMI2 with 19023 uses GETTEN_CODE variant 1 with 158. se_feature is 2 or
                        // 1 depending on IS_GAIRAI, or 7 or 6 with SEARCH0SQ, where 158 times 0.9
                        // gives 142.2 before R4SHA5NYU.
                        SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 158));            //158点に置換
                        SET_NUM(ref FuncTEN, TEN);
                        if (IS_GAIRAI(rec))
                        {
                            SET_NUM(ref se_feature, 2);               //2昼間加算
                            HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
                            {
                                //H18改正に伴い重複しないように調整
                                SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                                SET_NUM(ref se_feature, 7);           //2昼間加算(6) + 1減100分の90
                            }
                            HOKEN_END_IF();
                        }
                        else
                        {
                            SET_NUM(ref se_feature, 1);               //2延長加算
                            HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
                            {
                                SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                                SET_NUM(ref se_feature, 6);           //2延長加算(6) + 1減100分の90
                            }
                            HOKEN_END_IF();
                        }

                        SETDENCD_LOC(rec, se_feature);
                        SET_HOKEN_SEQ2(rec, se_feature);
                    }
                    // Same as the 14120 case: without 19023, only the 0.9 factor and sequence 5
                    // apply.
                    HOKEN_ELSE_IF(HOKEN_EXIST(KUMI2) && HOKEN_EXIST(SEARCH0SQ));
                    {
                        SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                        SET_HOKEN_SEQ2(rec, 5);
                        SET_NUM(ref se_feature, 5);   //1減100分の90
                    }
                    HOKEN_END_IF();


            //点数 N4防菌
                    HOKEN_IF(HOKEN_EXIST(KUMI3) && HOKEN_EXIST(KUMI2_BAIKEI));  //組3 組2(2)
                    {
                        // KUMI3 with 19023 uses 108, which becomes 97.2 with the 0.9 factor;
                        // se_feature follows the same 2, 7, 1, 6 pattern as KUMI2.
                        SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 108));              //108点に置換
                        SET_NUM(ref FuncTEN, TEN);
                        if (IS_GAIRAI(rec))
                        {
                            SET_NUM(ref se_feature, 2);               //2昼間加算
                            HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
                            {
                                //H18改正に伴い重複しないように調整
                                SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                                SET_NUM(ref se_feature, 7);           //2昼間加算(6) + 1減100分の90
                            }
                            HOKEN_END_IF();
                        }
                        else
                        {
                            // On this path location and sequence are first set to 1, then set
                            // again to se_feature (1 or 6) after the branch.
                            SETDENCD_LOC(rec, 1);
                            SET_HOKEN_SEQ2(rec, 1);

                            SET_NUM(ref se_feature, 1);               //2延長加算
                            HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
                            {
                                SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                                SET_NUM(ref se_feature, 6);           //2延長加算(6) + 1減100分の90
                            }
                            HOKEN_END_IF();
                        }

                        SETDENCD_LOC(rec, se_feature);
                        SET_HOKEN_SEQ2(rec, se_feature);
                    }
                    HOKEN_ELSE_IF(HOKEN_EXIST(KUMI3) && HOKEN_EXIST(SEARCH0SQ));
                    {
                        SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                        SET_HOKEN_SEQ2(rec, 5);
                        SET_NUM(ref se_feature, 5);   //1減100分の90
                    }
                    HOKEN_END_IF();

                #endregion
            // Used only when the H2804 test fails. From H2404_START_DATE to H2804_START_DATE, TEN
            // is replaced by fixed figures with no 0.9 factor, and se_feature records which figure
            // was chosen.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2804_START_DATE)
                        && !HOKEN_HOUBETSU_isRousai(rec));
                #region H24.04/1
                KUMI2_BAIKEI = SBL_SEARCH_1_BY_LC(rec, 19023, 5, 0, 0, 0,
                                                 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);     //N肺炎組2(2) 倍計 特別措置無視 レセ電算処理コード = "0-19023"

                // With 8202 present, the 19006 and 19023 results pick the figure. Neither gives
                // 235 as variant 1, both give 221 as variant 2, and 19023 alone gives 212 as
                // variant 3. 19006 alone matches no case, and TEN is kept.
                HOKEN_IF(HOKEN_EXIST(SEARCH2SQ) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8202, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));  //N4 倍計 特別措置 レセ電算処理コード = "0-8202"
                {
                    NECCHECK = SBL_SEARCH_1_BY_LC(rec, 19006, 6, 0, 0, 0,               //N肺炎区分(6) レセ電算処理コード="0-19006", 
                                                            0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    HOKEN_IF(!HOKEN_EXIST(NECCHECK) && !HOKEN_EXIST(KUMI2_BAIKEI));
                    {
                        SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 235));
                        SETDENCD_LOC(rec, 1);
                        SET_HOKEN_SEQ2(rec, 1);
                        SET_NUM(ref se_feature, 1);
                    }
                    HOKEN_ELSE_IF(HOKEN_EXIST(NECCHECK) && HOKEN_EXIST(KUMI2_BAIKEI));
                    {
                        SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 221));
                        SETDENCD_LOC(rec, 2);
                        SET_HOKEN_SEQ2(rec, 2);
                        SET_NUM(ref se_feature, 2);
                    }
                    HOKEN_ELSE_IF(!HOKEN_EXIST(NECCHECK) && HOKEN_EXIST(KUMI2_BAIKEI));
                    {
                        SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 3, 212));
                        SETDENCD_LOC(rec, 3);
                        SET_HOKEN_SEQ2(rec, 3);
                        SET_NUM(ref se_feature, 3);
                    }
                    HOKEN_END_IF();
                }
                // Without 8202, 19023 alone gives 221 as variant 2.
                HOKEN_ELSE_IF(HOKEN_EXIST(SEARCH2SQ) && !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8202, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));  //N4(38) 倍計 特別措置無視 レセ電算処理コード = "0-8202"
                {
                    HOKEN_IF(HOKEN_EXIST(KUMI2_BAIKEI));
                    {
                        SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 221));
                        SETDENCD_LOC(rec, 2);
                        SET_HOKEN_SEQ2(rec, 2);
                        SET_NUM(ref se_feature, 2);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
                //158点
                HOKEN_IF(HOKEN_EXIST(KUMI2) && HOKEN_EXIST(KUMI2_BAIKEI));  //組2 組2(2)
                {
                    // The KUMI2 and KUMI3 groups come after the 14120 group and replace its TEN
                    // and se_feature when their items exist.
                    SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 158));
                    SETDENCD_LOC(rec, 1);
                    SET_HOKEN_SEQ2(rec, 1);
                    SET_NUM(ref se_feature, 1);
                }
                HOKEN_END_IF();
                //108点
                HOKEN_IF(HOKEN_EXIST(KUMI3) && HOKEN_EXIST(KUMI2_BAIKEI));  //組3 組2(2)
                {
                    SET_NUM(ref TEN, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 108));
                    SETDENCD_LOC(rec, 1);
                    SET_HOKEN_SEQ2(rec, 1);
                    SET_NUM(ref se_feature, 1);
                }
                HOKEN_END_IF();

                #endregion
            HOKEN_END_IF();

            #region 減算 N4(38)
            // From H2804_START_DATE, a non-Rousai 14120 record is reduced when LC 6350 exists and
            // IS_GAIRAI holds, or when 19052 exists.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE
                , HokenDefined.KEISAN_END_DATE) && !HOKEN_HOUBETSU_isRousai(rec) &&
                        HOKEN_EXIST(SEARCH2SQ));
            if (HO_FLAG())
            {
                int GENSAN_N4_H28 = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6350, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec))
                         || HOKEN_EXIST(GENSAN_N4_H28));
                {
                    HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
                    {
                        // Uses FuncTEN so that the 0.9 factor is not applied twice. With FuncTEN
                        // 221, 221 x 0.8 x 0.9 = 159.12 goes to R4SHA5NYU.
                        SET_NUM(ref TEN, R4SHA5NYU(FuncTEN * 0.8 * 0.9));
                        SET_HOKEN_SEQ2(rec, 8);
                    }
                    HOKEN_ELSE();
                    {
                        // Without SEARCH0SQ, TEN is unscaled, so 0.8 alone applies: 221 gives
                        // 176.8 before R4SHA5NYU.
                        SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.8));
                        // se_feature 4 maps to 12, the same sequence that 2 reaches through the
                        // +10 rule. A se_feature of 1 gives 11, and 0 gives 10.
                        HOKEN_IF(se_feature == 4);
                        {
                            SET_HOKEN_SEQ2(rec, 12);
                        }
                        HOKEN_ELSE();
                        {
                            SET_HOKEN_SEQ2(rec, se_feature + 10);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            // Else branch for H2604_START_DATE onward when the H2804 test failed. Unlike the
            // branch above, the lines up to its HOKEN_END_IF are not wrapped in an if on
            // HO_FLAG().
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE
                            , HokenDefined.KEISAN_END_DATE) && !HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(SEARCH2SQ));
            int GENSAN_N4_H26 = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6350, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec))
                     || HOKEN_EXIST(GENSAN_N4_H26));
            {
                SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                // se_feature here comes from the H2404 section, so 1, 2 or 3 give sequence 11, 12
                // or 13, and 0 gives 10.
                SET_HOKEN_SEQ2(rec, se_feature + 10);
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            #endregion

            #region 減算 組2
            // Same pattern for KUMI2 with LC 6351, except that the path without SEARCH0SQ sets
            // sequence 11 regardless of se_feature.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE
                , HokenDefined.KEISAN_END_DATE) && !HOKEN_HOUBETSU_isRousai(rec) &&
                        HOKEN_EXIST(KUMI2));
            if (HO_FLAG())
            {
                int GENSAN_KUMI2_H28 = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6351, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec))
                         || HOKEN_EXIST(GENSAN_KUMI2_H28));
                {
                    HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
                    {
                        SET_NUM(ref TEN, R4SHA5NYU(FuncTEN * 0.8 * 0.9));
                        SET_HOKEN_SEQ2(rec, 8);
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.8));
                        SET_HOKEN_SEQ2(rec, 11);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE
                            , HokenDefined.KEISAN_END_DATE) && !HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(KUMI2));
            int GENSAN_KUMI2_H26 = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6351, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec))
                     || HOKEN_EXIST(GENSAN_KUMI2_H26));
            {
                // The H2604 path for KUMI2 uses 0.9 with sequence 11; for example, 158 gives
                // 142.2.
                SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.9));
                SET_HOKEN_SEQ2(rec, 11);
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            #endregion

            #region 減算 組3
            // KUMI3 uses LC 6421 and sets sequence 3 on the 0.8 path; this group has no H2604 else
            // branch.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && !HOKEN_HOUBETSU_isRousai(rec) &&
                HOKEN_EXIST(KUMI3));
            if (HO_FLAG())
            {
                int GENSAN_KUMI3_H28 = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6421, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec))
                         || HOKEN_EXIST(GENSAN_KUMI3_H28));
                {
                    HOKEN_IF(HOKEN_EXIST(SEARCH0SQ));
                    {
                        SET_NUM(ref TEN, R4SHA5NYU(FuncTEN * 0.8 * 0.9));
                        SET_HOKEN_SEQ2(rec, 8);
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref TEN, R4SHA5NYU(TEN * 0.8));
                        SET_HOKEN_SEQ2(rec, 3);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            #endregion

            #endregion

            // The TEN left by all the sections above is recorded once here for rec under this
            // logic, with 3 as the last argument.
            SBL_SANTEI(rec, rec, logic, TEN, 3);

            #region 労災

            // Rousai records are kept out of the H2404-and-later branches above; here they get
            // location 30 after scoring instead.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            {
                SETDENCD_LOC(rec, 30);
            }
            HOKEN_END_IF();

            #endregion

        }



    }
}
