/*
 * Part of the HokenDefined base class that judges and adjusts fee records. Two routines take a
 * search for candidate records, drop candidates that fail checks, and sort the rest. They then
 * walk the sorted list and mark each record valid or invalid against a count threshold. Most other
 * methods are thin wrappers: they read the current context (PHALGO_STRUCT, REC, LOGIC,
 * RET_HO_FLAG, HOKEN_LOC) and pass a copy of REC() by ref to an HC04/HC05/HC07 call. They store
 * the possibly moved position with SET_ALGO_REC, and copy REC() into the caller's rec only when
 * HO_FLAG() is true. The file also has a reduction routine with two rounding modes and a flag
 * test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 保険関係のアルゴリズムを実装するために、いくつかのメソッドを用意する。
	/// </summary>
	abstract public partial class HokenDefined
    {
        /// <summary>
        /// count packs a threshold together with HALGO_* flag bits. The method searches candidates
        /// through the logic array and rejects those failing the checks. It sorts survivors with
        /// SBL_YUKOU_HI_TEN_COMPARE and walks them counting groups in n. Entries seen while n &lt;
        /// count get HO_YUKOU and later ones HO_MUKOU, each with HO_HYOUKA and HO_PRITY_8.
        /// code_logic may be null, which turns off the previous-entry skip below.
        /// </summary>
        protected void SBL_YUKOU_HI_TEN_LC_ARRAY(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint[] logic, uint[] code_logic, int count)
        {

            // When RET_HO_FLAG() is 0 nothing is searched and no validation result is written for
            // any record.
            if (RET_HO_FLAG() == 0)
            {
                return;
            }

            
            CHokenPtr h = new CHokenPtr();
            int l = 0;
            // k receives record indexes from the search. Rejected entries are later overwritten
            // with -1 before compaction.
            Array k = Array.CreateInstance(typeof(int), H1604_TEN);
            int n = 0;

            // Each flag is read and then cleared from count, so after all the maskings count holds
            // only the remaining bits, which are compared with n at the end.
            int no_hoken_check = (count & HALGO_NO_HOKEN_CHECK);
            count = count & ~HALGO_NO_HOKEN_CHECK;
            if (no_hoken_check == 0)
            {
                // A non-zero CheckHokenChigai(rec) makes the search itself require a matching
                // insurance three-digit code through R_SAME_HOKEN3. The per-candidate check below
                // covers the opposite case.
                if (CheckHokenChigai(rec) != 0)
                {//指定レコードが国保じゃないなら、保険三桁も一致する必要がある
                    option |= R_SAME_HOKEN3;
                }
            }

            int check_no_id = (count & HALGO_NO_ID_CHECK);
            count = count & ~HALGO_NO_ID_CHECK;
            int by_id_sum = (count & HALGO_BY_ID_SUM);
            count = count & ~HALGO_BY_ID_SUM;

            // Buffer a holds the base record's BUI codes and buffer b the current candidate's. At
            // most MAX_BUI_BUF - 1 slots are written, so the last slot keeps its initial 0.
            Array idi3_buf_a = Array.CreateInstance(typeof(int), MAX_BUI_BUF);
            Array idi3_buf_b = Array.CreateInstance(typeof(int), MAX_BUI_BUF);
            int check_bui = (count & HALGO_BUI_CHECK);
            count = count & ~HALGO_BUI_CHECK;


            int count_logic = (count & HALGO_COUNT_LOGIC);
            count = count & ~HALGO_COUNT_LOGIC;


            if (check_bui != 0)
            {
                //基準レコードの算定部位を得ておく

                int key = h[rec].id_4;
                int i, ii = 0;
                // The scan moves forward from rec while id_4 equals rec's id_4 and stops at the
                // first record with a different id_4. From rows whose id_9 is ID_BUI it collects
                // id_6.
                for (i = rec; h[i].id_4 == key; i++)
                {
                    if (h[i].id_9 == ID_BUI && (ii < MAX_BUI_BUF - 1))
                    {
                        idi3_buf_a.SetValue(h[i].id_6, ii);
                        ++ii;
                    }
                }
            }


            // GetThisLogic picks the logic number that applies to the given record out of the
            // logic array.
            uint thisLogic = GetThisLogic(rec, logic);

            // With by_id_sum, rec gets HO_PRITY_8 and COV_PRITY(7) added only when its stored
            // result lacks HO_PRITY_8, and the search still runs. Without it, a rec whose id_14 is
            // 0 always gets those marks and the method ends before any search.
            if (by_id_sum != 0)
            {
                int priMa = HC04.MI_GETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, thisLogic);
                if ((priMa & HO_PRITY_8) == 0)
                {
                    SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), rec, thisLogic, priMa | HO_PRITY_8 | COV_PRITY(7));
                }
            }
            else if (h[rec].id_14 == 0)
            {
                int ma = HC04.MI_GETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, thisLogic);
                SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), rec, thisLogic, ma | HO_PRITY_8 | COV_PRITY(7));
                return;
            }


            l = SBL_SEARCH_BY_LC_ARRAY(
                rec, logic, period_unit, start, start_edge, end, end_edge, option, 0, 0, 0, 0, ref k);

            // count_i starts at the search count and drops by one for every rejected entry. After
            // compaction it becomes the new length l.
            int count_i = l;


            for (int i = 0; i < l; ++i)
            {
                bool invalid = false;
                // Any one failing check marks the candidate invalid: zero id_sum under by_id_sum,
                // zero id_14, a HO_MUKOU status, an insurance code mismatch, an id_ko mismatch, or
                // different BUI codes.
                int rec_candidate = (int)k.GetValue(i);

                //id_sumが０のレコードは対象外
                if ((by_id_sum != 0) && h[rec_candidate].id_sum == 0)
                {
                    invalid = true;
                }

                if (h[rec_candidate].id_14 == 0)
                {
                    invalid = true;
                }


                //対象のHokenがMUKOU?
                thisLogic = GetThisLogic(rec_candidate, logic);
                // The status is taken between rec and the candidate using the candidate's own
                // logic number.
                if ((HC02.MI_CK_HOKEN_REC_STATUS_WOLOGIC(PHALGO_STRUCT(), rec, rec_candidate, thisLogic) & HO_MUKOU) != 0)
                {
                    invalid = true;
                }


                if (no_hoken_check == 0)
                {
                    // This applies only when rec's CheckHokenChigai is 0 and the candidate's is
                    // non-zero; then IsSameHoken3 must hold.
                    if (CheckHokenChigai(rec) == 0 &&
                        CheckHokenChigai(rec_candidate) != 0 &&
                        !IsSameHoken3(h, rec, rec_candidate))
                    {
                        invalid = true;
                    }
                }



                //id_koが一致しない場合は対象外
                if (CheckHokenChigai(rec_candidate) == 1)
                {
                    // Here id_ko is compared only when the candidate's CheckHokenChigai returns
                    // exactly 1. SBL_YUKOU_HI_TEN_LC_CORE_4B tests rec instead.
                    byte ka = h[rec].id_ko;
                    byte kb = h[rec_candidate].id_ko;
                    if (ka != kb)
                    {
                        invalid = true;
                    }
                }

                //算定部位の確認
                if (check_bui != 0)
                {

                    //本処理前に算定部位の初期化を行う
                    for (int cle = 0; (int)idi3_buf_b.GetValue(cle) != 0; ++cle)
                    {
                        // This clears the codes left by the previous candidate, stopping at the
                        // first zero slot, so buffer b starts empty for each candidate.
                        idi3_buf_b.SetValue(0, cle);
                    }

                    //算定部位の確認
                    int key = h[rec_candidate].id_4;
                    int ii = 0;
                    for (int x = rec_candidate; h[x].id_4 == key; x++)
                    {
                        if (h[x].id_9 == ID_BUI && (ii < MAX_BUI_BUF - 1))
                        {
                            // Same forward scan as for the base record, bounded by id_4 and by
                            // MAX_BUI_BUF - 1 entries.
                            idi3_buf_b.SetValue(h[x].id_6, ii);
                            ++ii;
                        }
                    }

                    if (!SBL_IsSameBui(idi3_buf_a, idi3_buf_b))
                    {
                        invalid = true;
                    }
                }


                

                if (invalid == true)
                {
                    // -1 is the rejection marker that the compaction loop below looks for.
                    k.SetValue(-1, i);
                    --count_i;
                }
            }

            //空いた配列値（領域):-1を詰める
            for (int i = 0; i < l; i++)
            {
                // Each -1 slot takes the last non -1 entry after it, so the first count_i slots
                // end up holding the survivors in changed order. Example: [5,-1,7,-1,9] with l = 5
                // becomes [5,9,7,-1,-1], and count_i is 3.
                if ((int)k.GetValue(i) == -1)
                {
                    for (int x = l - 1; x > i; x--)
                    {
                        if ((int)k.GetValue(x) != -1)
                        {
                            k.SetValue(k.GetValue(x), i);
                            k.SetValue(-1, x);
                            break;
                        }
                    }
                }
            }




            //ここで点数順に並び替える
            //今回は単純な選択ソートですな
            l = count_i;//現レコードサーチ件数更新

            // Selection sort over the first l entries. index moves to j whenever
            // SBL_YUKOU_HI_TEN_COMPARE returns true for j against index, so that comparison alone
            // fixes the order. check_no_id and by_id_sum are passed combined as one flag.
            for (int i = 0; i < (int)l - 1; ++i)
            {
                int index = i;
                for (int j = i + 1; j < (int)l; ++j)
                {
                    if (SBL_YUKOU_HI_TEN_COMPARE(ref k, (int)(check_no_id | by_id_sum), (int)j, (int)index))
                        index = j;
                }
                int temp = (int)k.GetValue(index);
                k.SetValue((int)k.GetValue(i), index);
                k.SetValue(temp, i);
            }

            
            //
            //	結果配列にしたがって加算処理する
            //
            n = 0;

            //カウント済みの親ロジック
            List<uint> oyaLogicKinsakuList = new List<uint>();
            


            // n counts group changes before the current entry, so the first entry is judged with n
            // = 0. Example with count 2 and groups A,A,B,C: n runs 0,0,1,2, which marks three
            // entries valid and the last invalid.
            for (int i = 0; i < l; ++i)
            {
                ArrayList locs = new ArrayList();

                // locs collects HC07.MI_GET_HOKEN_REC values from index 0 until one returns 0, and
                // that 0 is kept as the last element. The list is rebuilt on every pass because
                // the location updates below can change those values.
                locs.Add(HC07.MI_GET_HOKEN_REC(PHALGO_STRUCT(), 0));
                for (int j = 1; (int)locs[j - 1] != 0; j++)
                {
                    locs.Add(HC07.MI_GET_HOKEN_REC(PHALGO_STRUCT(), (int)j));
                }

                bool counted = false;


                if (i > 0)
                {
                    // b forces a new group for every entry when check_no_id is set, unless the
                    // code_logic test below clears it.
                    bool b = (check_no_id != 0);

                    if (code_logic != null)
                    {
                        // If the previous entry matches code_logic, the current entry neither
                        // forces a group change nor increments n, even when its fields differ.
                        int res = this.SBL_SEARCH_1_BY_LC_ARRAY((int)k.GetValue(i - 1), code_logic, 8, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                        if (res != -1)
                        {
                            b = false;
                            counted = true;//カウントもしない
                        }
                    }

                    // A new group starts when id_3 or id_3_5 differ while both id_9 are 0, when
                    // id_9 or id_6 differ, or when b is set.
                    if (((h[(int)k.GetValue(i)].id_3 != h[(int)k.GetValue(i - 1)].id_3) && h[(int)k.GetValue(i)].id_9 == 0 && h[(int)k.GetValue(i - 1)].id_9 == 0) ||
                        ((h[(int)k.GetValue(i)].id_3_5 != h[(int)k.GetValue(i - 1)].id_3_5) && h[(int)k.GetValue(i)].id_9 == 0 && h[(int)k.GetValue(i - 1)].id_9 == 0) ||
                        ((h[(int)k.GetValue(i)].id_9 != h[(int)k.GetValue(i - 1)].id_9) ||
                        (h[(int)k.GetValue(i)].id_6 != h[(int)k.GetValue(i - 1)].id_6))
                        || b)
                    {	//一つ前のレコードと、今回のレコードでID3が違う場合。
                        // With count_logic, n grows only the first time a given parent logic is
                        // seen. The first entry's logic is registered in the else branch, so a
                        // later entry sharing it adds nothing.
                        if (!counted && count_logic != 0)
                        {
                            uint oyaLogic = GetThisLogic((int)k.GetValue(i), logic);
                            if (!oyaLogicKinsakuList.Contains(oyaLogic))
                            {
                                ++n;
                                oyaLogicKinsakuList.Add(oyaLogic);
                            }
                        }
                        else if (!counted)
                        {
                            ++n;
                        }
                    }
                }
                else
                {
                    //最初のレコードの親ロジックを登録する
                    oyaLogicKinsakuList.Add(GetThisLogic((int)k.GetValue(i), logic));
                }

                //閾値に達してるかどうか
                thisLogic = GetThisLogic((int)k.GetValue(i), logic);
                // The entry is valid while fewer than count group changes have been seen. With
                // count 0 every entry, the first included, becomes HO_MUKOU.
                SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), (int)k.GetValue(i), thisLogic, n < count ? (HO_YUKOU | HO_HYOUKA | HO_PRITY_8) : (HO_MUKOU | HO_HYOUKA | HO_PRITY_8));


                //点数合計（適用）時の他レコードの計算開始箇所ポインタを更新
                SBL_HOKEN_Update_Locations(
                    ref rec, locs);

                // l is passed by ref, so the update can change the loop bound and the contents of
                // k while the walk is still running.
                SBL_HOKEN_Update_Locations(ref k, ref l, locs);
            }

            k = null;

        }






        /// <summary>
        /// Variant for a single LogicPair, using logic.LogicNum throughout and the plain
        /// SBL_SEARCH_BY_LC search. It has no code_logic skip and no count_logic handling, so with
        /// check_no_id every entry after the first increments n.
        /// </summary>
        protected void SBL_YUKOU_HI_TEN_LC_CORE_4B(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, LogicPair logic, int count)
        {

            if (RET_HO_FLAG() == 0)
            {
                return;
            }


            CHokenPtr h = new CHokenPtr();
            int l = 0;
            Array k = Array.CreateInstance(typeof(int), H1604_TEN);
            int n = 0;

            // Flags are masked out of count exactly as in the array variant, leaving only the
            // threshold bits.
            int no_hoken_check = (count & HALGO_NO_HOKEN_CHECK);
            count = count & ~HALGO_NO_HOKEN_CHECK;
            if (no_hoken_check == 0)
            {
                if (CheckHokenChigai(rec) != 0)
                {//指定レコードが国保じゃないなら、保険三桁も一致する必要がある
                    option |= R_SAME_HOKEN3;
                }
            }

            int check_no_id = (count & HALGO_NO_ID_CHECK);
            count = count & ~HALGO_NO_ID_CHECK;
            int by_id_sum = (count & HALGO_BY_ID_SUM);
            count = count & ~HALGO_BY_ID_SUM;

            Array idi3_buf_a = Array.CreateInstance(typeof(int), MAX_BUI_BUF);
            Array idi3_buf_b = Array.CreateInstance(typeof(int), MAX_BUI_BUF);
            int check_bui = (count & HALGO_BUI_CHECK);
            count = count & ~HALGO_BUI_CHECK;

            if (check_bui != 0)
            {
                //基準レコードの算定部位を得ておく
                int key = h[rec].id_4;
                int i, ii = 0;
                // Collects the base record's BUI codes over the run of records sharing its id_4,
                // as in the array variant.
                for (i = rec; h[i].id_4 == key; i++)
                {
                    if (h[i].id_9 == ID_BUI && (ii < MAX_BUI_BUF - 1))
                    {
                        idi3_buf_a.SetValue(h[i].id_6, ii);
                        ++ii;
                    }
                }
            }

            // Same early handling as the array variant: mark rec and continue under by_id_sum,
            // otherwise mark and return when id_14 is 0.
            if (by_id_sum != 0)
            {
                int priMa = HC04.MI_GETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, logic.LogicNum);
                if ((priMa & HO_PRITY_8) == 0)
                {
                    SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), rec, logic.LogicNum, priMa | HO_PRITY_8 | COV_PRITY(7));
                }
            }
            else if (h[rec].id_14 == 0)
            {
                int ma = HC04.MI_GETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, logic.LogicNum);
                SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), rec, logic.LogicNum, ma | HO_PRITY_8 | COV_PRITY(7));
                return;
            }



            l = SBL_SEARCH_BY_LC(rec, logic.LogicNum, period_unit, start, start_edge, end, end_edge, option, 0, 0, 0, 0, ref k);


            // count_i becomes the new l once rejected entries are compacted away.
            int count_i = l;

            for (int i = 0; i < l; ++i)
            {
                bool invalid = false;
                int rec_candidate = (int)k.GetValue(i);

                //id_sumが０のレコードは対象外
                if ((by_id_sum != 0) && h[rec_candidate].id_sum == 0)
                {
                    invalid = true;
                }

                if (h[rec_candidate].id_14 == 0)
                {
                    invalid = true;
                }

                //対象のHokenがMUKOU?
                if ((HC02.MI_CK_HOKEN_REC_STATUS_WOLOGIC(PHALGO_STRUCT(), rec, rec_candidate, logic.LogicNum) & HO_MUKOU) != 0)
                {
                    invalid = true;
                }

                if (no_hoken_check == 0)
                {
                    if (CheckHokenChigai(rec) == 0 &&
                        CheckHokenChigai(rec_candidate) != 0 &&
                        !IsSameHoken3(h, rec, rec_candidate))
                    {
                        invalid = true;
                    }
                }

                //id_koが一致しない場合は対象外
                if (CheckHokenChigai(rec) == 1)
                {
                    // In this variant the id_ko test is keyed on rec's CheckHokenChigai being 1,
                    // not on the candidate's.
                    byte ka = h[rec].id_ko;
                    byte kb = h[rec_candidate].id_ko;
                    if (ka != kb)
                    {
                        invalid = true;
                    }
                }

                //算定部位の確認
                if (check_bui != 0)
                {

                    //本処理前に算定部位の初期化を行う
                    for (int cle = 0; (int)idi3_buf_b.GetValue(cle) != 0; ++cle)
                    {
                        // Clears buffer b up to its first zero before the next candidate's codes
                        // are collected.
                        idi3_buf_b.SetValue(0, cle);
                    }

                    //算定部位の確認
                    int key = h[rec_candidate].id_4;
                    int ii = 0;
                    for (int x = rec_candidate; h[x].id_4 == key; x++)
                    {
                        if (h[x].id_9 == ID_BUI && (ii < MAX_BUI_BUF - 1))
                        {
                            idi3_buf_b.SetValue(h[x].id_6, ii);
                            ++ii;
                        }
                    }

                    if (!SBL_IsSameBui(idi3_buf_a, idi3_buf_b))
                    {
                        invalid = true;
                    }
                }


                if (invalid == true)
                {
                    // Marks a rejected slot for the compaction pass and reduces the survivor
                    // count.
                    k.SetValue(-1, i);
                    --count_i;
                }
            }

            //空いた配列値（領域):-1を詰める
            for (int i = 0; i < l; i++)
            {
                // Moves the last surviving entry into each -1 slot, so the survivors occupy the
                // first count_i slots.
                if ((int)k.GetValue(i) == -1)
                {
                    for (int x = l - 1; x > i; x--)
                    {
                        if ((int)k.GetValue(x) != -1)
                        {
                            k.SetValue(k.GetValue(x), i);
                            k.SetValue(-1, x);
                            break;
                        }
                    }
                }
            }




            //ここで点数順に並び替える
            //今回は単純な選択ソートですな
            l = count_i;//現レコードサーチ件数更新

            for (int i = 0; i < (int)l - 1; ++i)
            {
                int index = i;
                for (int j = i + 1; j < (int)l; ++j)
                {
                    // The comparison receives check_no_id and by_id_sum combined, as in the array
                    // variant.
                    if (SBL_YUKOU_HI_TEN_COMPARE(ref k, (int)(check_no_id | by_id_sum), (int)j, (int)index))
                        index = j;
                }
                int temp = (int)k.GetValue(index);
                k.SetValue((int)k.GetValue(i), index);
                k.SetValue(temp, i);
            }

            
            //
            //	結果配列にしたがって加算処理する
            //
            n = 0;

            for (int i = 0; i < l; ++i)
            {
                ArrayList locs = new ArrayList();

                // Snapshots the record locations before each validation so the two update calls
                // below can shift rec, k and l.
                locs.Add(HC07.MI_GET_HOKEN_REC(PHALGO_STRUCT(), 0));
                for (int j = 1; (int)locs[j - 1] != 0; j++)
                {
                    locs.Add(HC07.MI_GET_HOKEN_REC(PHALGO_STRUCT(), (int)j));
                }


                if (i > 0)
                {
                    // The grouping test matches the array variant, except that check_no_id alone
                    // forces a new group.
                    if (((h[(int)k.GetValue(i)].id_3 != h[(int)k.GetValue(i - 1)].id_3) && h[(int)k.GetValue(i)].id_9 == 0 && h[(int)k.GetValue(i - 1)].id_9 == 0) ||
                        ((h[(int)k.GetValue(i)].id_3_5 != h[(int)k.GetValue(i - 1)].id_3_5) && h[(int)k.GetValue(i)].id_9 == 0 && h[(int)k.GetValue(i - 1)].id_9 == 0) ||
                        ((h[(int)k.GetValue(i)].id_9 != h[(int)k.GetValue(i - 1)].id_9) ||
                        (h[(int)k.GetValue(i)].id_6 != h[(int)k.GetValue(i - 1)].id_6))
                        || check_no_id != 0)
                    {	//一つ前のレコードと、今回のレコードでID3が違う場合。
                        ++n;
                    }
                }

                //閾値に達してるかどうか
                SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), (int)k.GetValue(i), logic.LogicNum, n < count ? (HO_YUKOU | HO_HYOUKA | HO_PRITY_8) : (HO_MUKOU | HO_HYOUKA | HO_PRITY_8));


                //点数合計（適用）時の他レコードの計算開始箇所ポインタを更新
                SBL_HOKEN_Update_Locations(
                    ref rec, locs);

                SBL_HOKEN_Update_Locations(ref k, ref l, locs);
            }

            k = null;
        }





		/// <summary>
		/// The base wrapper pattern. REC() is copied to tmp and MI_KASAN may move it. The new
		/// position is stored with SET_ALGO_REC, and rec follows REC() only when HO_FLAG() is true.
		/// id3 is narrowed to byte and ncode to uint.
		/// </summary>
		protected void SBL_KASAN(int id3, int ncode, int ten, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int okflag = RET_HO_FLAG();
			HC02.MI_KASAN(p, ref tmp, logic, okflag, (byte)id3, (uint)ncode, ten);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

		protected void SBL_KASAN(int id3, int ncode, double ten, ref int rec) {
			// The cast truncates toward zero: 12.9 becomes 12 and -1.5 becomes -1.
			SBL_KASAN(id3, ncode, (int)ten, ref rec);	
		}

		protected void SBL_KASAN_CK_LOC(int hani, int CT, int id3, int ncode, int ten, int loc, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int okflag = RET_HO_FLAG();
			int holoc = HOKEN_LOC();
			// Same pattern, with HOKEN_LOC(), a range (hani), CT and a location passed through to
			// the check.
			HC04.MI_KASAN_CK_LOC(p, ref tmp, logic, okflag, holoc, hani, CT, (byte)id3, (uint)ncode, ten, loc);
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

		protected void SBL_KASAN_CK_LOC_LOGIC(int HANI, int CT, int ID3, int NCODE, int TEN, int iLOC, int iLOGIC, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int hoLoc = HOKEN_LOC();
			int okFlag = RET_HO_FLAG();

			// iLOGIC is passed as uint alongside the current LOGIC(), so the callee receives both
			// logic numbers.
			HC04.MI_KASAN_CK_LOC_LOGIC(p, ref tmp, logic, okFlag, hoLoc, HANI, CT, (byte)ID3, (uint)NCODE, TEN, iLOC, (uint)iLOGIC);
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

        protected void SBL_KASAN_CK_LOC_LOGIC(int HANI, int CT, int ID3, int NCODE, double TEN, int iLOC, int iLOGIC, ref int rec)
        {
            // Truncates TEN toward zero and delegates.
            SBL_KASAN_CK_LOC_LOGIC(HANI, CT, ID3, NCODE, (int)TEN, iLOC, iLOGIC, ref rec);
        }

		protected void SBL_KASAN_CK_LOC_LOGIC2(int HANI, int CT, int ID3, int NCODE, long TEN, int iLOC, int iLOGIC, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int hoLoc = HOKEN_LOC();
			int okFlag = RET_HO_FLAG();
			// TEN arrives as long and is narrowed to int for the call.
			HC04.MI_KASAN_CK_LOC_LOGIC2(p, ref tmp, logic, okFlag, hoLoc, HANI, CT, (byte)ID3, (uint)NCODE, (int)TEN, iLOC, (uint)iLOGIC);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

		protected void SBL_KASAN_CK_AND_SETLOC(int HANI, int CT, int ID3, int NCODE, long TEN, ref int LOC, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int hoLoc = HOKEN_LOC();
			int okFlag = RET_HO_FLAG();
			// LOC is passed by ref, so after the call it holds whatever location the callee sets.
			HC04.MI_KASAN_CK_AND_SETLOC(p, ref tmp, logic, okFlag, hoLoc, HANI, CT, (byte)ID3, (uint)NCODE, (int)TEN, ref LOC);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

        protected void SBL_KASAN_CK_AND_SETLOC(long HANI, int CT, int ID3, int NCODE, long TEN, ref uint LOC, ref int rec)
        {
            // This overload takes LOC as uint and HANI as long. It converts them to int for the
            // int overload and converts LOC back to uint afterwards.
            int i_loc = (int)LOC;
            SBL_KASAN_CK_AND_SETLOC((int)HANI, CT, ID3, NCODE, TEN, ref i_loc, ref rec);
            LOC = (uint)i_loc;

            if (HO_FLAG())
            {
                rec = REC();
            }
        }

		protected void SBL_KASAN_AND_SETLOC(int ID3, int NCODE, int TEN, ref int LOC, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int okFlag = RET_HO_FLAG();
			int hoLoc = HOKEN_LOC();
			HC04.MI_KASAN_AND_SETLOC(p, ref tmp, logic, okFlag, hoLoc, (byte)ID3, (uint)NCODE, TEN, ref LOC);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

		protected void SBL_KASAN_AND_SETLOC(int ID3, int NCODE, double TEN, ref int LOC, ref int rec) {
			SBL_KASAN_AND_SETLOC(ID3, NCODE, (int)TEN, ref LOC, ref rec);
		}

		protected void SBL_KASAN_AND_SETLOC(int ID3, int NCODE, long TEN, ref int LOC, ref int rec) {
			SBL_KASAN_AND_SETLOC(ID3, NCODE, (int)TEN, ref LOC, ref rec);
		}

        /// <summary>
        /// 加算を行い、加算したレコードに元の点数を設定する
        /// </summary>
        public void SBL_KASAN_AND_SETLOC_SETORG(int ID3, int NCODE, int TEN, double orgTen, ref int LOC, ref int rec)
        {
            // The add sets LOC. The record at LOC then has its id_14 overwritten with orgTen
            // stored as float.
            SBL_KASAN_AND_SETLOC(ID3, NCODE, TEN, ref LOC, ref rec);
            CHokenPtr local = new CHokenPtr();
            local[LOC].id_14 = (float)orgTen;
        }



        /// <summary>
        /// 同じコードのレコードが無ければ挿入し、そのレコードに点数を設定する
        /// </summary>
        protected void SBL_KASAN_AND_SETLOC_DYNINSERT(int ID3, int NCODE, int TEN, ref int LOC, ref int rec)
        {
            // Unlike the other wrappers this one works on the records directly. It finds or
            // inserts a record with ID3 and NCODE, stores TEN in id_sum, and marks it evaluated.
            // When HO_FLAG() is false nothing happens and LOC keeps its value.
            int p = PHALGO_STRUCT();
            int tmp = REC();
            int logic = LOGIC();
            int okFlag = RET_HO_FLAG();
            int hoLoc = HOKEN_LOC();

            

            CHokenPtr h = new CHokenPtr();
            if (HO_FLAG())
            {
                // A search result of -1 means no record with that code exists from rec onward.
                LOC = SBL_SEARCH_1_BY_CODE(rec, ID3, NCODE, -1, (int)ESrchRcdLoc.all, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (LOC == -1)
                {
                    // The new record goes right after rec. InsertKo2 takes rec and LOC by ref, so
                    // both may change.
                    LOC = rec + 1;
                    HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref LOC, (uint)logic, ID3, NCODE, 0);
                }

                h[LOC].id_sum = TEN;
                h[LOC].status.tensuu_ga_keisansareta = 1;
                h[LOC].status.make_de_tukurareta = 1;

                // The logic number is looked up for the record at LOC and stored with HO_HYOUKA.
                // MI_SETRONRIKEKKA receives tmp, which SET_ALGO_REC then writes back.
                int logicNum = HC07.FI_GET_NUM_HOKEN_LOGIC(PHALGO_STRUCT(), LOC, 0);
                HC07.MI_SETRONRIKEKKA(p, tmp, okFlag, LOC, logicNum, HO_HYOUKA);
                SET_ALGO_REC(tmp);

                if (HO_FLAG())
                {
                    rec = REC();
                }
            }
        }


		protected void SBL_KASAN_AND_SETLOC_LOGIC(int ID3, int NCODE, long TEN, ref int LOC, int iLOGIC, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int hoLoc = HOKEN_LOC();
			int okFlag = RET_HO_FLAG();

			// Like SBL_KASAN_AND_SETLOC, plus an explicit logic number iLOGIC. TEN is narrowed
			// from long to int.
			HC04.MI_KASAN_AND_SETLOC_LOGIC(p, ref tmp, logic, okFlag, hoLoc, (byte)ID3, (uint)NCODE, (int)TEN, ref LOC, (uint)iLOGIC);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

		protected void SBL_KASAN_ORGNO(int ID3, int NCODE, int TEN, int ORGNO, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int holoc = HOKEN_LOC();
			int logic = LOGIC();
			int okFlag = RET_HO_FLAG();
			// ORGNO is narrowed to byte before being passed.
			HC04.MI_KASAN_ORGNO(p, ref tmp, logic, okFlag, holoc, (byte)ID3, (uint)NCODE, TEN, (byte)ORGNO);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

		protected void SBL_KASAN_ORGNO_INSTERLOC(int ID3, int NCODE, int TEN, int ORGNO, int INSERT_LOC, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int holoc = HOKEN_LOC();
			int logic = LOGIC();
			int okFlag = RET_HO_FLAG();
			// INSERT_LOC is handed through to the callee with the other arguments.
			HC04.MI_KASAN_ORGNO_INSTERLOC(p, ref tmp, logic, okFlag, holoc, (byte)ID3, (uint)NCODE, TEN, (byte)ORGNO, INSERT_LOC);
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

        /// <summary>
        /// 条件にあった加算
        /// </summary>
		protected void SBL_KASAN_CK_STR(int HANI, int CT, int ID3, int NCODE, string STR, double TEN, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int holoc = HOKEN_LOC();
			int okFlag = RET_HO_FLAG();
			// TEN is truncated from double to int, and STR is passed unchanged.
			HC04.MI_KASAN_CK_STR(p, ref tmp, logic, okFlag, holoc, HANI, CT, (byte)ID3, (uint)NCODE, STR, (int)TEN);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

        /// <summary>
        /// 文字列付きの加算
        /// </summary>
        protected void SBL_KASAN_STR(int ID3, int NCODE, string STR, int TEN, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int logic = LOGIC();
			int okFlag = RET_HO_FLAG();
			int holoc = HOKEN_LOC();
			// The string goes with the add through HC05 rather than HC04.
			HC05.MI_KASAN_STR(p, ref tmp, logic, okFlag, holoc, (byte)ID3, (uint)NCODE, STR, TEN);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

        protected void SBL_KASAN_STR(int ID3, int NCODE, string STR, double TEN, ref int rec) {
			// Truncates TEN toward zero and delegates.
			SBL_KASAN_STR(ID3, NCODE, STR, (int)TEN, ref rec);
		}

        /// <summary>
        /// 文字列と元番号付きの加算
        /// </summary>
        protected void SBL_KASAN_STR_ORGNO(int ID3, int NCODE, string STR, int TEN, int ORGNO, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int holoc = HOKEN_LOC();
			int logic = LOGIC();
			int okFlag = RET_HO_FLAG();
			// Combines the string and the ORGNO byte in one HC05 call.
			HC05.MI_KASAN_STR_ORGNO(p, ref tmp, logic, okFlag, holoc, (byte)ID3, (uint)NCODE, STR, TEN, (byte)ORGNO);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

        protected void SBL_TOUCH_CHOUZAIRYOU(uint LOGIC, int MAX, ref int rec)
        {
            // Unlike most wrappers, this one returns before any call when HO_FLAG() is false.
            if (!HO_FLAG())
            {
                return;
            }


            int iPA = PHALGO_STRUCT();
            int tmp = REC();
            int okFlag = RET_HO_FLAG();
            // MAX is passed through as given, and tmp may be moved by the callee.
            HC05.MI_TOUCH_CHOUZAIRYOU(iPA, ref tmp, okFlag, (uint)LOGIC, MAX);

            SET_ALGO_REC(tmp);
            if (HO_FLAG())
            {
                rec = REC();
            }
        }





		protected void SBL_KASAN_CK(int HANI, int CT, int ID3, int NCODE, double TEN, ref int rec) {

			int p = PHALGO_STRUCT();
			int tmp = REC();
			int okFlag = RET_HO_FLAG();
			int logic = LOGIC();
			int holoc = HOKEN_LOC();
			// Here CT is narrowed to byte, whereas the CK_LOC wrappers pass it as int.
			HC07.MI_KASAN_CK(p, ref tmp, logic, okFlag, holoc, HANI, (byte)CT, (byte)ID3, (uint)NCODE, (int)TEN);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}


		protected void SBL_KASAN_CK(long HANI, int CT, int ID3, int NCODE, double TEN, ref int rec) {
			// HANI is narrowed from long to int before delegating.
			SBL_KASAN_CK((int)HANI, CT, ID3, NCODE, TEN, ref rec);	
		}

		protected void SBL_KASAN_AND_SETLOC_STR(int ID3, int NCODE, double TEN, ref int LOC, string STR, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int okFlag = RET_HO_FLAG();
			int logic = LOGIC();
			int holoc = HOKEN_LOC();
			// LOC is copied to a local, passed by ref, and copied back, so the caller sees the
			// callee's location.
			int loc = LOC;
			HC07.MI_KASAN_AND_SETLOC_STR(p, ref tmp, logic, okFlag, holoc, (byte)ID3, (uint)NCODE, (int)TEN, ref loc, STR);	//making "kasan"
			LOC = loc;
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}	
		}

		protected void SBL_KASAN_CK_STR_AND_SETLOC(int HANI, int CT, int ID3, int NCODE, string STR, double TEN, ref int LOC, ref int rec) {
			int p = PHALGO_STRUCT();
			int tmp = REC();
			int okFlag = RET_HO_FLAG();
			int logic = LOGIC();
			int holoc = HOKEN_LOC();
			// LOC is passed by ref, and TEN is truncated from double to int.
			HC07.MI_KASAN_CK_STR_AND_SETLOC(p, ref tmp, logic, okFlag, holoc, HANI, (byte)CT, (byte)ID3, (uint)NCODE, STR, (int)TEN, ref LOC);	//making "kasan"
			SET_ALGO_REC(tmp);
			if (HO_FLAG()) {
				rec = REC();
			}
		}

		private long r45_2(double dten) {
			// Adds 0.500001 and truncates. For non-negative values 2.5 gives 3 and 2.49 gives 2.
			return ((long)(((double)dten)+0.500001));
		}
		private long r55(double dten) {
			// Adds 0.49999 and truncates, so an exact .5 rounds down: 2.5 gives 2, while 2.50001
			// gives 3.
			return ((long)(((double)dten)+0.49999));
		}

		//
		//	減額処理
		//
		protected void SBL_GENGAKU_OYA(int rec, uint logic, double rate, int prity) {
			// Reduction: multiplies the record's id_sum by rate, rounds it by one of the two
			// modes, and flags the record as reduced. REC() and RET_HO_FLAG() are read before the
			// HO_FLAG() check.
			int p = PHALGO_STRUCT();
			int i = REC();
			int okFlag = RET_HO_FLAG();

			if (!HO_FLAG()) {
				return;
			}

			//端数処理の方法を判断する
			bool is5 = false;
			// The GENNGAKU_R56 bit selects r55 rounding. It is removed so it is not passed on
			// inside COV_PRITY(prity).
			if ((prity & GENNGAKU_R56) != 0 ) {
				is5 = true;
				prity &= ~GENNGAKU_R56;
			}

			// The priority result is written before the status test, so a record found invalid
			// below still keeps it.
			HC07.MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, (int)logic, COV_PRITY(prity) | HO_HYOUKA);

			// If the status bits under HO_YUMU_MA equal HO_MUKOU, the amount is left unreduced.
			if ((HC02.MI_CK_HOKEN_REC_STATUS(p, i, rec) & HO_YUMU_MA)
				== HO_MUKOU) { //レコードが有効じゃない	
				return;
			}

			CHokenPtr h = new CHokenPtr();
			//端数処理して減額する
			if (is5) {
				// Example: id_sum 125 and rate 0.9 give 112.5, which r55 makes 112 and r45_2 makes
				// 113.
				h[rec].id_sum = r55(h[rec].id_sum * rate);
			} else {
				h[rec].id_sum = r45_2(h[rec].id_sum * rate);
			}
			// id_8 and genten_sareta are both set whenever the amount is reduced.
			h[rec].id_8 = 1;//減額フラグを立てる
			h[rec].status.genten_sareta = 1;

			int priMa = HC04.MI_GETRONRIKEKKA(p, i, okFlag, rec, logic);
			// The stored result is re-read, 0x40 is ORed in, and the result is written back.
			priMa |= 0x0000000040;
			HC07.MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, (int)logic, priMa);
		}



        protected int SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(int rec, uint oya_logic, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option)
        {
            int count = 0;
            // Calls the overload with an out count and discards that count, returning only its
            // result.
            int ret = SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(rec, oya_logic, logic, period_unit, start, start_edge, end, end_edge, option, out count);

            return ret;
        }



        private bool CheckZoro(int zoro)
        {
            // Bit 0x0080 alone makes this true. Bit 0x0040 counts only when the current record's
            // calculation date is on or after H2904_START_DATE, so 0x0040 with an earlier date
            // returns false.
            if ((zoro & 0x0080) != 0)
            {
                return true;
            }


            int keisan_date = HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC());
            if (keisan_date >= H2904_START_DATE)
            {
                if ((zoro & 0x0040) != 0)
                {
                    return true;
                }
            }

            return false;

        }
    }


}
