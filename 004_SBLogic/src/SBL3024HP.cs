/*
 * For 3024 and 18293, creates SAIKETU items 1000 and 1001 through QUERYMAKE2 inside nested
 * HOKEN_IF regions, then sets HO_HYOUKA validation when HO_FLAG() is true. It returns early when
 * GET_NUM_hoken_mode(0) is 0. The regions require: a positive adjusted count mm; no hits among
 * 1007–1010 and 2950; an outpatient record not yet carrying HO_HYOUKA; and neither SAIKETU item
 * already present.
 */
using System;
using SBLBase;
using SailBoatLib;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("83d922ca-b768-473d-9d5f-7aabdc33683f")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL3024HP:
        SBLBaseHP,
        ISBLogicHP
    {
        private string[] MyLogic=new string[] {
            "0-3024",
            "0-18293"
        };
        //年度対象外ロジック
        private string[] MyReadPast = new string[] { };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL3024HP(){
        }

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast() {
            return MyReadPast;
        }
        public override void Init(object[] oVT) {
             base.Init(oVT);
        }
        public override long STARTDATE() {
             return base.STARTDATE();
        }
        public override long ENDDATE() {
             return base.ENDDATE();
        }
        public override short SBPhase() {    //ロジックExe中の時期ID
            return MySBPhase;
        }
        
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            //HP互換
            int ssr, mm, mk;
            int hok_pt, hok_ck;
            byte nhok;
            float nhkw;

            nhok = (byte)GET_NUM_hoken_mode(0);
            if (nhok == 0)
                return;

            nhkw = 0F;

            Array sr = new int[10];
            ssr = SBL_SEARCH_BY_LC(rec, 4047, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref sr);

            sr = new int[10];
            mm = SBL_SEARCH_BY_CODE_ARRAY(rec, new int[] { 171, 172, 173, 0 }, new int[] { -1, -1, -1, 0 }, new int[] { -1, -1, -1, 0 }, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref sr);

            // mm is the number of hits for codes 171–173 minus the hits for 4047. For example, 3
            // and 1 give mm = 2, which passes. 1 and 1 give 0, which fails unless logic is 18293,
            // where mm is forced to 1.
            mm = (mm - ssr);
            if (logic == 18293) mm = 1;
            sr = null;

            // mk receives how many of 1007–1010 and 2950 are found, and any nonzero mk fails the
            // mm/mk condition below.
            SBL_COUNT_SUM_LC(rec, new uint[] { 1007, 1008, 1009, 1010, 2950, 0 }, 3, 5, 0, 0, 0, 0, 0, out mk, out nhkw);
            SBL_SEARCH_1_BY_LC(rec, 3024, 5, 0, 0, 0, 208, 0, 0, 0, 0, 0);
            HOKEN_IF(mm >= 1 && mk == 0);
            hok_pt = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SAIKETU, 1000, -1, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            hok_ck = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SAIKETU, 1001, -1, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Requires an outpatient record whose logic result does not yet carry the HO_HYOUKA
            // bit, the same bit this method sets at its end.
            HOKEN_IF(hoken[rec].IS_GAIRAI() && !((((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) & HokenDefined.HO_HYOUKA) == HokenDefined.HO_HYOUKA));
            HOKEN_IF(!HOKEN_EXIST(hok_pt) && !HOKEN_EXIST(hok_ck));
            //save pointer
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // The hoken location is saved first. If QUERYMAKE2 leaves HOKEN_LOC() at a different
            // record, the working record moves via SRCH_HOKEN_LOC and rec is re-read.
            QUERYMAKE2(HokenDefined.R_1DAY | HokenDefined.R_MUKOU_MUSHI_REC, HokenDefined.SAIKETU, 1000, HokenDefined.halgo4_tmpstr1, 12);
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            HOKEN_END_IF();
            // 1000 is searched again after the first QUERYMAKE2, so 1001 is added only while 1000
            // is still absent, using tmpstr2 and 6 in place of tmpstr1 and 12.
            hok_pt = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SAIKETU, 1000, -1, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(!HOKEN_EXIST(hok_pt) && !HOKEN_EXIST(hok_ck));
            //save pointer
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            QUERYMAKE2(HokenDefined.R_1DAY | HokenDefined.R_MUKOU_MUSHI_REC, HokenDefined.SAIKETU, 1001, HokenDefined.halgo4_tmpstr2, 6);
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            HOKEN_END_IF();
            // Each HOKEN_IF is closed by its own HOKEN_END_IF. The last one, after the validation
            // step, closes the mm/mk region.
            HOKEN_END_IF();

            if (HO_FLAG())
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), rec, logic, HokenDefined.HO_HYOUKA);
            HOKEN_END_IF();
        }
    }
}
