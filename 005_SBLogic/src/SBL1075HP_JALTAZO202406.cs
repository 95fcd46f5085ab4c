/*
 * Works out the points for logic 0-1075. CalcHP passes straight to the base class, and CalcHP_Core
 * holds the logic. The core can stop early during a deferred-call DPC pass. It then picks the
 * napten flag and counts groups three ways. Depending on how those counts compare, it may queue a
 * DeferCall and return. Otherwise it looks up an existing CM_KASAN total record and builds a new
 * total with MAKE_TOTAL_MARUME, at a tier chosen by the rounded group count.
 */
using System.Runtime.InteropServices;
using SailBoatLib;

using HD = SBLBase.HokenDefined;

namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1075HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {
        // SBL1_ID
        private string[] MyLogic = new[] {
            "0-1075"
        };

        // SBL_VSBL_AlgHKB_INF
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HD.SBPHASE_DEFAULT;

        public SBL1075HP_JALTAZO202406()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int masterten = 0;
            int napten = 0;
            int loc = 0;
            int shuyougrp = 0;
            int shuyougrp_marume = 0;
            int shuyougrp_na = 0;
            float nascore = 0.0f;
            float mscore = 0.0f;
            float marume_score = 0.0f;
            int id = 0;

            // In DPC data mode 2, during the deferred-call phase, a record is left alone if its
            // GETRONRIKEKKA result for 992 has the HO_MUKOU bit set.
            if ((((IGBINF01)HD.GB01).GB_G_DPCDataMode == 2) && (((IMCINF07)HD.HC07).CurrentPhaseInDeferCall == 1) 
                && ((GETRONRIKEKKA(rec, 992) & HD.HO_MUKOU) != 0)) {

                return;
            }

            // napten starts as R_SAME_HOKEN2. In late phase 1 or 2 it drops to 0 when
            // KENSA_MARUME2 is false and CheckHokenChigai returns neither 1 nor 2. It then feeds
            // the first count, both searches and every MAKE_TOTAL_MARUME flag.
            napten = HD.R_SAME_HOKEN2;
            if (((GS.SBL_KENSA_BUNTEN_LATEPHASE == 1) || (GS.SBL_KENSA_BUNTEN_LATEPHASE == 2))) {
                if (!KENSA_MARUME2(rec))
                {
                    if ((CheckHokenChigai(rec) != 1) && (CheckHokenChigai(rec) != 2))
                    {
                        napten = 0;
                    }
                }
            }

            // All three counts use the same logic pair. The mode argument is 6 when KENSA_MARUME2
            // holds and 5 otherwise. The napten count gives the group and score used for the
            // totals, while the R_SAME_HOKEN2 and R_SAME_HOKEN3 counts are only compared with it
            // below.
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 }, 2,
                KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, napten, out shuyougrp_marume, out marume_score);
            SBL_COUNT_SUM_LC(rec, new uint[2] { logic, 0 }, 2,
                KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HD.R_SAME_HOKEN2, out shuyougrp, out mscore);
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 }, 2,
                KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HD.R_SAME_HOKEN3, out shuyougrp_na, out nascore);

            if (((GS.SBL_KENSA_BUNTEN_LATEPHASE == 1) || (GS.SBL_KENSA_BUNTEN_LATEPHASE == 2)))
            {
                if (!KENSA_MARUME2(rec) && (shuyougrp_marume != shuyougrp))
                {
                    // A DeferCall is queued when CheckHokenChigai returns something other than 0,
                    // 1 or 2, or when the napten and R_SAME_HOKEN3 counts match and
                    // CheckHokenChigai is not 1. For example, a value of 0 with matching counts
                    // queues the call.
                    if ((CheckHokenChigai(rec) != 0) && (CheckHokenChigai(rec) != 2) || (shuyougrp_marume == shuyougrp_na))
                    {
                        if (CheckHokenChigai(rec) != 1)
                        {

                            ((IMCINF07)HD.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18142, 1);
                            // After the call is queued, phase 1 returns for a record where
                            // HOKEN_HOUBETSU_IsShuhoken is 1, and phase 2 returns where it is 0.
                            // Every other case goes on to the search.
                            if ((GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && HOKEN_HOUBETSU_IsShuhoken(rec) == 1) ||
                                (GS.SBL_KENSA_BUNTEN_LATEPHASE == 2 && HOKEN_HOUBETSU_IsShuhoken(rec) == 0))
                            {
                                return;
                            }
                        }
                    }
                }
            }
            //'加算レコードの検索
            masterten = loc = HD.NOT_EXIST;
            // The search step is conditioned on KENSA_MARUME2 being false and MI_SBL_IS_VALID
            // returning false for rec.
            HOKEN_IF(!KENSA_MARUME2(rec) && !((HD.SBLF as ISBLFunction).MI_SBL_IS_VALID(PHALGO_STRUCT(), (int)rec)));
            {
                // masterten is the CM_KASAN total on TOTAL_KENSA1_BASE for this logic. loc is the
                // S_WO_KASAN record found under napten combined with R_1RAIIN.
                SET_NUM(ref masterten, SBL_SEARCH_1_BY_CODE_AND_LC(rec, HD.CM_KASAN, HD.TOTAL_KENSA1_BASE,
                    -1, logic, 5, 0, 0, 0, 0, napten, 0, 0, 0, 0));

                SET_NUM(ref loc, LOCATE_LC_MODE((napten | HD.R_1RAIIN), logic, HD.S_WO_KASAN));
                // When both records exist but IS_SAME_SHOHOU says they differ, the old total is
                // deleted first. loc is then searched again so the lookup sees the deletion, and
                // rec moves to that record. SET_ALGO_REC runs only when HO_FLAG is true.
                HOKEN_IF(HOKEN_EXIST(masterten) && HOKEN_EXIST(loc) && !hoken[masterten].IS_SAME_SHOHOU(loc));
                {
                    SAKUJYO_KASANTOTAL_REC(masterten);
                    SET_NUM(ref loc, LOCATE_LC_MODE((napten | HD.R_1RAIIN), logic, HD.S_WO_KASAN));
                    SET_NUM(ref rec, loc);
                    if (HO_FLAG())
                        SET_ALGO_REC(rec);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // The hoken location is set from rec before the tiers, so each branch can compare
            // HOKEN_LOC against GET_HOKEN_REC(rec).
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            // A count of 4 or more passes tier 1 and TEN_SYUYOU_MARK2_3 to GETTEN. A count of 3
            // passes tier 2 with MARK2_2, and a count of 2 passes tier 3 with MARK2_1. The flag is
            // R_1SHOHOU when KENSA_MARUME2 holds, else R_1RAIIN, OR'd with napten.
            HOKEN_IF((shuyougrp_marume >= 4));
            {
                id = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HD.R_1SHOHOU : HD.R_1RAIIN) | napten,
                    new uint[2] { logic, 0 }, HD.CM_KASAN, HD.TOTAL_KENSA1_BASE, shuyougrp_marume,
                    GETTEN(rec, 1075, 71, 3400, 1, HD.TEN_SYUYOU_MARK2_3()));

                KENSAKOUMOKUNUMSTR_IJYOU(id, 4);
                // When the hoken location no longer matches rec, SET_ALGO_REC takes the
                // SRCH_HOKEN_LOC result and rec is reloaded from REC(). Every branch ends with
                // this same check.
                if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }
            }
            HOKEN_ELSE_IF((shuyougrp_marume == 3));
            {
                id = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HD.R_1SHOHOU : HD.R_1RAIIN) | napten,
                    new uint[2] { logic, 0 }, HD.CM_KASAN, HD.TOTAL_KENSA1_BASE, shuyougrp_marume,
                    GETTEN(rec, 1075, 71, 3400, 2, HD.TEN_SYUYOU_MARK2_2()));

                KENSAKOUMOKUNUMSTR_KOUMOKU(id, 3);
                if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }
            }
            HOKEN_ELSE_IF((shuyougrp_marume == 2));
            {
                id = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HD.R_1SHOHOU : HD.R_1RAIIN) | napten,
                    new uint[2] { logic, 0 }, HD.CM_KASAN, HD.TOTAL_KENSA1_BASE, shuyougrp_marume,
                    GETTEN(rec, 1075, 71, 3400, 3, HD.TEN_SYUYOU_MARK2_1()));

                KENSAKOUMOKUNUMSTR_KOUMOKU(id, 2);
                if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }
            }
            // For a count below 2 no GETTEN tier is used: marume_score goes straight to
            // MAKE_TOTAL_MARUME, and the item range is left open with -1, -1.
            HOKEN_ELSE(); 
            {
                id = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HD.R_1SHOHOU : HD.R_1RAIIN) | napten,
                    new uint[2] { logic, 0 }, HD.CM_KASAN, HD.TOTAL_KENSA1_BASE, shuyougrp_marume, marume_score);

                KENSAKOUMOKUNUMSTR_HANI(id, -1, -1);
                if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }
            }
            HOKEN_END_IF();
        }
    }
}
