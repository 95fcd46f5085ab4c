/*
 * Holds three checks that add items to the current record rec through the base class's make and
 * query helpers. CheckTokuteiShikkan decides whether to add a MANSEI_1 item and at which quantity,
 * 4, 3 or 2. Its message changes when an earlier 2337 or 2333 entry is found. CheckShouniCounsel
 * adds item 25 and the UIRUSU item under their own conditions. GairaiBaseUpSantei runs only in
 * Hoken7Mode: it adds one base item by priority, then follow-up items keyed to link codes 6547 to
 * 6554. Conditions run through nested HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls,
 * each closed in nesting order, and plain C# blocks inside them are also guarded by HO_FLAG().
 */
namespace SBLogic {
    using System;
    using System.Windows.Forms;
    using SBLBase;

    public partial class SBL998HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406 , ISBLogicHP {


        /// <summary>
        /// Decides whether to add the MANSEI_1 item for rec and at which quantity. No item is added
        /// unless ShounikaGairai_loc is a not-existing location, and the whole check is skipped
        /// when HO_FLAG() is already false on entry.
        /// </summary>
        public void CheckTokuteiShikkan(int ShounikaGairai_loc)
        {
            if (!HO_FLAG()) { return; }

            int loc, loc2, c1;
            float ten;
            // icounsel stays 1 unless an earlier 2337 or 2333 entry is found, and then it becomes
            // -1. It picks the message format and multiplies the quantity passed to
            // QUERYMAKE_SETLOC2, so 4 becomes -4.
            int icounsel = 1;
            int[] counsel_date = new int[6];
            string ku_name;
            string com1 = null;
            string errmsg = null;
            string com3 = "項目「{0}」";
            string errmsg_burden = "";
            // Looks for a 2337 entry with the narrower search first, then falls back to the
            // R_MUKOU_MUSHI_REC search. Only when neither finds one is the same pair of searches
            // repeated for 2333.
            loc = SBL_SEARCH_1_BY_LC(rec, 2337, 2, 0, 80, 0, 208);
            loc2 = SBL_SEARCH_1_BY_LC(rec, 2337, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
            HOKEN_IF(HOKEN_NOT_EXIST(loc) && HOKEN_EXIST(loc2));
            SET_NUM(ref loc, loc2);
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_NOT_EXIST(loc));
            SET_NUM(ref loc, SBL_SEARCH_1_BY_LC(rec, 2333, 2, 0, 80, 0, 208));
            SET_NUM(ref loc2, SBL_SEARCH_1_BY_LC(rec, 2333, 5));
            HOKEN_IF(HOKEN_NOT_EXIST(loc) && HOKEN_EXIST(loc2));
            SET_NUM(ref loc, loc2);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(loc));
            if (HO_FLAG()) {
                // re_cvisit splits the entry's comeh_no into year, month and day. The year is held
                // as an offset from 1900, so 124 prints as 2024.
                re_cvisit(hoken[loc].comeh_no, out counsel_date[0], out counsel_date[1], out counsel_date[2]);
                // The doubled braces survive this first Format as {0} and {1}, so com3 becomes a
                // new format string. The later Format calls fill it with the item text twice,
                // which is why they pass two arguments when icounsel is -1.
                errmsg_burden = "当月の[{0}/{1}/{2}]に項目「{3}」が既に入力されてます。\n項目「{{0}}」を入力すると\n[{4}/{5}/{6}]の項目「{7}」が\n月末のレセプト計算時に非算定になります。\n\n項目「{{1}}」";
                ku_name = ((SailBoatLib.IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), loc);
                errmsg = string.Format(errmsg_burden, counsel_date[0] + 1900, counsel_date[1], counsel_date[2], ku_name, counsel_date[0] + 1900, counsel_date[1], counsel_date[2], ku_name);
                com3 = errmsg;
                icounsel = -1;
            }
            HOKEN_END_IF();
            // && binds tighter than ||. The block runs when MI_SBL_HAS_HOKENSHURUI(…, 4) and
            // SEIHO_AGE70OVER(rec) are both false, or when the calculation date lies in the
            // H1804_START_DATE to KEISAN_END_DATE range on its own.
            HOKEN_IF(!((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) && !SEIHO_AGE70OVER(rec) || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            if (!HokenDefined.NoMsg_TokuteiSikkan) {
                int IsDoctor = 0;
                // IsDoctor receives the count of 1600 entries, and a count of 2 or more blocks the
                // item at the main condition below.
                SBL_COUNT_SUM_LC(rec, new uint[] { 1600, 0 }, 7, 2, 0, 80, 0, 208, 0, out IsDoctor, out ten);

                int main_ho = 0;
                // CheckHokenChigai picks how 2006 is searched. Result 1 uses the same-id search,
                // and 2 adds R_SAME_HOKEN3 to the normal search. Any other value leaves main_ho at
                // 0.
                if (CheckHokenChigai(rec) == 1)
                {
                    
                    loc = SBL_SEARCH_1_BY_LC_SAME_ID_KO(rec, 2006, 2, -1, 144);
                }
                else
                {
                    if ( CheckHokenChigai(rec) == 2)
                    {
                        main_ho = HokenDefined.R_SAME_HOKEN3;
                    }
                    loc = SBL_SEARCH_1_BY_LC(rec, 2006, 2, -1, 144, 0, 0, main_ho);
                }
                // A 6164 entry clears both IsDoctor and loc, while a 6166 entry clears only
                // IsDoctor.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6164, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref IsDoctor, 0);
                SET_NUM(ref loc, HokenDefined.NOT_EXIST);
                HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6166, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref IsDoctor ,0);
                HOKEN_END_IF();
                
                int tuji_code = -1;
                // anoter_byoin_tuji is a per-visit 1001 entry, and its shinryouka may later be
                // copied onto the new item.
                int anoter_byoin_tuji = LOCATE_LC(HokenDefined.R_1RAIIN, 1001);

                if (HOKEN_EXIST(loc))
                {
                    // Another_byoin stays true only when every 2006 hit has a 5924 link in the
                    // R_1SHOHOU scope. In that case loc is cleared, so those hits do not block the
                    // item. The first hit without the link ends the loop and keeps loc.
                    bool Another_byoin = true;
                    Array hoken_buf = new int[1];
                    int count1 = SBL_SEARCH_BY_LC(rec, 2006, 2, -1, 144, 0, 0, 0, 0, 0, 0, 0, ref hoken_buf);
                    for (int ii = 0; ii < count1; ii++)
                    {
                        HOKEN_IF(!HOKEN_EXIST(LOCATE_LC_FROM_LOC(HokenDefined.R_1SHOHOU, (int)hoken_buf.GetValue(ii),  5924)));
                        SET_NUM(ref Another_byoin, false);
                        HOKEN_END_IF();
                        if (Another_byoin == false)
                        {
                            break;
                        }

                        HOKEN_IF(!HOKEN_EXIST(LOCATE_LC_FROM_LOC(HokenDefined.R_1SHOHOU, (int)hoken_buf.GetValue(ii), 5924)));
                        SET_NUM(ref Another_byoin, false);
                        HOKEN_END_IF();
                        if (Another_byoin == false)
                        {
                            break;
                        }
                    }
                    HOKEN_IF(Another_byoin);
                    SET_NUM(ref loc, HokenDefined.NOT_EXIST);
                    HOKEN_END_IF();
                }
                // A plain 2006 hit is dropped when its shinryouka differs from rec's and it has a
                // 5924 link. If it survives and a 1001 entry exists, the same test is run against
                // that entry's shinryouka; if that drops the hit, the entry's shinryouka is
                // recorded in tuji_code.
                c1 = SBL_SEARCH_1_BY_LC(rec, 2006, 5);
                if (HOKEN_EXIST(c1))
                {
                    HOKEN_IF(!(hoken[c1].shinryouka == hoken[rec].shinryouka));
                    HOKEN_IF(HOKEN_EXIST(LOCATE_LC_FROM_LOC(HokenDefined.R_1SHOHOU, c1, 5924)));
                    SET_NUM(ref c1, HokenDefined.NOT_EXIST);
                    HOKEN_END_IF();
                    HOKEN_END_IF();
                    if (HOKEN_EXIST(c1) && HOKEN_EXIST(anoter_byoin_tuji))
                    {
                        HOKEN_IF(!(hoken[c1].shinryouka == hoken[anoter_byoin_tuji].shinryouka));
                        HOKEN_IF(HOKEN_EXIST(LOCATE_LC_FROM_LOC(HokenDefined.R_1SHOHOU, c1, 5924)));
                        SET_NUM(ref c1, HokenDefined.NOT_EXIST);
                        SET_NUM(ref tuji_code, hoken[anoter_byoin_tuji].shinryouka);
                        HOKEN_END_IF();
                        HOKEN_END_IF();
                    }
                }
                
                // Main condition: fewer than two 1600 entries, no remaining 2006 entry in loc or
                // c1, none of the listed link codes, the SBL_NOSHOW_TOKUTEI_WITHZAITAKU setting at
                // 0 or CanTokuteiShikkanSantei() true, and no ShounikaGairai_loc.
                HOKEN_IF(IsDoctor < 2 && !HOKEN_EXIST(loc) && !HOKEN_EXIST(c1) 
                    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2214, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC))
                    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6090, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))
                    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2824, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))
                    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 14111, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))
                    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 14792, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))
                    && (HokenDefined.GS.SBL_NOSHOW_TOKUTEI_WITHZAITAKU == 0 || CanTokuteiShikkanSantei())
                    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 1618, 1624, 0 }, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC))
                    && HOKEN_NOT_EXIST(ShounikaGairai_loc));

                // Three exclusive levels follow. HALGO_BYOUIN with a 6089 entry gives quantity 4
                // with TEN_TOKUTEISIKKAN_RYOYO3. HALGO_BYOUIN with no 6001 entry gives quantity 3
                // with RYOYO2. Anything else gives quantity 2 with RYOYO1.
                HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6089, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));

                if (HO_FLAG())
                {
                    // The date range picks the message: 69 with tmpstr52 inside the range, 15 with
                    // tmpstr01 outside it. The numeric prefix is added only when
                    // SBL_NUM_MESSAGEBOX is set.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    if (HO_FLAG())
                    {
                        if (icounsel == 1)
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:69 " : "") + com3), HokenDefined.halgo15_tmpstr52);
                        }
                        else
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:69 " : "") + com3), HokenDefined.halgo15_tmpstr52, HokenDefined.halgo15_tmpstr52);
                        }
                    }
                    HOKEN_ELSE();
                    if (HO_FLAG())
                    {
                        if (icounsel == 1)
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:15 " : "") + com3), HokenDefined.halgo15_tmpstr01);
                        }
                        else
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:15 " : "") + com3), HokenDefined.halgo15_tmpstr01, HokenDefined.halgo15_tmpstr01);
                        }
                    }
                    HOKEN_END_IF();
                }
                // loc is reused as the output location of the new item. When a tuji_code was
                // recorded, it is copied there as the item's shinryouka, truncated to byte.
                QUERYMAKE_SETLOC2(HokenDefined.R_1RAIIN, HokenDefined.MANSEI_1, icounsel * 4, com1, (long)GETTEN_CODE(HokenDefined.MANSEI_1, 4, 0, HokenDefined.TEN_TOKUTEISIKKAN_RYOYO3()), out loc);
                if (HO_FLAG() && HOKEN_EXIST(loc) && tuji_code != -1)
                {
                    hoken[loc].shinryouka = (byte)tuji_code;

                }
                
                // Level 3 follows the same pattern, using messages 70 and 16.
                HOKEN_ELSE_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6001, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                if (HO_FLAG())
                {
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    if (HO_FLAG())
                    {
                        if (icounsel == 1)
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:70 " : "") + com3), HokenDefined.halgo15_tmpstr53);
                        }
                        else
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:70 " : "") + com3), HokenDefined.halgo15_tmpstr53, HokenDefined.halgo15_tmpstr53);
                        }
                    }
                    HOKEN_ELSE();
                    if (HO_FLAG())
                    {
                        if (icounsel == 1)
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:16 " : "") + com3), HokenDefined.halgo15_tmpstr0);
                        }
                        else
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:16 " : "") + com3), HokenDefined.halgo15_tmpstr0, HokenDefined.halgo15_tmpstr0);
                        }
                    }
                    HOKEN_END_IF();
                }
                QUERYMAKE_SETLOC2(HokenDefined.R_1RAIIN, HokenDefined.MANSEI_1, icounsel * 3, com1, (long)GETTEN_CODE(HokenDefined.MANSEI_1, 3, 0, HokenDefined.TEN_TOKUTEISIKKAN_RYOYO2()), out loc);
                if (HO_FLAG() && HOKEN_EXIST(loc) && tuji_code != -1)
                {
                    hoken[loc].shinryouka = (byte)tuji_code;

                }
                // Level 2 follows the same pattern, using messages 71 and 17.
                HOKEN_ELSE();
                if (HO_FLAG())
                {
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    if (HO_FLAG())
                    {
                        if (icounsel == 1)
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:71 " : "") + com3), HokenDefined.halgo15_tmpstr54);
                        }
                        else
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:71 " : "") + com3), HokenDefined.halgo15_tmpstr54, HokenDefined.halgo15_tmpstr54);
                        }
                    }
                    HOKEN_ELSE();
                    if (HO_FLAG())
                    {
                        if (icounsel == 1)
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:17 " : "") + com3), HokenDefined.halgo15_tmpstr1);
                        }
                        else
                        {
                            com1 = string.Format(((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:17 " : "") + com3), HokenDefined.halgo15_tmpstr1, HokenDefined.halgo15_tmpstr1);
                        }
                    }
                    HOKEN_END_IF();
                }
                QUERYMAKE_SETLOC2(HokenDefined.R_1RAIIN, HokenDefined.MANSEI_1, icounsel * 2, com1, (long)GETTEN_CODE(HokenDefined.MANSEI_1, 2, 0, HokenDefined.TEN_TOKUTEISIKKAN_RYOYO1()), out loc);
                if (HO_FLAG() && HOKEN_EXIST(loc) && tuji_code != -1)
                {
                    hoken[loc].shinryouka = (byte)tuji_code;

                }
                // These two calls close the level choice and the main condition. The call after
                // the closing brace closes the HOKEN_IF opened before the NoMsg_TokuteiSikkan
                // check.
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

        }

        /// <summary>
        /// Adds up to two items for rec. Item 25 goes under R_1RAIIN when G_ShouniCounselAutoInsert
        /// is set, there is no 1601 entry, NENREI() is under 15 and an 8010 entry exists. UIRUSU
        /// goes under R_CAL_1M when there is no 2010 entry, ShounikaGairai_loc does not exist and
        /// the disease check matches.
        /// </summary>
        public void CheckShouniCounsel(int ShounikaGairai_loc, int sick_flag)
        {
            if (!HO_FLAG()) { return; }
            HOKEN_IF(HokenDefined.G_ShouniCounselAutoInsert && !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1601, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)) && hoken[rec].NENREI() < 15 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8010, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            QUERYMAKE2(HokenDefined.R_1RAIIN, 25, 0, HokenDefined.halgo15_tmpstr48, GETTEN_CODE(25, 0, 0, 0));
            HOKEN_END_IF();

            int loc = SBL_SEARCH_1_BY_LC(rec, 2010, 2, 0, 80, 0, 96);
            HOKEN_IF(!HOKEN_EXIST(loc) && HOKEN_NOT_EXIST(ShounikaGairai_loc));
            // sick_flag is OR-ed with SICK_UIRUSU, so the caller can add disease bits that also
            // qualify.
            HOKEN_IF(((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_DISEASE(PHALGO_STRUCT(), hoken[rec].HOK_COMEH_NO(), HokenDefined.SICK_UIRUSU | sick_flag));
            QUERYMAKE2(HokenDefined.R_CAL_1M, HokenDefined.UIRUSU, 1, HokenDefined.halgo15_tmpstr10, GETTEN_CODE(HokenDefined.UIRUSU, 1, 0, HokenDefined.TEN_UIRUS1()));
            HOKEN_END_IF();
            HOKEN_END_IF();
        }

        /// <summary>
        /// Returns true at once when SBL_JIDOU_GAIRAI_BASEUP is nonzero. Otherwise the result is
        /// CHECK_USER on the item's name, where any nonzero return counts as true.
        /// </summary>
        private bool IsInputBaseup(int id3, int ncode)
        {
            if (GS202406.SBL_JIDOU_GAIRAI_BASEUP != 0)
            {
                return true;
            }

            if (CHECK_USER(GetKUName(id3, ncode)) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless Hoken7Mode is set. Each flag records whether rec already has the
        /// given link code or item code. The u3 flags are also set as items are made, so the
        /// follow-up loop below sees items added in this same call.
        /// </summary>
        public void GairaiBaseUpSantei()
        {
            if (!HokenDefined.Hoken7Mode) return;

            bool basesanteip = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
            bool children = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
            bool gakuji = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1025, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
            bool rou01 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16459, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
            bool u3_1 = HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, 1, 2027, 0, 4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
            bool u3_2 = HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, 2, 1080, 0, 4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
            bool u3_3 = HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, 35, 1357, 0, 4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
            bool u3_4 = HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, 35, 1358, 0, 4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));

            // The non-short-circuit | runs both searches, and either a 2324 or a 16732 entry
            // counts like 1000.
            basesanteip |= HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2324, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))
                            | HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16732, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));

            // With a 6546 entry, one base item is chosen by priority: 1/2027 for basesanteip,
            // otherwise 2/1080 for children or rou01, otherwise a choice between 35/1357 and
            // 35/1358 for gakuji.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6546, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
            {
                if (basesanteip == true)
                {
                    if (u3_1 == false && IsInputBaseup(1, 2027))
                    {
                        CHECKANDMAKE(HokenDefined.R_1RAIIN, 1, 2027, GetKUName(1, 2027), GETTEN_CODE(1, 2027));
                        u3_1 = true;
                    }
                }
                else if (children == true || rou01 == true)
                {
                    if (u3_2 == false && IsInputBaseup(2, 1080))
                    {
                        CHECKANDMAKE(HokenDefined.R_1RAIIN, 2, 1080, GetKUName(2, 1080), GETTEN_CODE(2, 1080));
                        u3_2 = true;
                    }
                }
                else if (gakuji == true)
                {
                    // The user is asked only when neither gakuji item exists. IDYES makes 1357 and
                    // IDRETRY makes 1358; any other return, including 0, adds nothing.
                    if (u3_3 == false && u3_4 == false)
                    {
                        string str1 = GetKUName(35, 1357);
                        string str2 = GetKUName(35, 1358);

                        string yesno = str1 + "を算定しますか？算定する場合は「はい」、算定しない場合は「いいえ」、" + str2 + "を算定する場合は「切替」を押してください。";
                        int iret = CHECK_USER_KIRIKAE2(yesno);
                        if (iret != 0)
                        {
                            if (iret == HokenDefined.IDYES)
                            {
                                CHECKANDMAKE(HokenDefined.R_1RAIIN, 35, 1357, GetKUName(35, 1357), GETTEN_CODE(35, 1357));
                                u3_3 = true;
                            }
                            else if (iret == HokenDefined.IDRETRY)
                            {
                                CHECKANDMAKE(HokenDefined.R_1RAIIN, 35, 1358, GetKUName(35, 1358), GETTEN_CODE(35, 1358));
                                u3_4 = true;
                            }
                        }
                    }
                }
            }
            // Each 6547+ii entry, with ii from 7 down to 0, maps to follow-up codes at the same
            // offset in every family. For ii = 3, 6550 leads to 1/2031, 2/1084 and 35/1363, each
            // added only if absent and IsInputBaseup agrees.
            for (int ii = 7; ii >= 0; ii--)
            {
                uint ncode2  = (uint)(6547 + ii);
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, ncode2, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
                {
                    if (u3_1)
                    {
                        bool u3_2_2 = HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, 1, 2028 + ii, 0, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
                        if (u3_2_2 == false && IsInputBaseup(1, 2028 + ii))
                        {
                            CHECKANDMAKE(HokenDefined.R_1RAIIN, 1, 2028 + ii, GetKUName(1, 2028 + ii), GETTEN_CODE(1, 2028 + ii));
                        }
                    }
                    if (u3_2)
                    {
                        bool u3_2_2 = HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, 2, 1081 + ii, 0, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
                        if (u3_2_2 == false && IsInputBaseup(2, 1081 + ii))
                        {
                            CHECKANDMAKE(HokenDefined.R_1RAIIN, 2, 1081 + ii, GetKUName(2, 1081 + ii), GETTEN_CODE(2, 1081 + ii));
                        }
                    }

                    // The 35 family uses one follow-up range whichever of 1357 or 1358 was chosen.
                    if (u3_3 || u3_4)
                    {
                        bool u3_2_2 = HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, 35, 1360 + ii, 0, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
                        if (u3_2_2 == false && IsInputBaseup(35, 1360 + ii))
                        {
                            CHECKANDMAKE(HokenDefined.R_1RAIIN, 35, 1360 + ii, GetKUName(35, 1360 + ii), GETTEN_CODE(35, 1360 + ii));
                        }
                    }
                }
            }
        }
    }
}
