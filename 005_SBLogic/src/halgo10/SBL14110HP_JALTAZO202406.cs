/*
 * Calculates or invalidates the add-on items 5451, 14950, 16401 and 16630 attached to each item
 * record found for this class's logic. CalcHP passes its arguments to the base class. CalcHP_Core
 * collects up to 50 item records, then runs one of two nearly identical loops, chosen by HO_FLAG
 * after a HOKEN_IF on whether a 5927 record exists under rec. In each pass, the
 * HOKEN_HOUBETSU_isRousai block handles 5451, 14950 and 16401, and the negated block handles
 * 14950, 16401 and 16630. Each add-on is either calculated with SBL_SANTEI at its master points or
 * marked HO_MUKOU with SBL_JYOUTAI_KETUSTEI. The HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls do
 * not change C# control flow; only the two HO_FLAG tests around the loops and the qualifies5451
 * tests do.
 */
namespace SBLogic.halgo10
{
    using System;
    using System.Runtime.InteropServices;
    using SailBoatLib;
    using SBLBase;

    [AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
    public class SBL14110HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406,ISBLogicHP
    {
        /// <summary>
        /// Turned by base.ParseMyLogic into the uint array that GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14110" };
        /// <summary>
        /// ReadPast returns this array itself rather than a copy, so a caller that writes into it
        /// changes what later calls see.
        /// </summary>
        private string[] MyReadPast = new string[] { "14110,日,0,1,14110,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14110HP_JALTAZO202406()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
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
            return this.MySBPhase;
        }
        /// <summary>
        /// Passes all four arguments unchanged to the base CalcHP and adds nothing of its own.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            return;
        }

        /// <summary>
        /// rec, logic and hoken are inherited members rather than parameters, and every search
        /// below is made relative to rec or to one item record.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int kasanRec = 0;
            int itemRec = 0;
            int i = 0;
            // Every CHECK_KIKANNAI_GETKIKAN call shares this array through ref, and this method
            // never reads what they write into it.
            int[] places = new int[3];
            int rec5927 = 0;
            // recEx is always reassigned by SBL_SEARCH_1_BY_CODE before it is tested, so the
            // initial -1 is never read.
            int recEx = -1;
            bool qualifies5451 = false;
            // Typed as Array because SBL_SEARCH_BY_LC takes it by ref and needs an exact type
            // match; elements are read back with GetValue and cast to int.
            Array Recs = new int[50];
            // Up to 50 matching item records are collected into Recs. itemCount is how many were found,
            // and the loops below read only that many.
            int itemCount = base.SBL_SEARCH_BY_LC(rec, logic, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref Recs);
            // Looked up once for rec, outside both loops; whether it exists decides which loop
            // runs, and that loop then covers every item.
            rec5927 = base.SBL_SEARCH_1_BY_LC(rec, 5927u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // This HOKEN_IF stays open across both loops. HOKEN_ELSE sits between them and
            // HOKEN_END_IF comes after the second, so every HOKEN_IF inside the loops nests under
            // it.
            base.HOKEN_IF(base.HOKEN_EXIST(rec5927));
            // This C# if is what actually skips the first loop; it relies on HO_FLAG reporting the
            // branch opened just above.
            if (base.HO_FLAG())
            {
                // Called once before the loop. This branch passes 9 with HALGO_BY_ID_SUM, while
                // the other branch passes 6.
                base.SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 4, 0, 0, 0, 0, 0, logic, 9 | HokenDefined.HALGO_BY_ID_SUM);
                // With itemCount zero the loop body never runs, so no add-on is calculated or
                // marked HO_MUKOU.
                for (i = 0; i < itemCount; i++)
                {
                    itemRec = (int) Recs.GetValue(i);
                    // Tested on rec rather than itemRec, so it gives the same answer for every
                    // item. 5451 is handled only inside the block it opens.
                    base.HOKEN_IF(base.HOKEN_HOUBETSU_isRousai(rec));
                    // qualifies5451 must be reset for each item. If it were not, a qualifying code on an
                    // earlier item would carry over and bill 5451 for a later item.
                    qualifies5451 = false;
                    // The id_3_5 checks are kept as separate HOKEN_IF blocks, and any match sets
                    // qualifies5451. Here qualifies5451 means the item's id_3_5 is in the 5451 code list.
                    base.HOKEN_IF((hoken[itemRec].id_3_5 == 1136u) || (hoken[itemRec].id_3_5 == 1138u) || (hoken[itemRec].id_3_5 == 1143u) || (hoken[itemRec].id_3_5 == 1145u));
                    if (base.HO_FLAG())
                    {
                        qualifies5451 = true;
                    }
                    base.HOKEN_END_IF();
                    base.HOKEN_IF(hoken[itemRec].id_3_5 == 1160u);
                    if (base.HO_FLAG())
                    {
                        qualifies5451 = true;
                    }
                    base.HOKEN_END_IF();
                    // This 20-code list is the same in both loops.
                    base.HOKEN_IF((hoken[itemRec].id_3_5 == 1203u) || (hoken[itemRec].id_3_5 == 1204u) || (hoken[itemRec].id_3_5 == 1205u) || (hoken[itemRec].id_3_5 == 1213u) || (hoken[itemRec].id_3_5 == 1214u) || (hoken[itemRec].id_3_5 == 1215u) || (hoken[itemRec].id_3_5 == 1216u) || (hoken[itemRec].id_3_5 == 1177u) || (hoken[itemRec].id_3_5 == 1178u) || (hoken[itemRec].id_3_5 == 1179u) || (hoken[itemRec].id_3_5 == 1180u) || (hoken[itemRec].id_3_5 == 1167u) || (hoken[itemRec].id_3_5 == 1168u) || (hoken[itemRec].id_3_5 == 1169u) || (hoken[itemRec].id_3_5 == 1170u) || (hoken[itemRec].id_3_5 == 1171u) || (hoken[itemRec].id_3_5 == 1190u) || (hoken[itemRec].id_3_5 == 1191u) || (hoken[itemRec].id_3_5 == 1192u) || (hoken[itemRec].id_3_5 == 1193u));
                    if (base.HO_FLAG())
                    {
                        qualifies5451 = true;
                    }
                    base.HOKEN_END_IF();
                    // kasanRec is reused: each add-on block overwrites it with its own search
                    // under itemRec.
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 5451u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    // Needs three things: IS_NYUIN on rec, a 5451 record under itemRec, and
                    // qualifies5451 set by one of the code checks above. If any is missing, the
                    // outer HOKEN_ELSE marks 5451 HO_MUKOU.
                    base.HOKEN_IF(hoken[rec].IS_NYUIN() && base.HOKEN_EXIST(kasanRec) && qualifies5451);
                    // The masked logic result is compared with HO_MUKOU for inequality rather than
                    // bit-tested, so any other masked value, zero included, lets the add-on be
                    // calculated. Every add-on block below uses this same inner test.
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    // Calculates the add-on under itemRec, passing MASTER_TEN(kasanRec) as the
                    // points and 1 as the last argument.
                    base.SBL_SANTEI(kasanRec, itemRec, 5451u, base.MASTER_TEN(kasanRec), 1);
                    // Of the four add-ons, only 5451 gets SETDENCD_LOC, here with 30.
                    base.SETDENCD_LOC(kasanRec, 30);
                    // Both the inner and the outer HOKEN_ELSE mark the add-on HO_MUKOU, so an
                    // add-on that fails either test is set invalid rather than left as it was.
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 5451u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 5451u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 14950u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    // Finds the ID_SUUJI_SHUSHOKU code record under itemRec with R_MUKOU_MUSHI_REC
                    // passed as a flag. The same search is repeated before each window check, so
                    // each block works from its own result.
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // Because && short-circuits, CHECK_KIKANNAI_GETKIKAN runs only when both
                    // records exist, and only a return of exactly 1 passes the R_30DAYS check. In
                    // this block 14950 has no IS_NYUIN term.
                    base.HOKEN_IF(base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_30DAYS, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 14950u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 16401u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // Same shape as the 14950 block, but with the R_2WEEK window.
                    base.HOKEN_IF(base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2WEEK, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 16401u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    // Closes the HOKEN_HOUBETSU_isRousai block opened at the top of the pass.
                    base.HOKEN_END_IF();
                    // The negated test on the same rec opens the opposite block.
                    base.HOKEN_IF(!base.HOKEN_HOUBETSU_isRousai(rec));
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 14950u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // Unlike the 14950 check in the block above, this one also requires IS_NYUIN
                    // on rec.
                    base.HOKEN_IF(hoken[rec].IS_NYUIN() && base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_30DAYS, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 14950u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 16401u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // In this loop, 16401 also needs IS_NYUIN here; the second loop drops that
                    // term.
                    base.HOKEN_IF(hoken[rec].IS_NYUIN() && base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2WEEK, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 16401u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    // 16630 is checked only in the negated block, and in both loops it needs
                    // IS_NYUIN plus the R_2WEEK window.
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 16630u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    base.HOKEN_IF(hoken[rec].IS_NYUIN() && base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2WEEK, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 16630u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16630u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16630u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    // Every HOKEN_IF opened in this pass is closed by this point, so the nesting
                    // is balanced before the next item.
                    base.HOKEN_END_IF();
                }
            }
            // Switches the HOKEN_IF on rec5927 to its else branch, so the HO_FLAG test below
            // selects the case where no 5927 record exists.
            base.HOKEN_ELSE();
            if (base.HO_FLAG())
            {
                // Passes 6 with HALGO_BY_ID_SUM, where the first loop passes 9.
                base.SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 4, 0, 0, 0, 0, 0, logic, 6 | HokenDefined.HALGO_BY_ID_SUM);
                for (i = 0; i < itemCount; i++)
                {
                    itemRec = (int) Recs.GetValue(i);
                    // From here this loop repeats the first one except in three places: code 1499
                    // also qualifies for 5451, and the 14950 and 16401 conditions in the negated
                    // block differ.
                    base.HOKEN_IF(base.HOKEN_HOUBETSU_isRousai(rec));
                    qualifies5451 = false;
                    base.HOKEN_IF((hoken[itemRec].id_3_5 == 1136u) || (hoken[itemRec].id_3_5 == 1138u) || (hoken[itemRec].id_3_5 == 1143u) || (hoken[itemRec].id_3_5 == 1145u));
                    if (base.HO_FLAG())
                    {
                        qualifies5451 = true;
                    }
                    base.HOKEN_END_IF();
                    base.HOKEN_IF(hoken[itemRec].id_3_5 == 1160u);
                    if (base.HO_FLAG())
                    {
                        qualifies5451 = true;
                    }
                    base.HOKEN_END_IF();
                    // Code 1499 sets qualifies5451 only in this loop, giving 26 qualifying codes
                    // against the first loop's 25.
                    base.HOKEN_IF(hoken[itemRec].id_3_5 == 1499u);
                    if (base.HO_FLAG())
                    {
                        qualifies5451 = true;
                    }
                    base.HOKEN_END_IF();
                    base.HOKEN_IF((hoken[itemRec].id_3_5 == 1203u) || (hoken[itemRec].id_3_5 == 1204u) || (hoken[itemRec].id_3_5 == 1205u) || (hoken[itemRec].id_3_5 == 1213u) || (hoken[itemRec].id_3_5 == 1214u) || (hoken[itemRec].id_3_5 == 1215u) || (hoken[itemRec].id_3_5 == 1216u) || (hoken[itemRec].id_3_5 == 1177u) || (hoken[itemRec].id_3_5 == 1178u) || (hoken[itemRec].id_3_5 == 1179u) || (hoken[itemRec].id_3_5 == 1180u) || (hoken[itemRec].id_3_5 == 1167u) || (hoken[itemRec].id_3_5 == 1168u) || (hoken[itemRec].id_3_5 == 1169u) || (hoken[itemRec].id_3_5 == 1170u) || (hoken[itemRec].id_3_5 == 1171u) || (hoken[itemRec].id_3_5 == 1190u) || (hoken[itemRec].id_3_5 == 1191u) || (hoken[itemRec].id_3_5 == 1192u) || (hoken[itemRec].id_3_5 == 1193u));
                    if (base.HO_FLAG())
                    {
                        qualifies5451 = true;
                    }
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 5451u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    base.HOKEN_IF(hoken[rec].IS_NYUIN() && base.HOKEN_EXIST(kasanRec) && qualifies5451);
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 5451u, base.MASTER_TEN(kasanRec), 1);
                    base.SETDENCD_LOC(kasanRec, 30);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 5451u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 5451u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 14950u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    base.HOKEN_IF(base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_30DAYS, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 14950u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 16401u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    base.HOKEN_IF(base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2WEEK, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 16401u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_END_IF();
                    base.HOKEN_IF(!base.HOKEN_HOUBETSU_isRousai(rec));
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 14950u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // Holds the whole 14950 condition: IS_NYUIN on rec, or a calculation date
                    // inside H2604_START_DATE to KEISAN_END_DATE by CHECK_KEISAN_HANNI; then both
                    // records must exist and the R_30DAYS check must return 1. For example, with
                    // IS_NYUIN false, the date in range, both records present and a window result
                    // of 1, inPeriod is true and 14950 can be calculated.
                    bool inPeriod = (hoken[rec].IS_NYUIN() || base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)) && base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_30DAYS, recEx, ref places) == 1);
                    base.HOKEN_IF(inPeriod);
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 14950u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 14950u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 16401u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // Without the IS_NYUIN term the first loop has here, 16401 needs only both
                    // records and the R_2WEEK window.
                    base.HOKEN_IF(base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2WEEK, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 16401u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16401u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    kasanRec = base.SBL_SEARCH_1_BY_LC(itemRec, 16630u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    recEx = base.SBL_SEARCH_1_BY_CODE(itemRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    base.HOKEN_IF(hoken[rec].IS_NYUIN() && base.HOKEN_EXIST(kasanRec) && base.HOKEN_EXIST(recEx) && (base.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2WEEK, recEx, ref places) == 1));
                    base.HOKEN_IF((((ISBLFunction) HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(base.PHALGO_STRUCT(), itemRec, logic) & HokenDefined.HO_YUMU_MA) != HokenDefined.HO_MUKOU);
                    base.SBL_SANTEI(kasanRec, itemRec, 16630u, base.MASTER_TEN(kasanRec), 1);
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16630u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_ELSE();
                    base.SBL_JYOUTAI_KETUSTEI(kasanRec, 16630u, HokenDefined.HO_MUKOU);
                    base.HOKEN_END_IF();
                    base.HOKEN_END_IF();
                }
            }
            // Closes the HOKEN_IF on rec5927 that was opened before the first loop.
            base.HOKEN_END_IF();
            Recs = null;
        }
    }
}
