/*
 * Two logic classes derive from SBLBase.SBLBaseHP_JALTAZO202406, and each one passes its public
 * overrides straight to the base. Each class's own rules sit in CalcHP_Core, which works on the
 * base's rec and logic fields. Branches there use paired
 * HOKEN_IF/HOKEN_ELSE_IF/HOKEN_ELSE/HOKEN_END_IF calls. Every call between them still runs in C#,
 * so only the base's handling of the recorded conditions decides which branch takes effect. The
 * call order and the pairing must therefore be kept exactly.
 */
namespace SBLogic
{

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL18185HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic in GetLogicsHP turns this single entry into the uint array that the base
        /// receives.
        /// </summary>
        private string[] MyLogic = new string[] { "0-18185" };
        /// <summary>
        /// ReadPast returns this one comma-separated entry exactly as written.
        /// </summary>
        private string[] MyReadPast = new string[] { "18185,日,0,1,18185,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL18185HP_JALTAZO202406()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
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
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // stayDays is filled by COUNT_NYUIN_KIKAN_NISUU and then drives both three-tier blocks
            // below.
            int stayDays = 0;
            int originalPoints = 0;
            int points = 0;
            int periodFirst = 0;
            int periodSecond = 0;
            points = base.MASTER_TEN(rec);
            // Keeps the master value from before any adjustment so that later steps can compare
            // against it and receive it.
            originalPoints = points;
            base.COUNT_NYUIN_KIKAN_NISUU(out periodFirst, out periodSecond, out stayDays);
            // The tier index (1, 2 or 3) passed to GETTEN_CODE and SETDENCD_LOC follows the
            // condition. For example, 45 days fails the 30-day test and passes the 60-day test, so
            // it is tier 2.
            base.HOKEN_IF((stayDays <= 30));
            base.SET_NUM(ref points, (int)base.GETTEN_CODE(113, 1037, 1, 0d));
            base.SETDENCD_LOC(rec, 1);
            base.HOKEN_ELSE_IF((stayDays <= 60));
            base.SET_NUM(ref points, (int)base.GETTEN_CODE(113, 1037, 2, 0d));
            base.SETDENCD_LOC(rec, 2);
            base.HOKEN_ELSE();
            base.SET_NUM(ref points, (int)base.GETTEN_CODE(113, 1037, 3, 0d));
            base.SETDENCD_LOC(rec, 3);
            base.HOKEN_END_IF();
            base.SBL_NYUIN_GENGAKU(rec, ref points, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.FALSE, SBLBase.HokenDefined.FALSE);
            // If the flag is 1 and the adjustments above changed points, the reference value is
            // moved to the adjusted points before it reaches H30_NYUUIN_GENSAN.
            base.HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(originalPoints == points));
            base.SET_NUM(ref originalPoints, points);
            base.HOKEN_END_IF();
            base.cm_H14TokuteiNyuinGensan(rec, ref points);
            // points is passed by ref and also by value. The value argument is the int as it stood
            // at the time of the call.
            base.cm_H14TokuteiNyuinRyouTouGensan(rec, base.HO_FLAG(), ref points, points);
            base.H30_NYUUIN_GENSAN(rec, base.HO_FLAG(), ref points, originalPoints);
            base.SET_ALGO_HOKEN_LOC(base.GET_HOKEN_REC(rec));
            base.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, points);
            // The search runs before the date-range test, so searchResult exists for the nested
            // HOKEN_EXIST check.
            int searchResult = base.SBL_SEARCH_1_BY_LC(rec, 6327u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            base.HOKEN_IF(base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), SBLBase.HokenDefined.H2404_START_DATE, SBLBase.HokenDefined.H2604_START_DATE));
            base.HOKEN_IF(base.HOKEN_EXIST(searchResult));
            // These are the same day thresholds as the first block, mapped to sequence values 21,
            // 22 and 23.
            base.HOKEN_IF((stayDays <= 30));
            base.SET_HOKEN_SEQ3(rec, 21);
            base.HOKEN_ELSE_IF((stayDays <= 60));
            base.SET_HOKEN_SEQ3(rec, 22);
            base.HOKEN_ELSE();
            base.SET_HOKEN_SEQ3(rec, 23);
            base.HOKEN_END_IF();
            base.HOKEN_END_IF();
            base.HOKEN_END_IF();
            base.HOKEN_IF(!base.cm_Gaihaku(rec, logic, base.HO_FLAG(), points));
            // This is a native C# if, so it runs whatever the HOKEN_IF above recorded. rec is
            // reloaded from REC() so that the final call uses the new record.
            if (base.HOKEN_LOC() != base.GET_HOKEN_REC(rec))
            {
                base.SET_ALGO_REC(base.SRCH_HOKEN_LOC(rec));
                rec = base.REC();
            }
            base.HOKEN_END_IF();
            cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, base.HO_FLAG());
        }
    }

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1074HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1074" };
        /// <summary>
        /// This class has no past-read entries, so ReadPast returns an empty array rather than
        /// null.
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1074HP_JALTAZO202406()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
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
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int itemCount = 0;
            float itemSum = 0f;
            int points = 0;
            int logicResult;
            // Both interface casts must succeed and both modes must match. Only then does the
            // HO_MUKOU bit of the result for 992 end the method before any counting.
            if (((SailBoatLib.IGBINF01)SBLBase.HokenDefined.GB01).GB_G_DPCDataMode == 2 && ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).CurrentPhaseInDeferCall == 1)
            {
                logicResult = base.GETRONRIKEKKA(rec, 992u);
                if ((logicResult & SBLBase.HokenDefined.HO_MUKOU) != 0)
                {
                    return;
                }
            }
            int countRec = rec;
            // The array has two slots, and only the first is set. The second stays at the default
            // value of zero.
            uint[] countLogics = new uint[2];
            countLogics[0] = logic;
            // KENSA_MARUME2 picks 6 or 5 here. Below, the same flag picks R_1SHOHOU or R_1RAIIN,
            // and each choice is combined with R_SAME_HOKEN.
            base.SBL_COUNT_SUM_LC_MARUME(countRec, countLogics, 2, base.KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_SAME_HOKEN, out itemCount, out itemSum);
            base.HOKEN_IF((itemCount >= 2));
            int multiRange = (base.KENSA_MARUME2(rec) ? SBLBase.HokenDefined.R_1SHOHOU : SBLBase.HokenDefined.R_1RAIIN) | SBLBase.HokenDefined.R_SAME_HOKEN;
            uint[] multiLogics = new uint[2];
            multiLogics[0] = logic;
            // With two or more items, the last argument is the GETTEN value rather than the
            // counted sum.
            points = MAKE_TOTAL_MARUME(multiRange, multiLogics, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.TOTAL_KENSA1_BASE, itemCount, base.GETTEN(rec, 1074, 71, 3600, 1, SBLBase.HokenDefined.TEN_SYUYOU_MARKER1()));
            base.KENSAKOUMOKUNUMSTR_IJYOU(points, 2);
            base.HOKEN_ELSE();
            int singleRange = (base.KENSA_MARUME2(rec) ? SBLBase.HokenDefined.R_1SHOHOU : SBLBase.HokenDefined.R_1RAIIN) | SBLBase.HokenDefined.R_SAME_HOKEN;
            uint[] singleLogics = new uint[2];
            singleLogics[0] = logic;
            // With fewer items, the counted itemSum is totalled instead, and the result is
            // recorded with HANI(-1, -1) in place of IJYOU(2).
            points = MAKE_TOTAL_MARUME(singleRange, singleLogics, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.TOTAL_KENSA1_BASE, itemCount, itemSum);
            base.KENSAKOUMOKUNUMSTR_HANI(points, -1, -1);
            base.HOKEN_END_IF();
        }
    }
}
