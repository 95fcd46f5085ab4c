/*
 * Sets validation flags on records found by logic-code searches. Starting from rec,
 * SBL_MUKOU_KO_LC_Core and its LogicPair twin SBL_MUKOU_KO_LC_LOGIC4B_Core collect the records hit
 * by ko_logic and by oya_logic. For each qualifying oya_logic record, they find the ko_logic
 * records it reaches and intersect them with the first list. Matches that pass
 * SBL_MUKOU_KO_LC_Check_Condition get HO_MUKOU | HO_HYOUKA, or HO_YUKOU | HO_HYOUKA when bit 64 of
 * classification is set, and a closing sweep handles the ko_logic records that no match touched.
 * After validation changes, the held record numbers go through SBL_HOKEN_Update_Locations with a
 * list of records taken before the change, and that list is then rebuilt; the remaining methods
 * fix the classification value and fill unused array arguments with one-element arrays before
 * calling a Core method.
 */
using SailBoatLib;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SBLBase
{
    public abstract partial class HokenDefined
    {
        /// <summary>
        /// Runs the whole pass for one start record rec and returns nothing; its effect is the
        /// validation flags written through SBLF.MI_SBL_SET_VALIDATION. In this method
        /// classification is only tested with &amp; against 64 and C_S_KUSURI_OVERNAI. It is also
        /// forwarded, together with reigai_logic, shohou_logic, id1, id3, LowerBound and the period
        /// arguments, to SBL_MUKOU_KO_LC_Check_Condition. Nothing at all happens unless HO_FLAG()
        /// returns true.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_Core(int classification, int rec, uint oya_logic, uint ko_logic, uint[] reigai_logic, uint[] shohou_logic, uint[] reigai_shohou_logic, uint[] id1, uint[] id3, int period_unit, int start, int start_edge, int end, int end_edge, int option, int LowerBound)
        {
            // The same phalgo value is passed to every SBLF, HC02 and HC07 call in this method.
            int phalgo = this.PHALGO_STRUCT();
            // Local bit value. When it is set in classification, matched ko_logic records are
            // marked HO_YUKOU instead of HO_MUKOU, and the unmatched-record sweep may mark
            // HO_MUKOU instead of HO_YUKOU. SBL_YUKOU_KO_LC and SBL_YUKOU_KO_LC_REIS pass it.
            int T_C_REIGAI_SYUGAKU_NASIYOURO = 64;
            if (this.HO_FLAG())
            {
                // Both result buffers start at H1604_TEN entries and go to SBL_SEARCH_BY_LC by
                // ref. The count each search returns, not the array length, bounds every later
                // loop over them.
                Array ko_reigai = Array.CreateInstance(typeof(int), H1604_TEN);
                Array oya_reigai = Array.CreateInstance(typeof(int), H1604_TEN);
                // rec itself is marked for oya_logic only when MI_SBL_GET_RONRI_KEKKA gives
                // something other than -1 for it. This happens before, and regardless of, the
                // searches below.
                if (SBLF.MI_SBL_GET_RONRI_KEKKA(phalgo, rec, oya_logic) != -1)
                {
                    SBLF.MI_SBL_SET_VALIDATION(phalgo, rec, oya_logic, HO_YUKOU | HO_HYOUKA);
                }
                int ko_reigaisu;
                int oya_reigaisu;
                // Default window for the two searches from rec is unit 0, start 0, start edge 16,
                // end 0 and end edge C_S_KUSURI_OVERNAI. The caller's window replaces it only for
                // the exact combinations listed in the next condition.
                int search_period_unit = 0;
                int search_start = 0;
                int search_start_edge = 16;
                int search_end = 0;
                int search_end_edge = C_S_KUSURI_OVERNAI;
                int option2 = option;
                // The caller's period is used for the searches from rec only when it is exactly
                // one of these, with start and end always 0: unit 2 with edges 80 and 96, unit 3
                // with edges 112 and 128, or a unit from 4 to 8 with both edges 0. Example:
                // period_unit 5 with all zeros searches with 5,0,0,0,0, while period_unit 5 with
                // start 1 falls back to the defaults above. The per-oya search further down always
                // uses the caller's period unchanged.
                if ((period_unit == 3 && start == 0 && start_edge == 112 && end == 0 && end_edge == 128) || (period_unit == 4 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 5 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 6 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 7 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 8 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 2 && start == 0 && start_edge == 80 && end == 0 && end_edge == 96))
                {
                    search_period_unit = period_unit;
                    search_start = start;
                    search_start_edge = start_edge;
                    search_end = end;
                    search_end_edge = end_edge;
                    // option2 already equals option on both paths, so this assignment leaves it as
                    // it was. Both searches from rec add R_MUKOU_MUSHI_REC to it.
                    option2 = option;
                }
                // First list: the ko_logic records reachable from rec, with R_MUKOU_MUSHI_REC
                // always added to the options. The intersection walk below reads this list in
                // ascending order, so common records are found only if the search returns the
                // numbers sorted.
                ko_reigaisu = this.SBL_SEARCH_BY_LC(rec, ko_logic, search_period_unit, search_start, search_start_edge, search_end, search_end_edge, option2 | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref ko_reigai);
                // Holds one int per ko_reigai entry, all starting at 0. An entry becomes 1 once a
                // match for it is accepted, and the final sweep touches only entries still at 0.
                // With ko_reigaisu 0 the array is empty.
                Array ko_reigai_kohairitsu = Array.CreateInstance(typeof(int), ko_reigaisu);
                for (int i = 0; i < ko_reigaisu; i++)
                {
                    ko_reigai_kohairitsu.SetValue(0, i);
                }
                // With no ko_logic hit from rec there is nothing to mark, so the oya_logic search
                // and both loops are skipped. In that case only the marking of rec above may have
                // happened.
                if (ko_reigaisu != 0)
                {
                    // Second list: the oya_logic records reachable from rec, searched with the
                    // same window and options as ko_reigai.
                    oya_reigaisu = this.SBL_SEARCH_BY_LC(rec, oya_logic, search_period_unit, search_start, search_start_edge, search_end, search_end_edge, option2 | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref oya_reigai);
                    bool FLAG_WOLOGIC = false;
                    // FLAG_WOLOGIC and FLAG_REC are read from the caller's option. Adding
                    // R_MUKOU_MUSHI_REC to the search options above therefore does not set them.
                    if ((option & R_MUKOUWL992_MUSHI_REC) != 0)
                    {
                        FLAG_WOLOGIC = true;
                    }
                    bool FLAG_REC = false;
                    if ((option & R_MUKOU_MUSHI_REC) != 0)
                    {
                        FLAG_REC = true;
                    }
                    // When option lacks R_MUKOU_MUSHI_REC, each oya_logic record must first pass a
                    // validity test or it is skipped. That test is the HC02 status check with 992u
                    // when R_MUKOUWL992_MUSHI_REC is set, and MI_SBL_IS_VALID otherwise. When
                    // R_MUKOU_MUSHI_REC is set, every record is processed.
                    for (int j = 0; j < oya_reigaisu; j++)
                    {
                        bool FLAG_VAILD;
                        if (!FLAG_REC)
                        {
                            if (FLAG_WOLOGIC)
                            {
                                // The record counts as valid when the status returned for it has
                                // the HO_MUKOU bit clear. The status call is given the record as
                                // both of its record arguments and logic 992u.
                                FLAG_VAILD = ((HC02.MI_CK_HOKEN_REC_STATUS_WOLOGIC(phalgo, (int)oya_reigai.GetValue(j), (int)oya_reigai.GetValue(j), 992u) & HO_MUKOU) == 0);
                            }
                            else
                            {
                                FLAG_VAILD = SBLF.MI_SBL_IS_VALID(phalgo, (int)oya_reigai.GetValue(j));
                            }
                            if (!FLAG_VAILD)
                            {
                                continue;
                            }
                        }
                        // Each processed oya_logic record is marked HO_YUKOU | HO_HYOUKA for
                        // oya_logic before its ko_logic records are examined.
                        SBLF.MI_SBL_SET_VALIDATION(phalgo, (int)oya_reigai.GetValue(j), oya_logic, HO_YUKOU | HO_HYOUKA);
                        Array ko_reigai3 = Array.CreateInstance(typeof(int), H1604_TEN);
                        int ko_reigaisu2;
                        // Counts the matches accepted for this oya_logic record only. It restarts
                        // at 0 for every record and goes to SBL_MUKOU_KO_LC_Check_Condition with
                        // each candidate.
                        int reigai_kosu = 0;
                        // Third list: the ko_logic records reachable from this oya_logic record.
                        // It is searched with the caller's period and option plus
                        // R_MUKOU_MUSHI_REC, not with the window chosen above.
                        ko_reigaisu2 = this.SBL_SEARCH_BY_LC((int)oya_reigai.GetValue(j), ko_logic, period_unit, start, start_edge, end, end_edge, option | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref ko_reigai3);
                        // Builds a snapshot list by calling MI_GET_HOKEN_REC with index 0, 1, 2
                        // and so on until it returns 0, keeping that closing 0 as the last entry.
                        // If index 0 already returns 0, the list holds just that 0. The snapshot
                        // goes to SBL_HOKEN_Update_Locations after a validation change and is
                        // rebuilt afterwards.
                        ArrayList hokenrec2 = new ArrayList();
                        hokenrec2.Clear();
                        hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                        for (int n = 1; (int)hokenrec2[n - 1] != 0; n++)
                        {
                            hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, n));
                        }
                        int ko_index = 0;
                        int search_returnCount = 0;
                        // Two-pointer walk that visits the record numbers present in both
                        // ko_reigai and ko_reigai3. Example: with ko_reigai [3, 5, 9] and
                        // ko_reigai3 [5, 7, 9], 3 < 5 advances search_returnCount, 5 = 5 is
                        // checked, 9 > 7 advances ko_index, and 9 = 9 is checked before ko_reigai
                        // runs out. On a match only the pointer into ko_reigai moves, so a
                        // repeated number in ko_reigai would meet the same ko_reigai3 entry again.
                        while (search_returnCount < ko_reigaisu && ko_index < ko_reigaisu2)
                        {
                            // When the numbers differ, the side holding the smaller one advances,
                            // because that value cannot appear further along the other ascending
                            // list.
                            if ((int)ko_reigai.GetValue(search_returnCount) != (int)ko_reigai3.GetValue(ko_index))
                            {
                                if ((int)ko_reigai.GetValue(search_returnCount) < (int)ko_reigai3.GetValue(ko_index))
                                {
                                    search_returnCount++;
                                }
                                else
                                {
                                    ko_index++;
                                }
                            }
                            else
                            {
                                // A common record is acted on only when
                                // SBL_MUKOU_KO_LC_Check_Condition returns true. The check receives
                                // the oya_logic record and the ko_logic record, plus that record's
                                // current mark (0, or 1 if an earlier oya_logic record already
                                // matched it). It also gets the count of matches accepted so far
                                // for this oya_logic record.
                                if (SBL_MUKOU_KO_LC_Check_Condition(phalgo, classification, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, (int)oya_reigai.GetValue(j), (int)ko_reigai.GetValue(search_returnCount), (int)ko_reigai_kohairitsu.GetValue(search_returnCount), reigai_kosu, LowerBound, H1604_TEN, period_unit, start, start_edge, end, end_edge, option))
                                {
                                    int kRec = (int)ko_reigai.GetValue(search_returnCount);
                                    bool FLAG_CHANGE = false;
                                    // Validity is sampled before the mark and again after
                                    // SBL_HOKEN_Update_Locations. The other held record numbers
                                    // are passed on only when the mark actually flipped
                                    // MI_SBL_IS_VALID.
                                    bool FLAG_SV1 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                    // Without bit 64 the matched record is set HO_MUKOU |
                                    // HO_HYOUKA for ko_logic; with it, the record is set HO_YUKOU
                                    // | HO_HYOUKA.
                                    if ((classification & T_C_REIGAI_SYUGAKU_NASIYOURO) == 0)
                                    {
                                        SBLF.MI_SBL_SET_VALIDATION(phalgo, kRec, ko_logic, HO_MUKOU | HO_HYOUKA);
                                    }
                                    else
                                    {
                                        SBLF.MI_SBL_SET_VALIDATION(phalgo, kRec, ko_logic, HO_YUKOU | HO_HYOUKA);
                                    }
                                    // The mark is set even when validity does not change, so the
                                    // final sweep leaves this record alone.
                                    ko_reigai_kohairitsu.SetValue(1, search_returnCount);
                                    // kRec goes by ref with the snapshot taken before the mark.
                                    // The value it holds afterwards is the one tested for validity
                                    // next.
                                    SBL_HOKEN_Update_Locations(ref kRec, hokenrec2);

                                    bool FLAG_SV2 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                    if (FLAG_SV1 != FLAG_SV2)
                                    {
                                        FLAG_CHANGE = true;
                                    }
                                    // rec, oya_reigai, ko_reigai and ko_reigai3 are the record
                                    // numbers this loop still reads, so they are the ones passed
                                    // through. Their counts go by ref too, so the loop bounds
                                    // oya_reigaisu, ko_reigaisu and ko_reigaisu2 are read afresh
                                    // on the next test. The snapshot is then rebuilt so the next
                                    // change starts from the current records.
                                    if (FLAG_CHANGE)
                                    {
                                        SBL_HOKEN_Update_Locations(ref rec, hokenrec2);
                                        SBL_HOKEN_Update_Locations(ref oya_reigai, ref oya_reigaisu, hokenrec2);
                                        SBL_HOKEN_Update_Locations(ref ko_reigai, ref ko_reigaisu, hokenrec2);
                                        SBL_HOKEN_Update_Locations(ref ko_reigai3, ref ko_reigaisu2, hokenrec2);
                                        hokenrec2.Clear();
                                        hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                                        for (int l = 1; (int)hokenrec2[l - 1] != 0; l++)
                                        {
                                            hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, l));
                                        }
                                    }
                                    // Counted only when the condition held, so each later
                                    // candidate for this oya_logic record sees how many were
                                    // accepted before it.
                                    reigai_kosu++;
                                }
                                // search_returnCount moves on after every equal pair, whether or
                                // not the condition held, while ko_index stays where it is.
                                search_returnCount++;
                            }
                        }
                        ko_reigai3 = null;
                    }
                    // The sweep over unmatched ko_logic records runs only when ko_logic is not
                    // 992u. With 992u, records no match touched keep their existing validation.
                    if (ko_logic != 992u)
                    {
                        // Fresh snapshot for the sweep, taken after all matching above is
                        // finished.
                        ArrayList hokenrec = new ArrayList();
                        hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                        for (int k = 1; (int)hokenrec[k - 1] != 0; k++)
                        {
                            hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, k));
                        }
                        // Visits every ko_reigai entry still marked 0, meaning no oya_logic record
                        // produced an accepted match for it.
                        for (int m = 0; m < ko_reigaisu; m++)
                        {
                            if ((int)ko_reigai_kohairitsu.GetValue(m) == 0)
                            {
                                if ((classification & T_C_REIGAI_SYUGAKU_NASIYOURO) == 0)
                                {
                                    int kRec2 = (int)ko_reigai.GetValue(m);
                                    bool CHK_SV1 = SBLF.MI_SBL_IS_VALID(phalgo, kRec2);
                                    // This branch runs only without bit 64. A record that no
                                    // accepted match reached is set HO_YUKOU | HO_HYOUKA, the
                                    // opposite of what a match gives it.
                                    SBLF.MI_SBL_SET_VALIDATION(phalgo, kRec2, ko_logic, HO_YUKOU | HO_HYOUKA);
                                    SBL_HOKEN_Update_Locations(ref kRec2, hokenrec);
                                    bool CHK_SV2 = SBLF.MI_SBL_IS_VALID(phalgo, kRec2);
                                }
                                else
                                {
                                    bool flag_reigaiadd = false;
                                    // Reads reigai_shohou_logic up to its first 0 entry and
                                    // searches each code from the ko_logic record with unit 6,
                                    // zero edges and R_MUKOU_MUSHI_REC. The first result other
                                    // than -1 sets flag_reigaiadd. The one-element arrays built by
                                    // the wrappers hold only 0, so with them the loop stops at
                                    // once and flag_reigaiadd stays false.
                                    foreach (uint logic in reigai_shohou_logic)
                                    {
                                        if (logic == 0u)
                                        {
                                            break;
                                        }
                                        if (SBL_SEARCH_1_BY_LC((int)ko_reigai.GetValue(m), logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
                                        {
                                            flag_reigaiadd = true;
                                            break;
                                        }
                                    }
                                    // HO_MUKOU is applied when classification lacks
                                    // C_S_KUSURI_OVERNAI or no listed code hit; the record is held
                                    // back only when both hold. Example: SBL_YUKOU_KO_LC passes no
                                    // codes, so every unmatched record gets HO_MUKOU. With
                                    // C_S_KUSURI_OVERNAI in classification and a hit from a
                                    // caller's code, the record keeps its state.
                                    if ((classification & C_S_KUSURI_OVERNAI) == 0 || !flag_reigaiadd)
                                    {
                                        int hRec = (int)ko_reigai.GetValue(m);
                                        bool CHK_SV2 = SBLF.MI_SBL_IS_VALID(phalgo, hRec);
                                        SBLF.MI_SBL_SET_VALIDATION(phalgo, (int)ko_reigai.GetValue(m), ko_logic, HO_MUKOU | HO_HYOUKA);
                                        bool CHK_SV3 = SBLF.MI_SBL_IS_VALID(phalgo, hRec);
                                    }
                                }
                                // Here the held record numbers and the snapshot are refreshed
                                // after every entry still marked 0, whether or not validity
                                // changed. ko_reigaisu is passed by ref, so the loop bound may
                                // change between iterations.
                                SBL_HOKEN_Update_Locations(ref rec, hokenrec);
                                SBL_HOKEN_Update_Locations(ref oya_reigai, ref oya_reigaisu, hokenrec);
                                SBL_HOKEN_Update_Locations(ref ko_reigai, ref ko_reigaisu, hokenrec);
                                hokenrec.Clear();
                                hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                                for (int l2 = 1; (int)hokenrec[l2 - 1] != 0; l2++)
                                {
                                    hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, l2));
                                }
                            }
                        }
                    }
                }
                oya_reigai = null;
                ko_reigai = null;
            }
        }

        /// <summary>
        /// Performs the same pass as SBL_MUKOU_KO_LC_Core, but with LogicPair arguments. LogicNum
        /// drives every search, check and validation write, while ko_logic.ActionLC alone decides
        /// whether the unmatched-record sweep runs. In the sweep, the held record numbers are
        /// refreshed only when an entry's validity changed.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_LOGIC4B_Core(int classification, int rec, LogicPair oya_logic, LogicPair ko_logic, uint[] reigai_logic, uint[] shohou_logic, uint[] reigai_shohou_logic, uint[] id1, uint[] id3, int period_unit, int start, int start_edge, int end, int end_edge, int option, int LowerBound)
        {
            int phalgo = this.PHALGO_STRUCT();
            int T_C_REIGAI_SYUGAKU_NASIYOURO = 64;
            if (this.HO_FLAG())
            {
                Array ko_reigai = Array.CreateInstance(typeof(int), H1604_TEN);
                Array oya_reigai = Array.CreateInstance(typeof(int), H1604_TEN);
                if (SBLF.MI_SBL_GET_RONRI_KEKKA(phalgo, rec, oya_logic.LogicNum) != -1)
                {
                    SBLF.MI_SBL_SET_VALIDATION(phalgo, rec, oya_logic.LogicNum, HO_YUKOU | HO_HYOUKA);
                }
                int ko_reigaisu;
                int oya_reigaisu;
                int search_period_unit = 0;
                int search_start = 0;
                int search_start_edge = 16;
                int search_end = 0;
                int search_end_edge = C_S_KUSURI_OVERNAI;
                int option2 = option;
                // Uses the same exact-match list as SBL_MUKOU_KO_LC_Core: only these period
                // combinations replace the default window for the two searches from rec.
                if ((period_unit == 3 && start == 0 && start_edge == 112 && end == 0 && end_edge == 128) || (period_unit == 4 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 5 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 6 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 7 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 8 && start == 0 && start_edge == 0 && end == 0 && end_edge == 0) || (period_unit == 2 && start == 0 && start_edge == 80 && end == 0 && end_edge == 96))
                {
                    search_period_unit = period_unit;
                    search_start = start;
                    search_start_edge = start_edge;
                    search_end = end;
                    search_end_edge = end_edge;
                    option2 = option;
                }
                ko_reigaisu = this.SBL_SEARCH_BY_LC(rec, ko_logic.LogicNum, search_period_unit, search_start, search_start_edge, search_end, search_end_edge, option2 | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref ko_reigai);
                Array ko_reigai_kohairitsu = Array.CreateInstance(typeof(int), ko_reigaisu);
                for (int i = 0; i < ko_reigaisu; i++)
                {
                    ko_reigai_kohairitsu.SetValue(0, i);
                }
                if (ko_reigaisu != 0)
                {
                    oya_reigaisu = this.SBL_SEARCH_BY_LC(rec, oya_logic.LogicNum, search_period_unit, search_start, search_start_edge, search_end, search_end_edge, option2 | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref oya_reigai);
                    bool FLAG_WOLOGIC = false;
                    if ((option & R_MUKOUWL992_MUSHI_REC) != 0)
                    {
                        FLAG_WOLOGIC = true;
                    }
                    bool FLAG_REC = false;
                    if ((option & R_MUKOU_MUSHI_REC) != 0)
                    {
                        FLAG_REC = true;
                    }
                    for (int j = 0; j < oya_reigaisu; j++)
                    {
                        bool FLAG_VAILD;
                        if (!FLAG_REC)
                        {
                            if (FLAG_WOLOGIC)
                            {
                                FLAG_VAILD = ((HC02.MI_CK_HOKEN_REC_STATUS_WOLOGIC(phalgo, (int)oya_reigai.GetValue(j), (int)oya_reigai.GetValue(j), 992u) & HO_MUKOU) == 0);
                            }
                            else
                            {
                                FLAG_VAILD = SBLF.MI_SBL_IS_VALID(phalgo, (int)oya_reigai.GetValue(j));
                            }
                            if (!FLAG_VAILD)
                            {
                                continue;
                            }
                        }
                        SBLF.MI_SBL_SET_VALIDATION(phalgo, (int)oya_reigai.GetValue(j), oya_logic.LogicNum, HO_YUKOU | HO_HYOUKA);
                        Array ko_reigai3 = Array.CreateInstance(typeof(int), H1604_TEN);
                        int ko_reigaisu2;
                        int reigai_kosu = 0;
                        // As in the other core, the per-oya search uses the caller's unmodified
                        // period, here with ko_logic.LogicNum.
                        ko_reigaisu2 = this.SBL_SEARCH_BY_LC((int)oya_reigai.GetValue(j), ko_logic.LogicNum, period_unit, start, start_edge, end, end_edge, option | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref ko_reigai3);
                        ArrayList hokenrec2 = new ArrayList();
                        hokenrec2.Clear();
                        hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                        for (int n = 1; (int)hokenrec2[n - 1] != 0; n++)
                        {
                            hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, n));
                        }
                        int ko_index = 0;
                        int search_returnCount = 0;
                        // Same intersection walk as in SBL_MUKOU_KO_LC_Core. Both lists must be
                        // ascending for their common numbers to be found.
                        while (search_returnCount < ko_reigaisu && ko_index < ko_reigaisu2)
                        {
                            if ((int)ko_reigai.GetValue(search_returnCount) != (int)ko_reigai3.GetValue(ko_index))
                            {
                                if ((int)ko_reigai.GetValue(search_returnCount) < (int)ko_reigai3.GetValue(ko_index))
                                {
                                    search_returnCount++;
                                }
                                else
                                {
                                    ko_index++;
                                }
                            }
                            else
                            {
                                if (SBL_MUKOU_KO_LC_Check_Condition(phalgo, classification, rec, oya_logic.LogicNum, ko_logic.LogicNum, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, (int)oya_reigai.GetValue(j), (int)ko_reigai.GetValue(search_returnCount), (int)ko_reigai_kohairitsu.GetValue(search_returnCount), reigai_kosu, LowerBound, H1604_TEN, period_unit, start, start_edge, end, end_edge, option))
                                {
                                    int kRec = (int)ko_reigai.GetValue(search_returnCount);
                                    bool FLAG_CHANGE = false;
                                    bool FLAG_SV1 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                    if ((classification & T_C_REIGAI_SYUGAKU_NASIYOURO) == 0)
                                    {
                                        SBLF.MI_SBL_SET_VALIDATION(phalgo, kRec, ko_logic.LogicNum, HO_MUKOU | HO_HYOUKA);
                                    }
                                    else
                                    {
                                        SBLF.MI_SBL_SET_VALIDATION(phalgo, kRec, ko_logic.LogicNum, HO_YUKOU | HO_HYOUKA);
                                    }
                                    ko_reigai_kohairitsu.SetValue(1, search_returnCount);
                                    SBL_HOKEN_Update_Locations(ref kRec, hokenrec2);

                                    bool FLAG_SV2 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                    if (FLAG_SV1 != FLAG_SV2)
                                    {
                                        FLAG_CHANGE = true;
                                    }
                                    if (FLAG_CHANGE)
                                    {
                                        SBL_HOKEN_Update_Locations(ref rec, hokenrec2);
                                        SBL_HOKEN_Update_Locations(ref oya_reigai, ref oya_reigaisu, hokenrec2);
                                        SBL_HOKEN_Update_Locations(ref ko_reigai, ref ko_reigaisu, hokenrec2);
                                        SBL_HOKEN_Update_Locations(ref ko_reigai3, ref ko_reigaisu2, hokenrec2);
                                        hokenrec2.Clear();
                                        hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                                        for (int l = 1; (int)hokenrec2[l - 1] != 0; l++)
                                        {
                                            hokenrec2.Add(HC07.MI_GET_HOKEN_REC(phalgo, l));
                                        }
                                    }
                                    reigai_kosu++;
                                }
                                search_returnCount++;
                            }
                        }
                        ko_reigai3 = null;
                    }
                    // The sweep is gated on ActionLC, not LogicNum. A pair whose LogicNum is 992u
                    // is still swept when its ActionLC differs, and one whose ActionLC is 992u is
                    // not.
                    if (ko_logic.ActionLC != 992u)
                    {
                        ArrayList hokenrec = new ArrayList();
                        hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                        for (int k = 1; (int)hokenrec[k - 1] != 0; k++)
                        {
                            hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, k));
                        }
                        for (int m = 0; m < ko_reigaisu; m++)
                        {
                            if ((int)ko_reigai_kohairitsu.GetValue(m) == 0)
                            {
                                // Records whether either branch changed MI_SBL_IS_VALID for this
                                // record. An entry that gets no new mark, or keeps its validity,
                                // leaves it false.
                                bool CHK_SVDiffer = false;
                                if ((classification & T_C_REIGAI_SYUGAKU_NASIYOURO) == 0)
                                {
                                    int kRec = (int)ko_reigai.GetValue(m);
                                    bool CHK_SV1 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                    SBLF.MI_SBL_SET_VALIDATION(phalgo, kRec, ko_logic.LogicNum, HO_YUKOU | HO_HYOUKA);
                                    SBL_HOKEN_Update_Locations(ref kRec, hokenrec);
                                    bool CHK_SV2 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                    if (CHK_SV1 != CHK_SV2)
                                    {
                                        CHK_SVDiffer = true;
                                    }
                                }
                                else
                                {
                                    bool flag_reigaiadd = false;
                                    foreach (uint logic in reigai_shohou_logic)
                                    {
                                        if (logic == 0u)
                                        {
                                            break;
                                        }
                                        if (SBL_SEARCH_1_BY_LC((int)ko_reigai.GetValue(m), logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
                                        {
                                            flag_reigaiadd = true;
                                            break;
                                        }
                                    }
                                    if ((classification & C_S_KUSURI_OVERNAI) == 0 || !flag_reigaiadd)
                                    {
                                        int kRec = (int)ko_reigai.GetValue(m);
                                        bool CHK_SV1 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                        SBLF.MI_SBL_SET_VALIDATION(phalgo, (int)ko_reigai.GetValue(m), ko_logic.LogicNum, HO_MUKOU | HO_HYOUKA);
                                        bool CHK_SV2 = SBLF.MI_SBL_IS_VALID(phalgo, kRec);
                                        if (CHK_SV1 != CHK_SV2)
                                        {
                                            CHK_SVDiffer = true;
                                        }

                                    }
                                }
                                // Only a validity change triggers the location update and the
                                // snapshot rebuild. ko_reigai3 is no longer held here, so rec,
                                // oya_reigai and ko_reigai are the only record numbers passed.
                                if (CHK_SVDiffer)
                                {
                                    SBL_HOKEN_Update_Locations(ref rec, hokenrec);
                                    SBL_HOKEN_Update_Locations(ref oya_reigai, ref oya_reigaisu, hokenrec);
                                    SBL_HOKEN_Update_Locations(ref ko_reigai, ref ko_reigaisu, hokenrec);
                                    hokenrec.Clear();
                                    hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, 0));
                                    for (int l2 = 1; (int)hokenrec[l2 - 1] != 0; l2++)
                                    {
                                        hokenrec.Add(HC07.MI_GET_HOKEN_REC(phalgo, l2));
                                    }
                                }
                            }
                        }
                    }
                }
                oya_reigai = null;
                ko_reigai = null;
            }
        }

        /// <summary>
        /// LogicPair entry with classification 0, so matched ko records get HO_MUKOU and unmatched
        /// ones HO_YUKOU unless ActionLC is 992u. Every array argument is a one-element array, and
        /// LowerBound is 0. The local copies carry the caller's values unchanged.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_LOGIC4B(int rec, LogicPair oya_logic, LogicPair ko_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 0;
            int rec2 = rec;
            LogicPair oya_logic2 = oya_logic;
            LogicPair ko_logic2 = ko_logic;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id = new uint[1];
            uint[] id2 = new uint[1];
            int period_unit2 = period_unit;
            int start2 = start;
            int start_edge2 = start_edge;
            int end2 = end;
            int end_edge2 = end_edge;
            int option2 = option;
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_LOGIC4B_Core(classification, rec2, oya_logic2, ko_logic2, reigai_logic, shohou_logic, reigai_shohou_logic, id, id2, period_unit2, start2, start_edge2, end2, end_edge2, option2, LowerBound);
        }

        /// <summary>
        /// Entry for uint logic codes with classification 0: matched ko records get HO_MUKOU |
        /// HO_HYOUKA, and unmatched ones HO_YUKOU | HO_HYOUKA unless ko_logic is 992u. Every array
        /// argument is a one-element array, and LowerBound is 0.
        /// </summary>
        protected void SBL_MUKOU_KO_LC(int rec, uint oya_logic, uint ko_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 0;
            int rec2 = rec;
            uint oya_logic2 = oya_logic;
            uint ko_logic2 = ko_logic;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id = new uint[1];
            uint[] id2 = new uint[1];
            int period_unit2 = period_unit;
            int start2 = start;
            int start_edge2 = start_edge;
            int end2 = end;
            int end_edge2 = end_edge;
            int option2 = option;
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification, rec2, oya_logic2, ko_logic2, reigai_logic, shohou_logic, reigai_shohou_logic, id, id2, period_unit2, start2, start_edge2, end2, end_edge2, option2, LowerBound);
        }

        /// <summary>
        /// Differs from SBL_MUKOU_KO_LC only by classification 1. The Core itself tests
        /// classification only against 64 and C_S_KUSURI_OVERNAI, so any further effect of this
        /// value comes through SBL_MUKOU_KO_LC_Check_Condition, which receives it.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_WITH_BUI(int rec, uint oya_logic, uint ko_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 1;
            int rec2 = rec;
            uint oya_logic2 = oya_logic;
            uint ko_logic2 = ko_logic;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id = new uint[1];
            uint[] id2 = new uint[1];
            int period_unit2 = period_unit;
            int start2 = start;
            int start_edge2 = start_edge;
            int end2 = end;
            int end_edge2 = end_edge;
            int option2 = option;
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification, rec2, oya_logic2, ko_logic2, reigai_logic, shohou_logic, reigai_shohou_logic, id, id2, period_unit2, start2, start_edge2, end2, end_edge2, option2, LowerBound);
        }

        /// <summary>
        /// Like SBL_MUKOU_KO_LC, but it forwards the caller's LowerBound. The Core only hands that
        /// value to SBL_MUKOU_KO_LC_Check_Condition.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_ICHIBU(int rec, uint oya_logic, uint ko_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int LowerBound)
        {
            int classification = 0;
            int rec2 = rec;
            uint oya_logic2 = oya_logic;
            uint ko_logic2 = ko_logic;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id = new uint[1];
            uint[] id2 = new uint[1];
            int period_unit2 = period_unit;
            int start2 = start;
            int start_edge2 = start_edge;
            int end2 = end;
            int end_edge2 = end_edge;
            int option2 = option;
            int LowerBound2 = LowerBound;
            this.SBL_MUKOU_KO_LC_Core(classification, rec2, oya_logic2, ko_logic2, reigai_logic, shohou_logic, reigai_shohou_logic, id, id2, period_unit2, start2, start_edge2, end2, end_edge2, option2, LowerBound2);
        }

        /// <summary>
        /// Runs the Core with classification 2 and the caller's reigai_logic, but only if a search
        /// from rec for ko_logic (unit 6, zero edges, R_MUKOU_MUSHI_REC) returns something other
        /// than -1. Otherwise nothing is marked, not even rec for oya_logic.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_REIGAI(int rec, uint oya_logic, uint ko_logic, uint[] reigai_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 2;
            if (this.SBL_SEARCH_1_BY_LC(rec, ko_logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
            {
                uint[] shohou_logic = new uint[1];
                uint[] reigai_shohou_logic = new uint[1];
                uint[] id1 = new uint[1];
                uint[] id3 = new uint[1];
                int LowerBound = 0;
                this.SBL_MUKOU_KO_LC_Core(classification, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
            }
        }

        /// <summary>
        /// Uses classification 4 with the caller's id1; the other arrays are one-element and
        /// LowerBound is 0. Unlike the REIGAI variants, there is no ko_logic search before the Core
        /// runs.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_ID1(int rec, uint oya_logic, uint ko_logic, uint[] id1, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 4;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id3 = new uint[1];
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
        }

        /// <summary>
        /// Uses classification 8 with the caller's id3; every other array is one-element and
        /// LowerBound is 0.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_ID3(int rec, uint oya_logic, uint ko_logic, uint[] id3, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 8;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id1 = new uint[1];
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
        }

        /// <summary>
        /// Uses classification 16 with the caller's shohou_logic; every other array is one-element
        /// and LowerBound is 0.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_SHOHOU(int rec, uint oya_logic, uint ko_logic, uint[] shohou_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 16;
            uint[] reigai_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id1 = new uint[1];
            uint[] id3 = new uint[1];
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
        }

        /// <summary>
        /// 4 + 16 gives classification 20, carrying both the id1 and shohou_logic settings. Because
        /// the two values share no bits, the sum equals a bitwise OR.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_SHOHOU_ID1(int rec, uint oya_logic, uint ko_logic, uint[] shohou_logic, uint[] id1, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 4;
            int classification2 = 16;
            uint[] reigai_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id3 = new uint[1];
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification + classification2, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
        }

        /// <summary>
        /// 8 + 16 gives classification 24, carrying the id3 and shohou_logic settings together.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_SHOHOU_ID3(int rec, uint oya_logic, uint ko_logic, uint[] shohou_logic, uint[] id3, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 8;
            int classification2 = 16;
            uint[] reigai_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id1 = new uint[1];
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification + classification2, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
        }

        /// <summary>
        /// 2 + 4 gives classification 6 with the caller's reigai_logic and id1. It runs behind the
        /// same ko_logic search on rec as SBL_MUKOU_KO_LC_REIGAI, so without a hit nothing is
        /// marked.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_ID1_REIGAI(int rec, uint oya_logic, uint ko_logic, uint[] reigai_logic, uint[] id1, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 2;
            int classification2 = 4;
            if (this.SBL_SEARCH_1_BY_LC(rec, ko_logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
            {
                uint[] shohou_logic = new uint[1];
                uint[] reigai_shohou_logic = new uint[1];
                uint[] id3 = new uint[1];
                int LowerBound = 0;
                this.SBL_MUKOU_KO_LC_Core(classification + classification2, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
            }
        }

        /// <summary>
        /// Passes 6 + C_S_KUSURI_OVERNAI and the caller's reigai_shohou_logic, behind the same
        /// ko_logic search on rec as SBL_MUKOU_KO_LC_REIGAI. The Core itself reads
        /// reigai_shohou_logic only in the sweep branch taken when classification has bit 64.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_ID1_REI_REIS(int rec, uint oya_logic, uint ko_logic, uint[] reigai_logic, uint[] reigai_shohou_logic, uint[] id1, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 2;
            int classification2 = 4;
            if (this.SBL_SEARCH_1_BY_LC(rec, ko_logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
            {
                uint[] shohou_logic = new uint[1];
                uint[] id3 = new uint[1];
                int LowerBound = 0;
                this.SBL_MUKOU_KO_LC_Core(classification + classification2 + C_S_KUSURI_OVERNAI, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
            }
        }

        /// <summary>
        /// Classification 64 reverses SBL_MUKOU_KO_LC. Matched ko records become HO_YUKOU |
        /// HO_HYOUKA, and unmatched ones HO_MUKOU | HO_HYOUKA unless ko_logic is 992u.
        /// reigai_shohou_logic holds only 0, so no unmatched record is spared.
        /// </summary>
        protected void SBL_YUKOU_KO_LC(int rec, uint oya_logic, uint ko_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 64;
            int rec2 = rec;
            uint oya_logic2 = oya_logic;
            uint ko_logic2 = ko_logic;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] reigai_shohou_logic = new uint[1];
            uint[] id = new uint[1];
            uint[] id2 = new uint[1];
            int period_unit2 = period_unit;
            int start2 = start;
            int start_edge2 = start_edge;
            int end2 = end;
            int end_edge2 = end_edge;
            int option2 = option;
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification, rec2, oya_logic2, ko_logic2, reigai_logic, shohou_logic, reigai_shohou_logic, id, id2, period_unit2, start2, start_edge2, end2, end_edge2, option2, LowerBound);
        }

        /// <summary>
        /// Passes 64 + C_S_KUSURI_OVERNAI with the caller's reigai_shohou_logic. Unlike
        /// SBL_YUKOU_KO_LC, the sweep can then hold back HO_MUKOU for unmatched records that one of
        /// those codes reaches.
        /// </summary>
        protected void SBL_YUKOU_KO_LC_REIS(int rec, uint oya_logic, uint ko_logic, uint[] reigai_shohou_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int classification = 64;
            uint[] reigai_logic = new uint[1];
            uint[] shohou_logic = new uint[1];
            uint[] id1 = new uint[1];
            uint[] id3 = new uint[1];
            int LowerBound = 0;
            this.SBL_MUKOU_KO_LC_Core(classification + C_S_KUSURI_OVERNAI, rec, oya_logic, ko_logic, reigai_logic, shohou_logic, reigai_shohou_logic, id1, id3, period_unit, start, start_edge, end, end_edge, option, LowerBound);
        }

    }
}
