/*
 * Computes the points (ten) and the code (ichi) for one record under the logic number in MyLogic.
 * CalcHP_Core starts ichi at 6400 and ten at zero. It then shifts both by the record's level from
 * GET_YOUKAIGO_KUBUN and by which of the linked codes 7117–7121 is present. Inside the
 * H15_START_DATE–KEISAN_END_DATE range it also shifts them by the first add-on record found among
 * 5481–5485, using the current logic number. The braces after each HOKEN_IF, HOKEN_ELSE_IF and
 * HOKEN_ELSE are plain blocks that C# enters every time; only the HOKEN_ calls around them mark
 * the arms, and each chain ends with HOKEN_END_IF. A positive total is coded and recorded with
 * SBL_SANTEI_CK; anything else invalidates the record.
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach this class only
    /// through the interfaces it implements, such as ISBLogicHP. The Guid fixes its class identity
    /// from one build to the next.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("f9f5511f-3876-4c30-9344-3741dd18d2e9")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4428HP : SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Logic numbers this class handles, in the string form that ParseMyLogic reads.
        /// GetLogicsHP returns the UInt32 array ParseMyLogic builds from them.
        /// </summary>
        string[] MyLogic = { "0-4428" };
        /// <summary>
        /// Empty, so ReadPast hands back no past entries to read; it returns this same array
        /// instance each time.
        /// </summary>
        string[] MyReadPast = { };

        /// <summary>
        /// SBPhase returns this unchanged, so the class runs in the default phase.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 実行するロジックの配列を返す
        /// </summary>
        /// <returns></returns>
        public override UInt32[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 参照過去
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// Init, STARTDATE and ENDDATE only forward to the base and add no behaviour of their own.
        /// </summary>
        public override void Init(object[] oVT)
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

        /// <summary>
        /// Forwards all four arguments unchanged to the base.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //レコード構造初期化
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定ロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Results of the five add-on searches, each taken as SBL_SEARCH_1_BY_LC returns it and
            // tested only through HOKEN_EXIST.
            int add_c = 0;
            int add_e = 0;
            int add_i = 0;
            int add_k = 0;
            int add_m = -1;

            // Points from the 7117, 7118 or 7120 match. They are added to ten only after every
            // scaling step, so the 0.7 or 0.9 factor never reduces them.
            int s_ten_add = 0;

            int ten = 0;

            // ichi builds the number that, plus 230000, becomes the record's code. The three
            // doubles below capture parts of it before any add-on rewrite.
            int ichi = 0;
            double ichi_100 = 0;
            double ichi_100_over = 0;
            double ichi_10_over = 0;

            int youkaigo_kubun = 0;
            string Msg = null;

            youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);

            // Start value for ichi. With level 3 and linked code 7118, ichi reaches 6400 + 30 + 1
            // + 2 = 6433.
            ichi = 6400;
            ten = 0;

            #region 介護給付費(Ⅰ)の場合
            // Each level arm sets a fixed base for ten and a step of 10 for ichi. If no arm
            // matches, ten stays 0, and only the later additions can lift the total above zero.
            HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_SHIEN);
            {
                ADD(ref ichi, 0);
                SET_NUM(ref ten, 1091);
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1);
            {
                ADD(ref ichi, 10);
                SET_NUM(ref ten, 1114);
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_2);
            {
                ADD(ref ichi, 20);
                SET_NUM(ref ten, 1150);
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3);
            {
                ADD(ref ichi, 30);
                SET_NUM(ref ten, 1186);
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_4);
            {
                ADD(ref ichi, 40);
                SET_NUM(ref ten, 1223);
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_5);
            {
                ADD(ref ichi, 50);
                SET_NUM(ref ten, 1259);
            }
            HOKEN_END_IF();
            #endregion
            // Applies on every path, before the linked-code arms add their own offset.
            ADD(ref ichi, 1);
            // Linked codes 7117–7121 are tried in this order as one else-if chain. The 7117, 7118
            // and 7120 arms set the separate amount s_ten_add, while the 7119 and 7121 arms change
            // ten directly.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                ADD(ref ichi, 1);
                SET_NUM(ref s_ten_add, 23);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                ADD(ref ichi, 2);
                SET_NUM(ref s_ten_add, 14);
            }
            // 7119 counts only when CHECK_KEISAN_HANNI places the calculation date between 0 and
            // H15_START_DATE.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H15_START_DATE) && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));
            {
                ADD(ref ichi, 3);
                ADD(ref ten, 5);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                ADD(ref ichi, 4);
                SET_NUM(ref s_ten_add, 7);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                ADD(ref ichi, 5);
                // Example: level 1 gives ten 1114. With 7121 it drops to 1089, and any later 0.7
                // factor then applies to 1089.
                ADD(ref ten, -25);
            }
            HOKEN_END_IF();
            // These values come from ichi before any rewrite, so every branch below uses the
            // pre-rewrite value. For ichi 6436, ichi_100 is 6400, ichi_100_over is 36 and
            // ichi_10_over is 6.
            SET_NUM(ref ichi_100, ichi / 100 * 100);       // 百の位
            SET_NUM(ref ichi_100_over, ichi % 100);        // 下の位から2桁
            SET_NUM(ref ichi_10_over, ichi % 10);          // 一の位
            // The add-on search runs only inside this date range. Outside it, ichi and ten keep
            // the values set above.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
            {
                // The chain below checks these in order from add_c to add_m and takes the first
                // one that HOKEN_EXIST reports.
                add_c = SBL_SEARCH_1_BY_LC(rec, 5481, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_e = SBL_SEARCH_1_BY_LC(rec, 5482, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_i = SBL_SEARCH_1_BY_LC(rec, 5483, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_k = SBL_SEARCH_1_BY_LC(rec, 5484, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_m = SBL_SEARCH_1_BY_LC(rec, 5485, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(add_c));//加算Ⅰ
                {
                    // Applies a fixed net shift for each logic group. For 4405–4407 the shift is
                    // −2200 + 8000, so 6433 becomes 12233.
                    HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
                    {
                        SET_NUM(ref ichi, (ichi - 2200 + 8000));
                    }
                    HOKEN_ELSE_IF(logic == 4413 || logic == 4414);
                    {
                        SET_NUM(ref ichi, (ichi - 3100 + 8300));
                    }
                    HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
                    {
                        SET_NUM(ref ichi, (ichi - 4100 + 8500));
                    }
                    HOKEN_ELSE_IF(logic == 4423);
                    {
                        SET_NUM(ref ichi, (ichi - 5100 + 8800));
                    }
                    HOKEN_END_IF();
                    // Tests the ones digit saved before the rewrite. When it is 5 or more, ichi
                    // drops by 1, so 6436 under 4405 ends at 12235 rather than 12236.
                    HOKEN_IF(ichi_10_over >= 5);
                    {
                        SET_NUM(ref ichi, ichi - 1);
                    }
                    HOKEN_END_IF();
                    // Passes ten × 0.7 to R4SHA5NYU. For level 3 (ten 1186) the argument is 830.2.
                    SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(add_e));//加算II
                {
                    // Inside the H1710_START_DATE–KEISAN_END_DATE range, only ten is scaled, and
                    // only for the six listed logic numbers. Outside it, ichi is also rewritten,
                    // but only for 4407 and 4420.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
                        {
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4407 || logic == 4420);
                        {
                            HOKEN_IF(logic == 4407);
                            {
                                SET_NUM(ref ichi, (ichi - 2400 + 9000));
                            }
                            HOKEN_ELSE_IF(logic == 4420);
                            {
                                SET_NUM(ref ichi, (ichi - 4300 + 9500));
                            }
                            HOKEN_END_IF();
                            HOKEN_IF(ichi_10_over >= 5);
                            {
                                SET_NUM(ref ichi, ichi - 1);
                            }
                            HOKEN_END_IF();
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(add_i));//加算III
                {
                    // Same shape as the add_e branch, but the rewrite bases are 9100 and 9600 and
                    // the factor is 0.9 instead of 0.7.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
                        {
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4407 || logic == 4420);
                        {
                            HOKEN_IF(logic == 4407);
                            {
                                SET_NUM(ref ichi, (ichi - 2400 + 9100));
                            }
                            HOKEN_ELSE_IF(logic == 4420);
                            {
                                SET_NUM(ref ichi, (ichi - 4300 + 9600));
                            }
                            HOKEN_END_IF();
                            HOKEN_IF(ichi_10_over >= 5);
                            {
                                SET_NUM(ref ichi, ichi - 1);
                            }
                            HOKEN_END_IF();
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(add_k));//加算V
                {
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        // This add-on lowers ten by a flat 12 instead of scaling it, and it covers
                        // a longer list of logic numbers.
                        HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4608 || logic == 4609 || logic == 4982 || logic == 4418 || logic == 4419 || logic == 4420 || logic == 4985 || logic == 4986 || logic == 4987 || logic == 4992 || logic == 4994);
                        {
                            SET_NUM(ref ten, ten - 12);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4418 || logic == 4419 || logic == 4420);
                        {
                            HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
                            {
                                // Keeps the part of ichi below the hundreds and rebuilds the rest.
                                // For 4405–4407, ichi 6433 with ichi_100 6400 gives 33 + 9200 =
                                // 9233. The next line adds (6400 − 2200)/100 × 60 = 2520, giving
                                // 11753; the ones digit 3 leaves it unchanged.
                                SET_NUM(ref ichi, ichi - ichi_100 + 9200);
                                ADD(ref ichi, (ichi_100 - 2200) / 100 * 60);
                            }
                            HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
                            {
                                SET_NUM(ref ichi, ichi - ichi_100 + 9700);
                                ADD(ref ichi, (ichi_100 - 4100) / 100 * 60);
                            }
                            HOKEN_END_IF();
                            HOKEN_IF(ichi_10_over >= 5);
                            {
                                SET_NUM(ref ichi, ichi - 1);
                            }
                            HOKEN_END_IF();
                            SET_NUM(ref ten, ten - 12);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(add_m));//加算VII
                {
                    // Same as the add_i branch except that the rewrite bases are 9400 and 9900.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
                        {
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4407 || logic == 4420);
                        {
                            HOKEN_IF(logic == 4407);
                            {
                                SET_NUM(ref ichi, (ichi - 2400 + 9400));
                            }
                            HOKEN_ELSE_IF(logic == 4420);
                            {
                                SET_NUM(ref ichi, (ichi - 4300 + 9900));
                            }
                            HOKEN_END_IF();
                            HOKEN_IF(ichi_10_over >= 5);
                            {
                                SET_NUM(ref ichi, ichi - 1);
                            }
                            HOKEN_END_IF();
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            // The separate amount joins ten here: after all scaling and the flat −12, and before
            // the sign test.
            ADD(ref ten, s_ten_add);
            // Only a positive total is coded and recorded; 0 or less takes the else arm.
            HOKEN_IF(ten > 0);
            {
                // The code passed on is ichi plus 230000, so 6433 becomes 236433.
                ADD(ref ichi, 230000);
                SET_HOKEN_KU_DENCD(rec, ichi);
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, (int)ten);
            }
            HOKEN_ELSE();
            {
                // A plain C# if, unlike the HOKEN_IF arms around it, so the warning check runs
                // only when Hoken7Mode is set.
                if (HokenDefined.Hoken7Mode)
                {
                    // Warns only when all of these hold: HOKEN_GAI() is 0; the
                    // MI_SBL_GET_RONRI_KEKKA result is 0 (taken as 0 when HO_FLAG() is false); and
                    // GET_NUM_hoken_mode(0) cast to byte is 1.
                    HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
                    {
                        SET_NUM(ref Msg, HokenDefined.halgo20_tmpstr4b);
                        OUT_WARNINGMSG(Msg);
                    }
                    HOKEN_END_IF();
                }
                // Zero or fewer points always invalidate the record, whether or not the warning was
                // raised.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();

        }
    }
}
