/*
 * Builds a code and an amount for the record rec from the level returned by GET_YOUKAIGO_KUBUN and
 * from related records found with SBL_SEARCH_1_BY_LC. The code starts at 3203 or 3204 and gains
 * ten per level, and the amount comes from KAIGO_GETTEN. Discount-style records can rewrite the
 * code and scale the amount by 0.7, 0.9 or 0.97, or subtract 12 from it. Further linked records
 * are priced on their own through SBL_SANTEI. A nonzero amount is finally written onto rec under
 * 530000 plus the code, while a zero amount marks rec with HO_MUKOU.
 */
using System;
using Algorithm = System.UInt32;
using SailBoatLib;
using RecCntType = System.Int32;
using HANDLE = System.Int32;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ロジック4990
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.Guid("137e1122-edb5-4e32-a61d-13deb4baa1c1")]
    public class SBL4990HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic numbers in string form; GetLogicsHP converts them with ParseMyLogic on each call.
        /// </summary>
        string[] MyLogic = new string[] { "0-4990" };
        /// <summary>
        /// Empty, so ReadPast reports nothing.
        /// </summary>
        string[] MyReadPast = new string[] { };
        public SBL4990HP()
        {
        }

        /// <summary>
        /// Value returned by SBPhase; nothing in this class changes it from the default.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        /// <summary>
        /// 【実装】
        /// このロジックが持っているロジック番号を配列で返すように実装して下さい。
        /// </summary>
        public override Algorithm[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        /// <summary>
        /// Init, STARTDATE, ENDDATE and CalcHP below only forward to the base class.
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

        public override void CalcHP(HANDLE AlgoHandle, RecCntType AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Record handles from SBL_SEARCH_1_BY_LC, each checked with HOKEN_EXIST before use;
            // waribiki_r1, waribiki_r1kyu and koutiku are reused for the later searches after the
            // date-range block.
            HANDLE waribiki_r1 = 0, waribiki_r1kyu = 0, waribiki_r2 = 0, waribiki_r2kyu = 0, waribiki_sam = 0, waribiki_kigyo = 0;
            RecCntType koutiku = -1;
            // Assigned and read only inside the date-range block below.
            HANDLE koutiku_kyu;
            int id1_ten = 0;
            int jukyu_ripoto = 0;
            int kaigo_kubun = 0;
            int id2_tmpnum = 0;
            double h24kaiteigo = 0, seski = 0, seski3 = 0;
            string str = null;

            #region 介護度の取得と10の位のセット
            // The level decides the tens digit of the code and the values passed to KAIGO_GETTEN.
            kaigo_kubun = GET_YOUKAIGO_KUBUN(rec);

            // Base code is 3203 when rec's NCODE is 1251 and 3204 otherwise, so the last digit,
            // later read as seski3, is 3 or 4.
            if (hoken[rec].SHOCHI_NCODE() == 1251)
                SET_NUM(ref id1_ten, 3203);
            else
                SET_NUM(ref id1_ten, 3204);
            #endregion

            #region 給付率からのリポトの算出
            jukyu_ripoto = 0;
            // Each level adds its tens to the code and takes the amount from KAIGO_GETTEN, with
            // its own pair of values after two -1 entries; a level matching none of the five
            // leaves the code at 3203 or 3204 and the amount at 0.
            if (kaigo_kubun == HokenDefined.YOUKAIGO_1)
            {
                ADD(ref id1_ten, 10);
                SET_NUM(ref jukyu_ripoto, KAIGO_GETTEN(new int[] { -1, -1, 723, 766 }));
            }
            else if (kaigo_kubun == HokenDefined.YOUKAIGO_2)
            {
                ADD(ref id1_ten, 20);
                SET_NUM(ref jukyu_ripoto, KAIGO_GETTEN(new int[] { -1, -1, 775, 818 }));
            }
            else if (kaigo_kubun == HokenDefined.YOUKAIGO_3)
            {
                ADD(ref id1_ten, 30);
                SET_NUM(ref jukyu_ripoto, KAIGO_GETTEN(new int[] { -1, -1, 827, 870 }));
            }
            else if (kaigo_kubun == HokenDefined.YOUKAIGO_4)

            {
                ADD(ref id1_ten, 40);
                SET_NUM(ref jukyu_ripoto, KAIGO_GETTEN(new int[] { -1, -1, 878, 921 }));
            }
            else if (kaigo_kubun == HokenDefined.YOUKAIGO_5)
            {
                ADD(ref id1_ten, 50);
                SET_NUM(ref jukyu_ripoto, KAIGO_GETTEN(new int[] { -1, -1, 930, 973 }));
            }

            // Digits of the code are taken once, before any rewriting: for 3233, h24kaiteigo is
            // 3200, seski 33 and seski3 3. Later formulas keep using these values even after
            // id1_ten changes, and because they are doubles, expressions that use them are not
            // integer division.
            SET_NUM(ref h24kaiteigo, (id1_ten / 100) * 100);
            SET_NUM(ref seski, id1_ten % 100);
            SET_NUM(ref seski3, id1_ten % 10);
            #endregion

            // Rewriting applies only when the calculation date lies between H15_START_DATE and
            // KEISAN_END_DATE. Six records are looked up with kind 5, and the else-if chain acts
            // only on the first one found in search order, so at most one of them changes the code
            // and the amount.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                waribiki_r1 = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                waribiki_r1kyu = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                waribiki_r2 = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                waribiki_r2kyu = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                koutiku = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                koutiku_kyu = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(waribiki_r1) == true)
                {
                    if (logic == 4431 || logic == 4432 || logic == 4433)
                    {

                        // Example for code 3233: 3233 - 3200 - 10 + 8000 = 8023, then (3200 -
                        // 2200) / 100 * 50 = 500 is added, giving 8523.
                        SET_NUM(ref id1_ten, id1_ten - h24kaiteigo - 10 + 8000);
                        ADD(ref id1_ten, (h24kaiteigo - 2200) / 100 * 50);
                    }
                    else if (logic == 4447 || logic == 4448)
                    {
                        // Integer division drops the last digit: 3233 gives 133 / 10 = 13, plus
                        // 8200, so 8213.
                        SET_NUM(ref id1_ten, (id1_ten - 3100) / 10 + 8200);
                    }
                    else if (logic == 4460 || logic == 4461 || logic == 4462)
                    {

                        SET_NUM(ref id1_ten, (id1_ten - 4100) / 10 + 8300);

                    }
                    if (seski3 >= 5) SET_NUM(ref id1_ten, id1_ten - 1);
                    // The amount becomes R4SHA5NYU of 70% of itself for every logic number
                    // reaching this branch, not only those listed above.
                    SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.7));

                }
                else if (HOKEN_EXIST(waribiki_r1kyu) == true)
                {
                    // From H1710_START_DATE on, only the amount is scaled, and only for the listed
                    // logic numbers; before that date, the code is also rewritten for 4433 and
                    // 4462.
                    if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE))
                    {
                        if (logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607)
                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.7));
                    }
                    else
                    {
                        if (logic == 4433 || logic == 4462)
                        {
                            if (logic == 4433)
                            {
                                // Example for 3233: (3233 - 2410) / 10 = 82, times 5 is 410, plus
                                // 9000 is 9410, and adding seski3 of 3 gives 9413.
                                SET_NUM(ref id1_ten, (id1_ten - 2410) / 10 * 5 + 9000);
                                ADD(ref id1_ten, seski3);
                            }
                            else if (logic == 4462)
                            {
                                SET_NUM(ref id1_ten, (id1_ten - 4300) / 10 + 9500);
                            }
                            if (seski3 >= 5) SET_NUM(ref id1_ten, id1_ten - 1);
                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.7));
                        }
                    }
                }
                else if (HOKEN_EXIST(waribiki_r2) == true)
                {
                    // Same split at H1710_START_DATE as the branch above, with a longer list of
                    // logic numbers in the later period.
                    if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE))
                    {
                        if (logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432
                            || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605
                            || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607)
                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.7));
                    }
                    else
                    {
                        if (logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462)
                        {
                            if (logic == 4431 || logic == 4432 || logic == 4433)
                            {
                                // h24kaiteigo is a double, so for 3233 this gives (23 / 10) * 5 +
                                // 9100 = 9111.5 before SET_NUM stores it; the next line adds 250
                                // for a base of 3200.
                                SET_NUM(ref id1_ten, (id1_ten - h24kaiteigo - 10) / 10 * 5 + 9100);
                                ADD(ref id1_ten, (h24kaiteigo - 2200) / 100 * 25);
                                ADD(ref id1_ten, seski3);
                            }
                            else if (logic == 4460 || logic == 4461 || logic == 4462)
                            {
                                SET_NUM(ref id1_ten, (id1_ten - h24kaiteigo) / 10 + 9600);
                                ADD(ref id1_ten, (h24kaiteigo - 4100) / 100 * 5);
                            }
                            if (seski3 >= 5) SET_NUM(ref id1_ten, id1_ten - 1);
                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.7));
                        }
                    }
                }
                else if (HOKEN_EXIST(waribiki_r2kyu) == true)
                {
                    // Same structure as the waribiki_r1kyu branch, but the amount is scaled by 0.9
                    // and the code bases are 9200 and 9700.
                    if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE))
                    {
                        if (logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607)
                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.9));
                    }
                    else
                    {
                        if (logic == 4433 || logic == 4462)
                        {
                            if (logic == 4433)
                            {
                                SET_NUM(ref id1_ten, (id1_ten - 2410) / 10 * 5 + 9200);
                                ADD(ref id1_ten, seski3);
                            }
                            else if (logic == 4462)
                            {
                                SET_NUM(ref id1_ten, (id1_ten - 4300) / 10 + 9700);
                            }
                            if (seski3 >= 5) SET_NUM(ref id1_ten, id1_ten - 1);

                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.9));
                        }
                    }
                }
                else if (HOKEN_EXIST(koutiku) == true)
                {
                    // Here the amount is reduced by a flat 12 instead of being scaled.
                    if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE))
                    {
                        if (logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432
                            || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605
                            || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607)
                            SET_NUM(ref jukyu_ripoto, jukyu_ripoto - 12);
                    }
                    else
                    {
                        if (logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462)
                        {
                            if (logic == 4431 || logic == 4432 || logic == 4433)
                            {
                                // Same formulas as the waribiki_r2 branch, with bases 9300 and
                                // 9800.
                                SET_NUM(ref id1_ten, (id1_ten - h24kaiteigo - 10) / 10 * 5 + 9300);
                                ADD(ref id1_ten, (h24kaiteigo - 2200) / 100 * 25);
                                ADD(ref id1_ten, seski3);

                            }
                            else if (logic == 4460 || logic == 4461 || logic == 4462)
                            {
                                SET_NUM(ref id1_ten, (id1_ten - h24kaiteigo) / 10 + 9800);
                                ADD(ref id1_ten, (h24kaiteigo - 4100) / 100 * 5);
                            }
                            if (seski3 >= 5) SET_NUM(ref id1_ten, id1_ten - 1);
                            SET_NUM(ref jukyu_ripoto, jukyu_ripoto - 12);
                        }
                    }
                }
                else if (HOKEN_EXIST(koutiku_kyu))
                {
                    // Same structure as the waribiki_r2kyu branch, with bases 9400 and 9900 and a
                    // 0.9 factor.
                    if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE))
                    {
                        if (logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607)
                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.9));
                    }
                    else
                    {
                        if (logic == 4433 || logic == 4462)
                        {
                            if (logic == 4433)
                            {
                                SET_NUM(ref id1_ten, (id1_ten - 2410) / 10 * 5 + 9400);
                                ADD(ref id1_ten, seski3);
                            }
                            else if (logic == 4462)
                            {
                                SET_NUM(ref id1_ten, (id1_ten - 4300) / 10 + 9900);
                            }
                            if (seski3 >= 5) SET_NUM(ref id1_ten, id1_ten - 1);
                            SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.9));
                        }
                    }
                }
            }
            // Runs whatever the calculation date: a kind-6 search for 6206 and its companion 5688.
            waribiki_r1 = SBL_SEARCH_1_BY_LC(rec, 6206, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            waribiki_r1kyu = SBL_SEARCH_1_BY_LC(rec, 5688, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            if (HOKEN_EXIST(waribiki_r1) == true)
            {
                // When 5688 is missing, its handle is set to the slot after rec, and with HO_FLAG
                // a record is inserted through MI_SBL_INSERT. rec is passed by reference, so its
                // value afterwards comes from that call.
                if (HOKEN_NOT_EXIST(waribiki_r1kyu) == true)
                {
                    SET_NUM(ref waribiki_r1kyu, rec + 1);
                    if (HO_FLAG() == true)
                    {
                        HokenDefined.SBLF.MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, logic, ref waribiki_r1kyu, SHOCHI_ID3(rec),
                            SHOCHI_NCODE(rec), (int)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
                    }
                }
                // Whenever 6206 exists, this replaces any code set above. The amount is scaled to
                // 97%, and the code is rebuilt from the original digits: seski 33 and seski3 3
                // give 3050 + 0 + 33 / 10, which is 3.3 because seski is a double.
                SET_NUM(ref jukyu_ripoto, R4SHA5NYU(jukyu_ripoto * 0.97));
                SET_NUM(ref id1_ten, 3050 + (seski3 == 3 ? 0 : 5) + seski / 10);
            }

            // A second set of kind-5 searches. 18220, 5698 and 5699 are mutually exclusive in that
            // order. The last two apply only before date cutoffs, and 5699's cutoff is earlier
            // than 5698's.
            waribiki_r1 = SBL_SEARCH_1_BY_LC(rec, 5698, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            waribiki_r1kyu = SBL_SEARCH_1_BY_LC(rec, 5699, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            waribiki_kigyo = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            koutiku = SBL_SEARCH_1_BY_LC(rec, 18220, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            if (HOKEN_EXIST(koutiku) == true)
            {
                // The found record is priced at the absolute value of its master points under
                // DENCD 533600, and its id_sum is stored as the negative of that value.
                SET_NUM(ref id2_tmpnum, Math.Abs(MASTER_TEN(koutiku)));
                SET_HOKEN_KU_DENCD(koutiku, 533600);
                SBL_SANTEI(koutiku, rec, 18220, id2_tmpnum, 1);
                hoken[koutiku].id_sum = -id2_tmpnum;
            }
            else if (HOKEN_EXIST(waribiki_r1) == true && GET_KEISAN_DATE() < 20080401)
            {
                SET_NUM(ref id2_tmpnum, Math.Abs(MASTER_TEN(waribiki_r1)));
                SET_HOKEN_KU_DENCD(waribiki_r1, 533601);
                SBL_SANTEI(waribiki_r1, rec, 5698, id2_tmpnum, 1);
                hoken[waribiki_r1].id_sum = -id2_tmpnum;
            }
            else if (HOKEN_EXIST(waribiki_r1kyu) && GET_KEISAN_DATE() < 20070401)
            {
                SET_NUM(ref id2_tmpnum, Math.Abs(MASTER_TEN(waribiki_r1kyu)));
                SET_HOKEN_KU_DENCD(waribiki_r1kyu, 533602);
                SBL_SANTEI(waribiki_r1kyu, rec, 5699, id2_tmpnum, 1);
                hoken[waribiki_r1kyu].id_sum = -id2_tmpnum;
            }
            // Independent of the chain above, so 14551 is priced even when one of those records
            // was.
            if (HOKEN_EXIST(waribiki_kigyo) == true)
            {
                SET_NUM(ref id2_tmpnum, Math.Abs(MASTER_TEN(waribiki_kigyo)));
                SET_HOKEN_KU_DENCD(waribiki_kigyo, 533834);
                SBL_SANTEI(waribiki_kigyo, rec, 14551, id2_tmpnum, 1);
                hoken[waribiki_kigyo].id_sum = -id2_tmpnum;
            }
            ADD(ref jukyu_ripoto, waribiki_sam);
            // For a nonzero amount, 530000 is added to the code, so 3233 becomes 533233. That
            // value becomes rec's DENCD, and SBL_SANTEI_CK records the amount under this logic.
            if (jukyu_ripoto != 0)
            {
                ADD(ref id1_ten, 530000);
                SET_HOKEN_KU_DENCD(rec, id1_ten);
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1,
                                 logic, jukyu_ripoto);
            }
            else
            {
                // For a zero amount in Hoken7Mode, a warning with halgo20_tmpstr4c is shown when
                // rec's HOKEN_GAI is 0, the result from MI_SBL_GET_RONRI_KEKKA is 0 (taken as 0
                // when HO_FLAG is false) and hoken mode 0 reads 1.
                if (HokenDefined.Hoken7Mode)
                {
                    if (hoken[rec].HOKEN_GAI() == 0 && ((HO_FLAG() == true) ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0
                        && (byte)GET_NUM_hoken_mode(0) == 1)
                    {
                        SET_NUM(ref str, HokenDefined.halgo20_tmpstr4c);
                        OUT_WARNINGMSG(str);
                    }
                }
                // rec is marked HO_MUKOU for this logic whether or not the warning was shown.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
        }

        #endregion
    }
}
