/*
 * Calculates logic 1062, an examination total whose point is tiered by how many items of the same
 * logic a record has: 10 or more, 8–9, 5–7, or otherwise the summed item points. Apart from
 * CalcHP_Core and Check51Hoken, the members return fixed values or forward to the base class.
 * CalcHP_Core gathers three item counts with different insurance scopes. It then uses Check51Hoken
 * and global settings to choose one scope, and either builds a single total or splits the point so
 * this record carries the all-insurance tier minus the part covered by the other items. The
 * inpatient addition 5339 is checked or inserted only in the 10-or-more tier. The static recalcrec
 * keeps a pending recalculation record between calls.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    ////////////////////////////////////////////////////////////////////////////////////////
    // NAME         : SBL1062HP_JALTAZO202204
    ////////////////////////////////////////////////////////////////////////////////////////
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1062HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic in GetLogicsHP turns this single entry into the logic numbers this class
        /// answers for.
        /// </summary>
        private string[] MyLogic = { "0-1062" };
        /// <summary>
        /// Returned as-is by ReadPast, so no past items are listed for this logic.
        /// </summary>
        private string[] MyReadPast = { };

        /// <summary>
        /// Never changed, so SBPhase always reports the default phase.
        /// </summary>
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Static, so the pending record is shared by every call and every instance; -1 means
        /// nothing is pending.
        /// </summary>
        private static Int32 recalcrec = -1;
        // ==================================================================================
        //  GetLogicsHP（診療行為署名機能）
        // ==================================================================================
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // ==================================================================================
        //  SBLogic_Base のオーバーライド・メソッド
        // ==================================================================================
        // コンストラクタ
        public SBL1062HP_JALTAZO202204() : base() { }

        // 算定対象項目一覧
        public override String[] ReadPast()
        {
            return MyReadPast;
        }


        // 初期化
        public override void Init(Object[] oVT)
        {
            // Only forwards to the base class; this logic keeps no per-instance setup.
            base.Init(oVT);
        }

        // 算定終了日
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        // 算定フェイズ
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        // 算定処理（診療行為署名機能）
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // Only forwards the handles to the base class unchanged.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // 51分の算定対象外指定がある場合にTrueを返す
        private Boolean Check51Hoken(Int32 rec, UInt32 logic)
        {
            // With no active HO flag, no designation is reported.
            if (!HO_FLAG())
            {
                return false;
            }
            // Records rounded under KENSA_MARUME2 never count as designated.
            if (KENSA_MARUME2(rec))
            {
                return false;
            }

            Array p = new Int32[10];
            // Writes the indexes of up to 10 records of the same logic into p, with -1 marking the
            // end of the list.
            SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref p);

            // Entries are tested in order, and the first test that decides a result ends the
            // method. An entry matching no test is skipped. If all 10 entries are valid and none
            // decides, the result is false.
            foreach (Int32 p2 in p)
            {
                if (p2 == -1)
                {
                    return false; // 指定がない
                }
                // With setting 0, an entry of law category 51 or 38 means a designation exists.
                if (HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 0)
                { 
                    if (GET_HOBETU(p2) == 51 || GET_HOBETU(p2) == 38)
                    {
                        return true; // 指定がある
                    }
                }
                // With setting 1, the same entry ends the search as not designated before the
                // public-expense test below sees it. Example: setting 1, USEKOUHI 1, and an entry
                // of category 51 that is also public expense gives false.
                if (HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 1)
                {
                    if (GET_HOBETU(p2) == 51 || GET_HOBETU(p2) == 38)
                    { 
                        return false; // 指定がない
                    }
                }
                // When public-expense use is enabled, any public-expense or ken-public-expense
                // entry counts as designated.
                if (HokenDefined.GS.SBL_KETSUEKI_USEKOUHI == 1) 
                {
                    if (HOKEN_HOUBETSU_IsKouhi(p2) != 0 || HOKEN_HOUBETSU_IsKenKouhi(p2) != 0)
                    { 
                        return true; // 指定がある
                    }
                }
            }
            p = null;
            return false; // 指定がない
        }
    
        // 算定ロジック
        protected override void CalcHP_Core()
        {
            Int32 I_HokenT = 0;
            Int32 B_HokenT = 0;
            Int32 rcs = 0;
            Int32 Tsub = 0;
            Int32 Tten = 0;
            Int32 BTten = 0;

            float B_Tten = 0;
            float R_nyu1_3Tten = 0;
            float Ttenrcs = 0;

            Int32 BRec1 = 0;
            Int32 BRec3 = 0;
            UInt32 BHoken = 0;
            UInt32 BHoken2 = 0;

            Int32 pFlg = 0;
            float pT = 0f;

            Int32 T_Flg = 0;

            // In DPC data mode 2 during the deferred-call phase, a record whose result for logic
            // 992 has the HO_MUKOU bit is skipped entirely.
            if (((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2 && ((IMCINF07)HokenDefined.HC07).CurrentPhaseInDeferCall == 1)
            {
                Int32 tCheck = GETRONRIKEKKA(rec, 992);
                if ((tCheck & HokenDefined.HO_MUKOU) != 0)
                {
                    return;
                }
            }

            Int32 cks = rec;
            // Counts items and sums points within the same-insurance scope R_SAME_HOKEN2 into
            // B_HokenT and B_Tten. KENSA_MARUME2 records use search mode 6, others mode 5.
            SBL_COUNT_SUM_LC_MARUME(cks, new UInt32[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2, out B_HokenT, out B_Tten);

            // 全部チェック
            Int32 ckx = rec;
            // With no scope flag, the count and sum cover all insurances; later code compares
            // these values with the chosen count.
            SBL_COUNT_SUM_LC_MARUME(ckx, new UInt32[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, 0, out I_HokenT, out R_nyu1_3Tten);
            
            Int32 clc = rec;
            // Third count, in the R_SAME_HOKEN3 scope, used when main-insurance rounding applies.
            SBL_COUNT_SUM_LC_MARUME(clc, new UInt32[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, out rcs, out Ttenrcs);

            // 51分の算定対象外指定がある場合
            Boolean ck51f = Check51Hoken(rec, logic);
            /*--------------------------------------------*/
            if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && !MARUME_SHUHOKEN())
            {
                // With the late-phase split setting and no main-insurance rounding, the default is
                // a per-insurance total. The condition below switches to the all-insurance count,
                // unless CheckHokenChigai returns 1.
                T_Flg = HokenDefined.R_SAME_HOKEN;
                // Taken when the record is not KENSA_MARUME2, CheckHokenChigai is not 1, and it
                // returns a value other than 0 or 2, or the all-insurance count equals rcs.
                if (!KENSA_MARUME2(rec) && ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) || I_HokenT == rcs) && CheckHokenChigai(rec) != 1)
                {
                    // 51分
                    if (ck51f && B_HokenT != I_HokenT)
                    {
                        // A designated public-expense record whose scoped count differs from the
                        // all-insurance count gets no total at all.
                        if (HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
                        {
                            return;   // 51分不可
                        }
                    }
                    T_Flg = 0;
                    B_HokenT = I_HokenT;
                    B_Tten = R_nyu1_3Tten;
                }
            }
            else 
            {
                // Otherwise, if either setting allows it, a non-KENSA_MARUME2 record takes the
                // all-insurance count. When the counts differ, category 51/38 records
                // (NOKETSUEKI_51BUN 1) or public-expense records (USEKOUHI 0) end without a total.
                if (HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 1 || HokenDefined.GS.SBL_KETSUEKI_USEKOUHI == 0)
                { 
                    if (!KENSA_MARUME2(rec))
                    {
                        if (B_HokenT != I_HokenT)
                        {
                            // 51分
                            if (HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 1)
                            {
                                if (GET_HOBETU(rec) == 51 || GET_HOBETU(rec) == 38)
                                {
                                    return; // 51分不可
                                }
                            }
                            if (HokenDefined.GS.SBL_KETSUEKI_USEKOUHI == 0)
                            {
                                if (HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
                                {
                                    return; // 血液化学分不可
                                }
                            }
                        }
                        B_HokenT = I_HokenT;
                        B_Tten = R_nyu1_3Tten;
                        T_Flg = 0;
                    }
                    else 
                    {
                        // KENSA_MARUME2 records keep the same-insurance scope and count.
                        T_Flg = HokenDefined.R_SAME_HOKEN2;
                    }
                }
                else
                { 
                    T_Flg = HokenDefined.R_SAME_HOKEN2;
                }
            }
            /*--------------------------------------------*/
            if (MARUME_SHUHOKEN() && !KENSA_MARUME2(rec))
            {
                // Main-insurance rounding overrides the earlier choice with the R_SAME_HOKEN3
                // count. A ken-public-expense record whose earlier count differs ends here.
                if (B_HokenT != rcs)
                {
                    if (HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
                    {
                        return;   // 51分不可
                    }
                }
                T_Flg = 0;
                B_HokenT = rcs;
                B_Tten = Ttenrcs;
            }
            /*--------------------------------------------*/
            Boolean t3 = true;
            // t3 chooses between one total (true) and the split path after HOKEN_ELSE. It becomes
            // false only for a designated record whose chosen count differs from the all-insurance
            // count. The late-phase setting can restore it through CheckHokenChigai.
            if (B_HokenT != I_HokenT && ck51f)
            {
                if (!MARUME_SHUHOKEN() || KENSA_MARUME2(rec) || B_HokenT == rcs)
                {
                    t3 = false;
                    if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1)
                    {
                        if ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) || I_HokenT == rcs)
                        {
                            t3 = CheckHokenChigai(rec) != 1;
                        }
                    }
                }
            }

            // Statements between HOKEN_IF and its HOKEN_ELSE or HOKEN_END_IF still run as ordinary
            // C#. Direct side effects in these blocks are wrapped in HO_FLAG() checks.
            HOKEN_IF(t3);
            
            // Tier by the chosen count. Example: B_HokenT 7 falls to the 5–7 branch and uses tier
            // 3 of GETTEN.
            HOKEN_IF(B_HokenT >= 10);       // 10項目以上
            

            // The location is set before MAKE_TOTAL_MARUME so the comparison below can see whether
            // building the total moved it.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // Unit is one prescription for KENSA_MARUME2 records, otherwise one visit, combined
            // with the scope flag T_Flg.
            Int32 pTemp = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | T_Flg;
            Tsub = MAKE_TOTAL_MARUME(pTemp, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));
            // When the insurance location moved, rec is re-pointed to the record found there, so
            // the searches below use it.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            KENSAKOUMOKUNUMSTR_IJYOU(Tsub, 10);// 総括項目の項目番号を設定
            // The 5339 handling applies only to calculation dates from H8_START_DATE to
            // KEISAN_END_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            Tsub = SBL_SEARCH_1_BY_LC(rec, 5339u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(Tsub) && hoken[Tsub].IS_NYUIN());
            pTemp = HokenDefined.R_NYUINBI;
            Int32 pTemp2 = 1;
            // An existing 5339 on an inpatient record is checked once per hospital day at its
            // master point.
            SANTEI_CK(pTemp, pTemp2, new UInt32[] { 5339u, 0 }, hoken[Tsub].MASTER_TEN());
            // When none exists, the record is inpatient, auto-insert is on, and a second search in
            // mode 2 also finds none, 5339 is inserted right after rec.
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(Tsub) && hoken[rec].IS_NYUIN() && HokenDefined.GS.SBL_KETSUEKI_KASAN_AUTOINSERT == 1 && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5339u, 2, -1, 0, 0, 0, 0, 0, 0, 0, 0)));
            if (HO_FLAG())
            {
                ((IMCINF07)HokenDefined.HC07).InsertKo(PHALGO_STRUCT(), rec, rec + 1, 5339u, 71, 2601, 0);
            }
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_ELSE_IF(B_HokenT >= 8);   // 8～9項目
            Int32 pTemp3 = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | T_Flg;
            Tsub = MAKE_TOTAL_MARUME(pTemp3, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
            KENSAKOUMOKUNUMSTR_HANI(Tsub, 8, 9);// 総括項目の項目番号を設定

            HOKEN_ELSE_IF(B_HokenT >= 5);   // 5～7項目
            Int32 pTemp4 = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | T_Flg;
            Tsub = MAKE_TOTAL_MARUME(pTemp4, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
            KENSAKOUMOKUNUMSTR_HANI(Tsub, 5, 7);// 総括項目の項目番号を設定

            // Fewer than 5 items: the total carries the summed item points and gets no item range,
            // shown as -1, -1.
            HOKEN_ELSE();
            Int32 pTemp5 = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | T_Flg;
            Tsub = MAKE_TOTAL_MARUME(pTemp5, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, B_Tten);


            KENSAKOUMOKUNUMSTR_HANI(Tsub, -1, -1);// 総括項目の項目番号を設定
            HOKEN_END_IF();

            // After a single total for a designated record without main-insurance rounding, a
            // deferred call is queued with this logic and 18139.
            if (HO_FLAG())
            {
                if (ck51f && !MARUME_SHUHOKEN())
                {
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (Int32)logic, 18139, 1);
                }
            }
            // Split path: pT becomes this record's share of the total point.
            HOKEN_ELSE();
            pFlg = 0;
            pT = 0;
            BRec1 = -1;
            BRec3 = -1;
            BHoken = 0;

            // A public-expense record prices its own count B_HokenT by tier.
            HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0);

            HOKEN_IF(B_HokenT >= 10);   // 10項目以上
            SET_NUM(ref Tten, (Double)GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));
            HOKEN_ELSE_IF(B_HokenT >= 8);   // 8～9項目
            SET_NUM(ref Tten, (Double)GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
            HOKEN_ELSE_IF(B_HokenT >= 5);   // 5～7項目
            SET_NUM(ref Tten, (Double)GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
            HOKEN_ELSE();
            SET_NUM(ref Tten, (Double)B_Tten);
            HOKEN_END_IF();
            // Finds the first existing total of this logic. Its receipt insurance in BHoken bounds
            // the walk below.
            Tsub = -1;
            SET_NUM(ref Tsub, SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            HOKEN_IF(HOKEN_EXIST(Tsub));
            SET_NUM(ref BHoken, (UInt32)GET_NUM_HOKEN(Tsub, HokenDefined.HLreceInsurance));
            // Non-total records are stepped over. The walk stops at the first total with another
            // receipt insurance, and BRec1 keeps the last public-expense total seen.
            while (HOKEN_EXIST(Tsub))
            {
                if (hoken[Tsub].IS_TOTAL() == 0)
                {
                    Tsub = SBL_SEARCH_1_BY_LC(Tsub, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
                else
                {
                    BHoken2 = (UInt32)GET_NUM_HOKEN(Tsub, HokenDefined.HLreceInsurance);
                    if (BHoken2 != BHoken)
                    {
                        break;
                    }
                    HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(Tsub) != 0 || HOKEN_HOUBETSU_IsKenKouhi(Tsub) != 0);
                    SET_NUM(ref BRec1, Tsub);
                    HOKEN_END_IF();
                    Tsub = SBL_SEARCH_1_BY_LC(Tsub, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
            }
            HOKEN_END_IF();
            // With no such total, or when rec has HO_MUKOU status, the record carries its whole
            // tier point. Otherwise pT stays 0, which leads to total_no_taishou below.
            HOKEN_IF(HOKEN_NOT_EXIST(BRec1) || (CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) != 0); // 公４の同保険の総括が無い場合
            SET_NUM(ref pT, (float)Tten);
            HOKEN_END_IF();
            HOKEN_ELSE();// 公４の同保険の総括が有る場合
            // L_LOC is declared here but its declaration runs on every path, so it is -1 unless
            // set further down.
            Int32 L_LOC = -1;
            // For a record that is not public expense, BTten is the tier point of the items
            // outside its scope, I_HokenT - B_HokenT.
            HOKEN_IF(I_HokenT - B_HokenT >= 10);
            SET_NUM(ref BTten, (Double)GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));
            HOKEN_ELSE_IF(I_HokenT - B_HokenT >= 8);
            SET_NUM(ref BTten, (Double)GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
            HOKEN_ELSE_IF(I_HokenT - B_HokenT >= 5);
            SET_NUM(ref BTten, (Double)GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
            // With fewer than 5 such items, the point already carried by an existing
            // public-expense total of the same receipt insurance is used instead.
            HOKEN_ELSE();
            BRec1 = -1;
            BRec3 = -1;
            BHoken = 0;
            Tsub = -1;
            SET_NUM(ref Tsub, SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            HOKEN_IF(HOKEN_EXIST(Tsub));
            SET_NUM(ref BHoken, (UInt32)GET_NUM_HOKEN(Tsub, HokenDefined.HLreceInsurance));
            while (HOKEN_EXIST(Tsub))
            {
                if (hoken[Tsub].IS_TOTAL() == 0)
                {
                    Tsub = SBL_SEARCH_1_BY_LC(Tsub, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
                else
                {
                    UInt32 aCHoken;
                    aCHoken = (UInt32)GET_NUM_HOKEN(Tsub, HokenDefined.HLreceInsurance);
                    if (aCHoken != BHoken)
                    {
                        break;
                    }
                    HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(Tsub) != 0 || HOKEN_HOUBETSU_IsKenKouhi(Tsub) != 0);
                    SET_NUM(ref BRec1, Tsub);
                    HOKEN_ELSE();
                    SET_NUM(ref BRec3, Tsub);
                    HOKEN_END_IF();
                    Tsub = SBL_SEARCH_1_BY_LC(Tsub, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
            }
            HOKEN_END_IF();
            // Without that total, this rec is remembered in L_LOC and recalcrec for recalculation.
            // Otherwise BTten is the total's point after wari and any pending request is cleared.
            HOKEN_IF(HOKEN_NOT_EXIST(BRec1));   // 公４の総括が無い場合
            SET_NUM(ref L_LOC, rec);
            SET_NUM(ref recalcrec, L_LOC);
            HOKEN_ELSE();
            SET_NUM(ref BTten, (Int32)GET_NUM_HOKEN(BRec1, HokenDefined.HLgTenAfterWari));
            SET_NUM(ref recalcrec, -1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Tten is the tier for the all-insurance count, so pT is the all-insurance point minus
            // the other share. Example: I_HokenT 10 and B_HokenT 3 give a difference of 7, so pT =
            // tier 1 − tier 3.
            HOKEN_IF(I_HokenT >= 10);   // 10項目以上
            SET_NUM(ref Tten, (Double)GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));
            HOKEN_ELSE_IF(I_HokenT >= 8);   // 8～9項目
            SET_NUM(ref Tten, (Double)GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
            HOKEN_ELSE_IF(I_HokenT >= 5);   // 5～7項目
            SET_NUM(ref Tten, (Double)GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
            HOKEN_ELSE();
            SET_NUM(ref Tten, (Double)R_nyu1_3Tten);
            HOKEN_END_IF();
            SET_NUM(ref pT, (float)(Tten - BTten));
            HOKEN_END_IF();

            // ここまでが点数に関する事

            HOKEN_IF(HOKEN_NOT_EXIST(L_LOC) && pT != 0);
            HOKEN_IF(I_HokenT >= 10);// 10項目以上
            // pFlg is 1 only when no total of this logic existed before, and only then is the
            // item-number string set.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref pFlg, 1);
            HOKEN_END_IF();
            Int32 pTemp16 = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2;
            Tsub = MAKE_TOTAL_MARUME(pTemp16, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, pT);
            HOKEN_IF(pFlg != 0);
            KENSAKOUMOKUNUMSTR_IJYOU(Tsub, 10);// 総括項目の項目番号を設定
            HOKEN_END_IF();

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Unlike the single-total path, this search does not pass R_MUKOU_MUSHI_REC.
            Tsub = SBL_SEARCH_1_BY_LC(rec, 5339u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(Tsub) && hoken[Tsub].IS_NYUIN());
            Int32 pTemp17 = HokenDefined.R_NYUINBI;
            Int32 pTemp18 = 1;
            SANTEI_CK(pTemp17, pTemp18, new UInt32[] { 5339u, 0 }, hoken[Tsub].MASTER_TEN());
            // The inpatient addition is checked or made through
            // MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2 per hospital day, without the extra mode-2
            // search.
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(Tsub) && hoken[rec].IS_NYUIN() && HokenDefined.GS.SBL_KETSUEKI_KASAN_AUTOINSERT == 1);
            ((IMCINF04)HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, 5339u, RET_HO_FLAG(), HokenDefined.R_NYUINBI, 71, 2601u, "血液化学検査初回加算(入院中)", (Int32)GETTEN_CODE(71, 2601, 0, 20d));
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_ELSE_IF(I_HokenT >= 8);   // 8～9項目
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref pFlg, 1);
            HOKEN_END_IF();
            Int32 pTemp19 = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2;
            Tsub = MAKE_TOTAL_MARUME(pTemp19, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, pT);
            HOKEN_IF(pFlg != 0);
            KENSAKOUMOKUNUMSTR_HANI(Tsub, 8, 9);// 総括項目の項目番号を設定
            HOKEN_END_IF();

            HOKEN_ELSE_IF(I_HokenT >= 5);   // 5～7項目
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref pFlg, 1);
            HOKEN_END_IF();
            Int32 pTemp20 = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2;
            Tsub = MAKE_TOTAL_MARUME(pTemp20, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, pT);
            HOKEN_IF(pFlg != 0);
            KENSAKOUMOKUNUMSTR_HANI(Tsub, 5, 7);// 総括項目の項目番号を設定
            HOKEN_END_IF();

            HOKEN_ELSE();
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref pFlg, 1);
            HOKEN_END_IF();
            Int32 pTemp21 = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2;
            Tsub = MAKE_TOTAL_MARUME(pTemp21, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, B_HokenT, pT);
            HOKEN_IF(pFlg != 0);
            KENSAKOUMOKUNUMSTR_HANI(Tsub, -1, -1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            
            // A zero share leaves no total, and the record is marked total_no_taishou instead.
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(L_LOC) && pT == 0);
            if (HO_FLAG())
            {
                hoken[rec].status.total_no_taishou = 1;
            }
            HOKEN_END_IF();
            // For a record the SBL function reports invalid, an existing total found with
            // R_MUKOU_MUSHI_REC still gets its item-number string by the I_HokenT tier.
            HOKEN_IF(!((ISBLFunction)HokenDefined.SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), rec));
            Tsub = SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(Tsub));                // 競合あり
            HOKEN_IF(I_HokenT >= 10);
            KENSAKOUMOKUNUMSTR_IJYOU(Tsub, 10);         // 総括項目の項目番号を設定
            HOKEN_ELSE_IF(I_HokenT >= 8);
            KENSAKOUMOKUNUMSTR_HANI(Tsub, 8, 9);        // 総括項目の項目番号を設定
            HOKEN_ELSE_IF(I_HokenT >= 5);
            KENSAKOUMOKUNUMSTR_HANI(Tsub, 5, 7);        // 総括項目の項目番号を設定
            HOKEN_ELSE();
            KENSAKOUMOKUNUMSTR_HANI(Tsub, -1, -1);      // 総括項目の項目番号を設定
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // A pending record other than the current one gets this logic redirected to it, and
            // then the request is cleared. A request set at 386 for this same rec stays pending.
            HOKEN_IF(HOKEN_EXIST(recalcrec));   // 再算定要求中の場合
            HOKEN_IF(recalcrec != rec); // 過去に総括項目が自保険に無くて再算定要求したが、他の保険に総括があったので、依頼除
            if (HO_FLAG())
            {
                RedirectLogicHP(PHALGO_STRUCT(), recalcrec, (Int32)logic, (Int32)logic);
            }
            SET_NUM(ref recalcrec, -1);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // With nothing pending, a rec left without a total becomes the pending record.
            HOKEN_IF(HOKEN_EXIST(L_LOC));   // 総括項目が無い時は、今のrecを再算定を依頼する。
            SET_NUM(ref recalcrec, L_LOC);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
