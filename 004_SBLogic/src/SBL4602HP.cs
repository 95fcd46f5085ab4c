/*
 * Computes the points and the code for one record in two stages. First, ichi starts at 2450 and
 * ten at zero. The level, linked codes 7117–7121 and, inside the H15_START_DATE range, the first
 * add-on found among 5489–5494 then move both, with the rewrite picked by the logic number.
 * Second, it looks up add-ons 5695–5697, 4437 and 14551 and records each one chosen under a fixed
 * code, using the absolute value of its master points. Finally, a positive ten is coded as ichi
 * plus 530000 and recorded; otherwise the record is invalidated.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None exposes this class to COM only through its implemented interfaces,
    /// and the Guid keeps its class identity fixed.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("2e22d4c6-0b84-4249-8c96-0bf2e642feb9")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4602HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic number in the string form ParseMyLogic reads; GetLogicsHP returns its parsed
        /// UInt32 form.
        /// </summary>
        string[] MyLogic = { "0-4602" };
        string[] MyReadPast = { };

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
        /// Init, STARTDATE and ENDDATE only forward to the base.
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
            // add_c to add_m are reused. The first stage stores searches 5489–5493 in them, and
            // the second stage overwrites them with searches 5695–5697, 4437 and 14551.
            int add_c = 0;
            int add_e = 0;
            int add_i = 0;
            int add_k = 0;
            int add_m = -1;
            // Searched like the other first-stage add-ons and tested only as the last arm of that
            // chain.
            int c_ten_master;

            int s_ten_add = 0;

            int ten = 0;
            // Points for each second-stage add-on. Every one of them reuses this variable, and it
            // is never added to ten.
            int ten_i = 0;

            int ichi = 0;
            double ichi_100 = 0;
            double ichi_100_over = 0;
            double ichi_10_over = 0;

            int youkaigo_kubun = 0;
            string Msg = null;

            youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);

            // Start value for ichi. The level adds 10 to 30 in steps of 5, then 1 more, then up to
            // 4 from the linked codes. Level 2 with no linked code gives 2450 + 15 + 1 = 2466.
            ichi = 2450;
            ten = 0;
            #region 介護給付費(Ⅰ)の場合
            // ten comes from KAIGO_GETTEN with a five-slot table for each level. There is no arm
            // for YOUKAIGO_SHIEN, so any level outside 1–5 leaves ten at 0.
            HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1);
            {
                ADD(ref ichi, 10);
                SET_NUM(ref ten, KAIGO_GETTEN(new int[] { -1, -1, 712, 692, -1 }));
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_2);
            {
                ADD(ref ichi, 15);
                SET_NUM(ref ten, KAIGO_GETTEN(new int[] { -1, -1, 823, 803, -1 }));
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3);
            {
                ADD(ref ichi, 20);
                SET_NUM(ref ten, KAIGO_GETTEN(new int[] { -1, -1, 974, 954, -1 }));
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_4);
            {
                ADD(ref ichi, 25);
                SET_NUM(ref ten, KAIGO_GETTEN(new int[] { -1, -1, 1131, 1111, -1 }));
            }
            HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_5);
            {
                ADD(ref ichi, 30);
                SET_NUM(ref ten, KAIGO_GETTEN(new int[] { -1, -1, 1172, 1152, -1 }));
            }
            HOKEN_END_IF();
            #endregion
            // Applies on every path.
            ADD(ref ichi, 1);

            // 7117, 7118 and 7120 set s_ten_add, while 7119 and 7121 change ten directly. Here
            // 7119 and 7120 both add 3 to ichi.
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
            // 7119 counts only when the calculation date lies between 0 and H15_START_DATE.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H15_START_DATE) && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));
            {
                ADD(ref ichi, 3);
                ADD(ref ten, 5);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                ADD(ref ichi, 3);
                SET_NUM(ref s_ten_add, 7);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                ADD(ref ichi, 4);
                ADD(ref ten, -25);
            }
            HOKEN_END_IF();
            // These values come from ichi before any rewrite. For 2466, ichi_100 is 2400,
            // ichi_100_over is 66 and ichi_10_over is 6.
            SET_NUM(ref ichi_100, ichi / 100 * 100);       // 百の位
            SET_NUM(ref ichi_100_over, ichi % 100);        // 下の位から2桁
            SET_NUM(ref ichi_10_over, ichi % 10);          // 一の位

            // The whole first-stage add-on chain runs only inside this date range; outside it,
            // ichi and ten keep their values so far.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
            {
                add_c = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_e = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_i = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_k = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                add_m = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                c_ten_master = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // The six arms are checked in order from add_c to c_ten_master, and only the first
                // one found applies.
                HOKEN_IF(HOKEN_EXIST(add_c));//加算Ⅰ
                {
                    HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
                    {
                        // For 4431–4433, ichi 2466 gives 2466 − 2400 − 10 + 8000 = 8056. The next
                        // line adds (2400 − 2200)/100 × 50 = 100, giving 8156, and the ones-digit
                        // check below lowers it to 8155.
                        SET_NUM(ref ichi, ichi - ichi_100 - 10 + 8000);
                        ADD(ref ichi, (ichi_100 - 2200) / 100 * 50);
                    }
                    HOKEN_ELSE_IF(logic == 4447 || logic == 4448);
                    {
                        // Integer division by 10 drops the last digit of ichi − 3100 before 8200
                        // is added.
                        SET_NUM(ref ichi, (ichi - 3100) / 10 + 8200);
                    }
                    HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
                    {
                        SET_NUM(ref ichi, (ichi - 4100) / 10 + 8300);
                    }
                    HOKEN_END_IF();
                    // Tests the ones digit saved before the rewrite, not the rewritten ichi.
                    HOKEN_IF(ichi_10_over >= 5);
                    {
                        SET_NUM(ref ichi, ichi - 1);
                    }
                    HOKEN_END_IF();
                    // Passes ten × 0.7 to R4SHA5NYU. The linked-code +5 or −25 is already inside
                    // ten at this point; s_ten_add is not.
                    SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(add_e));//加算II
                {
                    // Inside the H1710_START_DATE–KEISAN_END_DATE range, only ten is scaled, for
                    // six logic numbers. Outside it, ichi is also rewritten, but only for 4433 and
                    // 4462.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
                        {
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4433 || logic == 4462);
                        {
                            HOKEN_IF(logic == 4433);
                            {
                                // For 4433 with ichi 2466: (2466 − 2410)/10 = 5, times 5 is 25,
                                // plus 9000 is 9025. The next line adds back the saved ones digit
                                // 6 to give 9031, and the check below lowers it to 9030.
                                SET_NUM(ref ichi, ((ichi - 2410) / 10) * 5 + 9000);
                                ADD(ref ichi, ichi_10_over);
                            }
                            HOKEN_ELSE_IF(logic == 4462);
                            {
                                SET_NUM(ref ichi, (ichi - 4300) / 10 + 9500);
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
                    // Scales by 0.7, like add_e, but over the longer list of fourteen logic
                    // numbers.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607);
                        {
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462);
                        {
                            HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
                            {
                                // Rebuilds ichi from three parts on a base of 9100: the part below
                                // the hundreds less 10, a step of 25 for each hundred above 2200,
                                // and the saved ones digit. ichi_100 is a double, so this
                                // arithmetic is done in double.
                                SET_NUM(ref ichi, (ichi - ichi_100 - 10) / 10 * 5 + 9100);
                                ADD(ref ichi, (ichi_100 - 2200) / 100 * 25);
                                ADD(ref ichi, ichi_10_over);
                            }
                            HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
                            {
                                // For 4460–4462, adds 5 for each hundred of ichi_100 above 4100 to
                                // the base of 9600.
                                SET_NUM(ref ichi, (ichi - ichi_100) / 10 + 9600);
                                ADD(ref ichi, (ichi_100 - 4100) / 100 * 5);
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
                HOKEN_ELSE_IF(HOKEN_EXIST(add_k));//加算V
                {
                    // Same shape as the add_e branch, with a 0.9 factor and rewrite bases of 9200
                    // and 9700.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
                        {
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4433 || logic == 4462);
                        {
                            HOKEN_IF(logic == 4433);
                            {
                                SET_NUM(ref ichi, ((ichi - 2410) / 10) * 5 + 9200);
                                ADD(ref ichi, ichi_10_over);
                            }
                            HOKEN_ELSE_IF(logic == 4462);
                            {
                                SET_NUM(ref ichi, (ichi - 4300) / 10 + 9700);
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
                HOKEN_ELSE_IF(HOKEN_EXIST(add_m));//加算VII
                {
                    // Lowers ten by a flat 12 instead of scaling it. The ichi rewrite mirrors the
                    // add_i branch, with bases of 9300 and 9800.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607);
                        {
                            SET_NUM(ref ten, ten - 12);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462);
                        {
                            HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
                            {
                                SET_NUM(ref ichi, (ichi - ichi_100 - 10) / 10 * 5 + 9300);
                                ADD(ref ichi, (ichi_100 - 2200) / 100 * 25);
                                ADD(ref ichi, ichi_10_over);
                            }
                            HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
                            {
                                SET_NUM(ref ichi, (ichi - ichi_100) / 10 + 9800);
                                ADD(ref ichi, (ichi_100 - 4100) / 100 * 5);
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
                // Same shape as the add_k branch, with a 0.9 factor and bases of 9400 and 9900.
                HOKEN_ELSE_IF(HOKEN_EXIST(c_ten_master));//加算IX
                {
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE) == true);
                    {
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
                        {
                            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(logic == 4433 || logic == 4462);
                        {
                            HOKEN_IF(logic == 4433);
                            {
                                SET_NUM(ref ichi, ((ichi - 2410) / 10) * 5 + 9400);
                                ADD(ref ichi, ichi_10_over);
                            }
                            HOKEN_ELSE_IF(logic == 4462);
                            {
                                SET_NUM(ref ichi, (ichi - 4300) / 10 + 9900);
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

            // The second stage runs whatever the date range or first-stage result was, and these
            // searches replace the first-stage values.
            add_c = SBL_SEARCH_1_BY_LC(rec, 5695, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            add_e = SBL_SEARCH_1_BY_LC(rec, 5696, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            add_i = SBL_SEARCH_1_BY_LC(rec, 5697, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            add_k = SBL_SEARCH_1_BY_LC(rec, 4437, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            add_m = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // At most one of 5695, 5696 and 5697 is recorded, in that order of preference. 5696
            // and 5697 also count only before a fixed calculation-date cutoff each.
            HOKEN_IF(HOKEN_EXIST(add_c));//加算I
            {
                // The found add-on is recorded under a fixed code with the absolute value of its
                // own master points, tied to rec. Its id_sum then holds the negative of those same
                // points.
                SET_NUM(ref ten_i, Math.Abs(MASTER_TEN(add_c)));
                SET_HOKEN_KU_DENCD(add_c, 532601);
                SBL_SANTEI(add_c, rec, 5695, ten_i, 1);
                hoken[add_c].id_sum = -ten_i;
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(add_e) && GET_KEISAN_DATE() < 20080401);//加算II
            {
                SET_NUM(ref ten_i, Math.Abs(MASTER_TEN(add_e)));
                SET_HOKEN_KU_DENCD(add_e, 532602);
                SBL_SANTEI(add_e, rec, 5696, ten_i, 1);
                hoken[add_e].id_sum = -ten_i;
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(add_i) && GET_KEISAN_DATE() < 20070401);//加算III
            {
                SET_NUM(ref ten_i, Math.Abs(MASTER_TEN(add_i)));
                SET_HOKEN_KU_DENCD(add_i, 532603);
                SBL_SANTEI(add_i, rec, 5697, ten_i, 1);
                hoken[add_i].id_sum = -ten_i;
            }
            HOKEN_END_IF();
            // 4437 and 14551 are checked independently of the chain above and of each other. None
            // of the second-stage add-ons changes ten.
            HOKEN_IF(HOKEN_EXIST(add_k));//加算V
            {
                SET_NUM(ref ten_i, Math.Abs(MASTER_TEN(add_k)));
                SET_HOKEN_KU_DENCD(add_k, 532700);
                SBL_SANTEI(add_k, rec, 4437, ten_i, 1);
                hoken[add_k].id_sum = -ten_i;
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(add_m));//加算VII
            {
                SET_NUM(ref ten_i, Math.Abs(MASTER_TEN(add_m)));
                SET_HOKEN_KU_DENCD(add_m, 532834);
                SBL_SANTEI(add_m, rec, 14551, ten_i, 1);
                hoken[add_m].id_sum = -ten_i;
            }
            HOKEN_END_IF();
            // The separate amount joins ten only after all scaling and the flat −12.
            ADD(ref ten, s_ten_add);
            // A record is coded and recorded only when its points are above zero. Otherwise it is
            // invalidated below.
            HOKEN_IF(ten > 0);
            {
                // The code passed on is ichi plus 530000, so 8155 becomes 538155.
                ADD(ref ichi, 530000);
                SET_HOKEN_KU_DENCD(rec, ichi);
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, (int)ten);
            }
            HOKEN_ELSE();
            {
                // A plain C# if, so the warning check runs only when Hoken7Mode is set.
                if (HokenDefined.Hoken7Mode)
                {
                    // Warns only when all of these hold: HOKEN_GAI() is 0; the
                    // MI_SBL_GET_RONRI_KEKKA result is 0 (taken as 0 when HO_FLAG() is false); and
                    // GET_NUM_hoken_mode(0) cast to byte is 1.
                    HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
                    {
                        SET_NUM(ref Msg, HokenDefined.halgo20_tmpstr4c);
                        OUT_WARNINGMSG(Msg);
                    }
                    HOKEN_END_IF();
                }

                // Marks the record invalid whether or not the warning was raised.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();

        }
    }
}
