/*
 * Two checks on the current record rec of the hoken records decide whether to offer fee items, and
 * each runs only while HO_FLAG() is set. CheckHifukaShikkan counts and searches related records.
 * If nothing blocks it and the patient has matching diseases, it queues one or two HIHUKATOKU
 * prompts through QUERYMAKE2. CheckYakuzaiJoho works only in Hoken7Mode: it builds a prompt for
 * SHIDOU_SONOTA codes 1071 and 1072, asks the user, and inserts the chosen code after an anchor
 * record unless an equal one already follows it. Conditions are framed by HOKEN_IF, HOKEN_ELSE and
 * HOKEN_END_IF calls that must stay balanced, and plain C# work inside them is guarded by
 * HO_FLAG().
 */
using System;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ロジック番号：998:10
    /// </summary>
    /// <summary>
    /// 健康保険診療報酬P
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public partial class SBL998HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// 皮膚科特定疾患指導管理料CheckHifukaShikkan
        /// </summary>
        public void CheckHifukaShikkan(Int32 ShounikaGairai_loc, Int32 sick_flag)
        {
            // Returns at once when HO_FLAG() is false, so nothing is counted or queued.
            if (!HO_FLAG())
            {
                return;
            }

            Int32 TmpInt1 = 0;
            Int32 TmpInt2 = 0;
            Int32 TmpInt3 = 0;
            Int32 TmpInt4 = 0;
            Single TmpSng1;
            uint[] TmpLCArray ={ 1012u, 0 };
            int Tmpi = rec;

            // TmpInt1 receives the count for code 1012 across the related records; any count of 1
            // or more blocks both prompts at the final check, unless a 6164 or 6166 record resets
            // it below.
            SBL_COUNT_SUM_LC(Tmpi, TmpLCArray, 7, 2, 0, 80, 0, 208, 0, out TmpInt1, out TmpSng1);

            // TmpInt2 is a 2006 record found from rec; it blocks both prompts unless it is cleared
            // below.
            TmpInt2 = SBL_SEARCH_1_BY_LC(rec, 2006u, 2, -1, 144, 0, 0, 0, 0, 0, 0, 0);
            // The 5924 check runs only when a 2006 record was found.
            HOKEN_IF(HOKEN_EXIST(TmpInt2));
            {
                // A 5924 record under that 2006 record marks it as not counting when its
                // shinryouka differs from rec's, so TmpInt2 becomes NOT_EXIST and no longer
                // blocks.
                SET_NUM(ref TmpInt3, SBL_SEARCH_1_BY_LC(TmpInt2, 5924u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
                HOKEN_IF(HOKEN_EXIST(TmpInt3) && hoken[TmpInt2].shinryouka != hoken[rec].shinryouka);
                {
                    SET_NUM(ref TmpInt2, HokenDefined.NOT_EXIST);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            // A 6164 record clears both the count and TmpInt2; failing that, a 6166 record clears
            // only the count, so a 2006 record found above still blocks.
            HOKEN_IF( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,6164u,5,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)) );
            {
                SET_NUM(ref TmpInt1, 0);
                SET_NUM(ref TmpInt2, HokenDefined.NOT_EXIST);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,6166u,5,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)) );
            {
                SET_NUM(ref TmpInt1, 0);
            }
            HOKEN_END_IF();

            // TmpInt3 is reused here and its value from the 5924 search is dropped; this search
            // runs from rec alone.
            TmpInt3	= SBL_SEARCH_1_BY_LC(rec,2006u,5,0,0,0,0,0,0,0,0,0);
            TmpInt4	= SBL_SEARCH_1_BY_LC(rec,2756u,5,0,0,0,0,0,0,0,0,0);

            // Both prompts need a zero count, no blocking 2006, 2756 or 6117 record, and no record
            // at ShounikaGairai_loc.
            HOKEN_IF( TmpInt1 < 1 && !HOKEN_EXIST(TmpInt2) && !HOKEN_EXIST(TmpInt3) && HOKEN_NOT_EXIST(TmpInt4) && 
                HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,6117u,5,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)) &&
                HOKEN_NOT_EXIST(ShounikaGairai_loc) );
            {
                // sick_flag is combined by bitwise OR into the disease mask that is tested for the
                // first prompt.
                HOKEN_IF(HokenDefined.SBLF.MI_SBL_HAS_DISEASE(PHALGO_STRUCT(), hoken[rec].HOK_COMEH_NO(), HokenDefined.SICK_HIFUKA_1 | sick_flag));
                {
                    QUERYMAKE2(HokenDefined.R_1RAIIN, HokenDefined.HIHUKATOKU, 0, HokenDefined.halgo15_tmpstr11, GETTEN_CODE(HokenDefined.HIHUKATOKU, 0, 0, HokenDefined.TEN_HIFUKA_TOKUTEI1()));
                }
                HOKEN_END_IF();

                HOKEN_IF(HokenDefined.SBLF.MI_SBL_HAS_DISEASE(PHALGO_STRUCT(), hoken[rec].HOK_COMEH_NO(), HokenDefined.SICK_HIFUKA_2 | sick_flag));
                {
                    // TmpInt11 counts SICK_HIFUKA_2 diseases with 0 and TmpInt12 with 8011 as the
                    // second argument.
                    Int32 TmpInt11 = COUNT_SICK_KIND(HokenDefined.SICK_HIFUKA_2, 0, 0, (int)hoken[rec].HOK_COMEH_NO());
                    Int32 TmpInt12 = COUNT_SICK_KIND(HokenDefined.SICK_HIFUKA_2, 8011, 0, (int)hoken[rec].HOK_COMEH_NO());
                    // When the two counts are equal the patient must be 16 or older; when they
                    // differ, age is not checked. Example: counts 2 and 2 at age 12 give no
                    // prompt, while 2 and 1 at age 12 can. A HIHUKATOKU record with sub-code 0
                    // found from rec also blocks this prompt.
                    HOKEN_IF((((TmpInt11 == TmpInt12) && (hoken[rec].NENREI() >= 16)) || (TmpInt11 != TmpInt12)) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(rec, HokenDefined.HIHUKATOKU, 0, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    {
                        QUERYMAKE2(HokenDefined.R_1RAIIN, HokenDefined.HIHUKATOKU, 1, HokenDefined.halgo15_tmpstr12, GETTEN_CODE(HokenDefined.HIHUKATOKU, 1, 0, HokenDefined.TEN_HIFUKA_TOKUTEI2()));
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }

        /// <summary>
        /// 薬剤情報提供料CheckYakuzaiJoho
        /// </summary>
        public void CheckYakuzaiJoho(Int32 ShounikaGairai_loc)
        {
            // Returns early when HO_FLAG() is false; all later work is also limited to Hoken7Mode.
            if (!HO_FLAG())
            {
                return;
            }

            int loc1 = 0, loc2 = 0, loc3 = 0, loc4 = 0;
            Int32 result_flag = 0, zero_flag = 0;
            float dummy_z = 0;
            string knush2 = "";
            string wtmp, wtmp2;
            // d[0] holds the default SHIDOU_SONOTA code offered first and d[1] the alternative; t
            // holds their points from GETTEN_CODE.
            int[] d = new int[6];
            int[] t = new int[2];

            if (HokenDefined.Hoken7Mode)
            {
                SET_NUM(ref loc1, SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                SET_NUM(ref loc2, 1000);
                SET_NUM(ref loc3, SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SHOSHIN, 1001, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                SET_NUM(ref loc4, SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SHIDOU_SONOTA, 1068, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));

                HOKEN_IF(HOKEN_EXIST(loc4));
                {
                    SET_NUM(ref loc1, loc4);
                    SET_NUM(ref loc2, HOK_LOGIC(loc1, 0));
                }
                HOKEN_END_IF();
                // A 1057 hit found here overrides a 1068 hit in loc1 and loc2.
                SET_NUM(ref loc4, SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SHIDOU_SONOTA, 1057, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));

                HOKEN_IF(HOKEN_EXIST(loc4));
                {
                    SET_NUM(ref loc1, loc4);
                    SET_NUM(ref loc2, HOK_LOGIC(loc1, 0));
                }
                HOKEN_END_IF();
                // loc1 and loc3 are reassigned here. -1 serves as the not-found index, and the
                // 1058 check uses it to drop loc1.
                loc1 = SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                loc3 = -1;

                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1058, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                {
                    SET_NUM(ref loc1, -1);
                }
                HOKEN_END_IF();

                // loc4 is the anchor after which a chosen item is looked for and inserted; it
                // stays rec when neither loc1 nor loc3 holds a record.
                loc4 = rec;

                HOKEN_IF(HOKEN_EXIST(loc1));
                {
                    SET_NUM(ref loc4, loc1);
                    SET_NUM(ref loc2, 1510);
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(loc3));
                {
                    SET_NUM(ref loc4, loc3);
                    SET_NUM(ref loc2, 1058);
                }
                HOKEN_END_IF();

                // This condition stays open until the last HOKEN_END_IF of the method. The item is
                // offered only when kidou mode 7 is 0, no 4136 record is found, there is no record
                // at ShounikaGairai_loc, and loc1 or loc3 exists. In addition, either no 4136
                // record matches the second search or ExistSameShohouNaiyou(rec, 1510, false) is
                // false.
                HOKEN_IF((byte)GET_NUM_ho_kidou_mode(7)==0 &&
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4136, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                    HOKEN_NOT_EXIST(ShounikaGairai_loc) &&
                    (HOKEN_EXIST(loc1) || HOKEN_EXIST(loc3)) &&
                    (!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4136, 2, 0, 80, 0, 176, 0, 0, 0, 0, 0)) ||
                    !ExistSameShohouNaiyou(rec, 1510, false)));

                Int32 sum_rec = rec;
                uint[] lc = { 4136u, 0 };
                // A nonzero zero_flag count of 4136 records makes the prompt wrap its first item
                // in the halgo15_tmpstr22 format.
                SBL_COUNT_SUM_LC(sum_rec, lc, 7, 2, 0, 80, 0, 208, 0, out zero_flag, out dummy_z);

                // The numbered prefix is added only when SBL_NUM_MESSAGEBOX is set.
                string gethyou_item = (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:10 " : "") + "老人薬剤情報提供料(健康手帳記載)";

                // Inside the H2204_START_DATE to KEISAN_END_DATE range, the label drops its
                // leading 老人 part.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
                if (HO_FLAG())
                {
                    gethyou_item = (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:10 " : "") + "薬剤情報提供料(健康手帳記載)";
                }
                HOKEN_END_IF();

                string gethyou_item2 = (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:11 " : "") + "薬剤情報提供料";

                // When ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC holds for loc4, or the date is in
                // range, the user chooses between 1071 and 1072. Other cases fall to the single
                // 1071 prompt after the HOKEN_ELSE below.
                HOKEN_IF(ROUJIN_HOKEN_REC(loc4) || SEIHO_AGE70OVER_REC(loc4) || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));

                string strTEN1 = "";
                string strTEN2 = "";

                // When kidou mode 14 equals 1, 1072 with TEN_CHO_DAYS_KISAI points is offered
                // first and 1071 is the alternative; otherwise 1071 leads and 1072 is the
                // alternative.
                HOKEN_IF((byte)GET_NUM_ho_kidou_mode(14)==1);
                SET_NUM(ref d[0], 1072);
                SET_NUM(ref t[0], (int)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, d[0], 0, HokenDefined.TEN_CHO_DAYS_KISAI()));
                SET_NUM(ref strTEN1, gethyou_item);

                SET_NUM(ref d[1], 1071);
                SET_NUM(ref t[1], (int)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, d[1], 0, HokenDefined.TEN_CHO_DAYS()));
                SET_NUM(ref strTEN2, gethyou_item2);
                HOKEN_ELSE();
                SET_NUM(ref d[0], 1071);
                SET_NUM(ref t[0], (int)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, d[0], 0, HokenDefined.TEN_CHO_DAYS()));
                SET_NUM(ref strTEN1, gethyou_item2);

                SET_NUM(ref d[1], 1072);
                SET_NUM(ref t[1], (int)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, d[1], 0, HokenDefined.TEN_CHO_DAYS_KISAI()));
                SET_NUM(ref strTEN2, gethyou_item);
                HOKEN_END_IF();

                if (HO_FLAG())
                {
                    // The prompt text starts with the default label and its points, asks whether
                    // to enter it, and then names the alternative, which the 切替え button selects.
                    wtmp = String.Concat(strTEN1, "(", t[0].ToString(), ")");
                    if (zero_flag != 0)
                        knush2 = String.Format(HokenDefined.halgo15_tmpstr22, wtmp);
                    else
                        knush2 = String.Copy(wtmp);
                    wtmp = String.Concat(new string[] { "を入力しますか？\n", strTEN2, "(", t[1].ToString(), ")を入力する場合は\n「切替え」ボタンを押してください。" });
                    wtmp2 = String.Concat(knush2, wtmp);
                    knush2 = String.Copy(wtmp2);
                }

                // result_flag keeps the user's answer. IDYES sets the YakujoRoujinKenkou flag and
                // then, like every answer other than IDRETRY, inserts d[0]; IDRETRY inserts d[1].
                HOKEN_IF(result_flag = CHECK_USER_KIRIKAE2(knush2));
                HOKEN_IF(result_flag == HokenDefined.IDYES);
                if (HO_FLAG())
                {
                    HokenDefined.GB01.MI_set_GB_G_YakujoRoujinKenkou(1);
                }
                HOKEN_END_IF();

                HOKEN_IF(result_flag == HokenDefined.IDRETRY);
                if (HO_FLAG())
                {
                    loc3 = -1;
                    // Scans forward from the anchor while comeh_no and id_4 match it. An existing
                    // SHIDOU_SONOTA record with the chosen code stops the scan, and the code is
                    // not inserted again.
                    for (loc1 = loc4 + 1; loc1 < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT());loc1++)
                    {
                        if (hoken[loc1].comeh_no != hoken[loc4].comeh_no || hoken[loc1].id_4 != hoken[loc4].id_4)
                        {
                            break;
                        }
                        if (hoken[loc1].id_3 == HokenDefined.SHIDOU_SONOTA && hoken[loc1].id_3_5 == d[1])
                        {
                            loc3 = loc1;
                            break;
                        }
                    }
                    if (loc3 == -1)
                    {
                        // A place is searched for only when the anchor's id_hogai is 0, and
                        // InsertOya runs only if the search leaves loc2 at 0. loc4 and loc3 are
                        // passed to it by reference.
                        if (hoken[loc4].id_hogai == 0)
                        {
                            // loc2 is reset before the search because it is passed by reference
                            // and tested afterwards.
                            loc2 = 0;
                            loc3 = HokenDefined.HC01.MI_cm_search_abs(PHALGO_STRUCT(), loc4, HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()), ref loc2, HokenDefined.SHIDOU_SONOTA, d[1], hoken[loc4].comeh_no, (int)hoken[loc4].id_4, HokenDefined.COME, hoken[loc4].id_ko);
                            if (loc2 == 0)
                            {
                                HokenDefined.HC07.InsertOya(PHALGO_STRUCT(), ref loc4, ref loc3, logic, HokenDefined.SHIDOU_SONOTA, d[1], 0);
                            }
                            
                        }
                    }
                }
                HOKEN_ELSE();
                if (HO_FLAG())
                {
                    loc3 = -1;
                    // Same scan and insert steps as above, for the default code d[0].
                    for (loc1 = loc4 + 1; loc1 < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT());loc1++)
                    {
                        if (hoken[loc1].comeh_no != hoken[loc4].comeh_no || hoken[loc1].id_4 != hoken[loc4].id_4)
                        {
                            break;
                        }
                        if (hoken[loc1].id_3 == HokenDefined.SHIDOU_SONOTA && hoken[loc1].id_3_5 == d[0])
                        {
                            loc3 = loc1;
                            break;
                        }
                    }
                    if (loc3 == -1)
                    {
                        if (hoken[loc4].id_hogai == 0)
                        {
                            loc2 = 0;
                            loc3 = HokenDefined.HC01.MI_cm_search_abs(PHALGO_STRUCT(), loc4, HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()), ref loc2, HokenDefined.SHIDOU_SONOTA, d[0], hoken[loc4].comeh_no, (int)hoken[loc4].id_4, HokenDefined.COME, hoken[loc4].id_ko);
                            if (loc2 == 0)
                            {
                                HokenDefined.HC07.InsertOya(PHALGO_STRUCT(), ref loc4, ref loc3, logic, HokenDefined.SHIDOU_SONOTA, d[0], 0);
                            }
                            
                        }
                    }
                }
                HOKEN_END_IF();
                HOKEN_END_IF();

                HOKEN_ELSE();
                if (HO_FLAG())
                {
                    // Only code 1071 is offered here, wrapped in halgo15_tmpstr22 when zero_flag
                    // is nonzero.
                    wtmp = string.Format("{0}({1})", gethyou_item2, (int)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, 1071, 0, HokenDefined.TEN_CHO_DAYS()));
                    if (zero_flag != 0)
                        knush2 = String.Format(HokenDefined.halgo15_tmpstr22, wtmp);
                    else
                        knush2 = String.Copy(wtmp);
                }
                // When CHECK_USER accepts, 1071 is inserted after the anchor by the same
                // scan-then-insert steps, unless a 1071 record already follows it.
                HOKEN_IF(CHECK_USER(knush2));
                if (HO_FLAG())
                {
                    loc3 = -1;
                    for (loc1 = loc4 + 1; loc1 < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT());loc1++)
                    {
                        if (hoken[loc1].comeh_no != hoken[loc4].comeh_no || hoken[loc1].id_4 != hoken[loc4].id_4)
                        {
                            break;
                        }
                        if (hoken[loc1].id_3 == HokenDefined.SHIDOU_SONOTA && hoken[loc1].id_3_5 == 1071)
                        {
                            loc3 = loc1;
                            break;
                        }
                    }
                    if (loc3 == -1)
                    {
                        if (hoken[loc4].id_hogai == 0)
                        {
                            loc2 = 0;
                            loc3 = HokenDefined.HC01.MI_cm_search_abs(PHALGO_STRUCT(), loc4, HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()), ref loc2, HokenDefined.SHIDOU_SONOTA, 1071, hoken[loc4].comeh_no, (int)hoken[loc4].id_4, HokenDefined.COME, hoken[loc4].id_ko);
                            if (loc2 == 0)
                            {
                                HokenDefined.HC07.InsertOya(PHALGO_STRUCT(), ref loc4, ref loc3, logic, HokenDefined.SHIDOU_SONOTA, 1071, 0);
                            }
                        }
                    }
                }
                // These three calls close, in order, the CHECK_USER condition, the two-choice
                // branch and the outer offer condition; removing one would leave the chain
                // unbalanced.
                HOKEN_END_IF();
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            
        }
    }
}
