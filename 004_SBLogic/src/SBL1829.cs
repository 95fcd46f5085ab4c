/*
 * Defines calculation units that pair a logic-id string with a CalcHP_Core routine and derive from
 * the SBLBase classes through the ISBLogicHP interface. Their public overrides only return their
 * own fields or forward to the base, so each class's own behaviour sits in CalcHP_Core. The two
 * 1829 classes search the current record's range for related logic codes. Inside nested
 * HOKEN_IF/HOKEN_END_IF blocks they add or compute items, moving rec to REC() whenever HO_FLAG()
 * is true, and finish by passing their logic id to SET_PRITY_LC_INSHOHU. The other four classes
 * make a single base helper call each.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// 創傷処置シーリング加算
    /// </summary>
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1829HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Single logic-id entry that GetLogicsHP hands to ParseMyLogic; SBL1829HP below holds the
        /// same "0-1829" entry, so both classes answer to the same id.
        /// </summary>
        private string[] MyLogic = {"0-1829"};
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = {};
        private short MySBPhase = (short)SBPHASE_DEFAULT;

        public SBL1829HP_JALTAZO201804() : base()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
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

        /// <summary>
        /// 改正時期の設定
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }
        /// <summary>
        /// Forwards all four arguments unchanged; the class-specific steps are in CalcHP_Core.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // cmRec serves both as a search result and as the ref target that KASAN_AND_SETLOC
            // fills, so its meaning changes from step to step; ispRec keeps one search result past
            // those overwrites.
            int ispRec = 0;
            int cmRec = 0;
            // The numeric-modifier block runs only in Hoken7Mode; otherwise control goes straight
            // to the 5209 search.
            if (Hoken7Mode)
            {
                cmRec = SBL_SEARCH_1_BY_LC(rec, 5899, SearchPeriod.RANGE);
                // Outer condition: the current record has HOKEN_GAI() equal to 0 and no 5899 item
                // exists in the searched range.
                HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && HOKEN_NOT_EXIST(cmRec));
                // The result goes into ispRec because cmRec is overwritten by the next call and
                // the inner condition still needs it.
                ispRec = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, -1, -1, SearchPeriod.RANGE, 0, 0, 0, 0, R_MUKOU_MUSHI_REC);
                // Adds an ID_SUUJI_SHUSHOKU item with zero points and writes its location into
                // cmRec.
                KASAN_AND_SETLOC(ID_SUUJI_SHUSHOKU, 0, 0L, ref cmRec);
                // HOKEN_IF is an ordinary method call, so the C# statements inside its block still
                // execute; this HO_FLAG() check is what keeps rec from moving to REC() when the
                // flag is false.
                if (HO_FLAG())
                {
                    rec = REC();
                }
                // Inner condition: SET_SUUJI_SHUSHOKU is applied to the added item only when
                // ispRec shows no existing ID_SUUJI_SHUSHOKU item.
                HOKEN_IF(HOKEN_NOT_EXIST(ispRec));
                SET_SUUJI_SHUSHOKU(cmRec, TANNI_JIKOKU, halgo9_tmpstr3);
                // Closes the inner block first and then the outer one; the calls must stay nested
                // in this order.
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            // Runs whether Hoken7Mode was on or not, and rec here may already have moved to REC()
            // above.
            cmRec = SBL_SEARCH_1_BY_LC(rec, 5209, SearchPeriod.RANGE);
            // 5209 is taken only when the current record also passes IS_GAIRAI() and IS_TSUJYOU();
            // the 5308 step below needs only the item to exist.
            HOKEN_IF(HOKEN_EXIST(cmRec) && hoken[rec].IS_GAIRAI() && hoken[rec].IS_TSUJYOU());
            // The point value comes from the found record's own MASTER_TEN().
            SBL_SANTEI(cmRec, rec, 5209, hoken[cmRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            cmRec = SBL_SEARCH_1_BY_LC(rec, 5308, SearchPeriod.RANGE);
            HOKEN_IF(HOKEN_EXIST(cmRec));
            SBL_SANTEI(cmRec, rec, 5308, hoken[cmRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            // The 6443 search result serves only as the condition and is not kept, so cmRec still
            // holds the 5308 result until KASAN_AND_SETLOC overwrites it.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6443, SearchPeriod.RANGE)));
            // Adds CM_KASAN 352 using the value GETTEN_CODE returns for that same code, cast to
            // double.
            KASAN_AND_SETLOC(CM_KASAN, 352, (double)GETTEN_CODE(CM_KASAN, 352, 0, 0), ref cmRec);
            if (HO_FLAG())
            {
                rec = REC();
                // Marks the added record as already computed and made here, and tags logic_code2
                // with 1829; these writes happen only in the HO_FLAG() branch.
                hoken[cmRec].status.tensuu_ga_keisansareta = 1;
                hoken[cmRec].status.make_de_tukurareta = 1;
                hoken[cmRec].logic_code2 = 1829;
            }
            HOKEN_END_IF();
            // Only bits[0] is set, to this unit's logic id; bits[1] stays zero when
            // SET_PRITY_LC_INSHOHU receives the array with 1.
            uint[] bits = new uint[2];
            bits[0] = logic;
            SET_PRITY_LC_INSHOHU(bits, 1);
        }
    }

    /// <summary>
    /// 創傷処置シーリング加算
    /// </summary>
    [AutomationProxy(false)]
    [Guid("FC13E1BC-EFAA-4392-BDC5-B767344637D9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1829HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Same logic id as SBL1829HP_JALTAZO201804; this class carries a fixed Guid, while that
        /// one has none.
        /// </summary>
        private string[] MyLogic = {"0-1829"};
        private string[] MyReadPast = {};
        private short MySBPhase = (short)SBPHASE_DEFAULT;

        public SBL1829HP() : base()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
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

        /// <summary>
        /// 改正時期の設定
        /// </summary>
        /// <returns></returns>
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
            int ispRec = 0;
            int cmRec = 0;
            if (Hoken7Mode)
            {
                // The Hoken7Mode block and the 5209 and 5308 steps match the JALTAZO201804 variant
                // step for step; the two classes differ only after the 5308 step.
                cmRec = SBL_SEARCH_1_BY_LC(rec, 5899, SearchPeriod.RANGE);
                HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && HOKEN_NOT_EXIST(cmRec));
                ispRec = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, -1, -1, SearchPeriod.RANGE, 0, 0, 0, 0, R_MUKOU_MUSHI_REC);
                KASAN_AND_SETLOC(ID_SUUJI_SHUSHOKU, 0, 0L, ref cmRec);
                if (HO_FLAG())
                {
                    rec = REC();
                }
                HOKEN_IF(HOKEN_NOT_EXIST(ispRec));
                SET_SUUJI_SHUSHOKU(cmRec, TANNI_JIKOKU, halgo9_tmpstr3);
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            cmRec = SBL_SEARCH_1_BY_LC(rec, 5209, SearchPeriod.RANGE);
            HOKEN_IF(HOKEN_EXIST(cmRec) && hoken[rec].IS_GAIRAI() && hoken[rec].IS_TSUJYOU());
            SBL_SANTEI(cmRec, rec, 5209, hoken[cmRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            cmRec = SBL_SEARCH_1_BY_LC(rec, 5308, SearchPeriod.RANGE);
            HOKEN_IF(HOKEN_EXIST(cmRec));
            SBL_SANTEI(cmRec, rec, 5308, hoken[cmRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            // Unlike the 6443 step of the other variant, this search result is kept in cmRec and
            // combined with CHECK_KEISAN_HANNI on GET_KEISAN_DATE(), 0 and H2404_START_DATE.
            cmRec = SBL_SEARCH_1_BY_LC(rec, 6288, SearchPeriod.RANGE);
            HOKEN_IF(HOKEN_EXIST(cmRec) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H2404_START_DATE));
            // 258, 262 and 263 follow one pattern: each code's own GETTEN_CODE value is the
            // amount, and no status flags or logic_code2 are set, unlike the 352 item in the other
            // variant.
            KASAN_AND_SETLOC(CM_KASAN, 258, (double)GETTEN_CODE(CM_KASAN, 258, 0, 0), ref cmRec);
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            // 6293 and 6294 are tested independently, so both additions can apply in one pass,
            // each overwriting cmRec through KASAN_AND_SETLOC.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6293, SearchPeriod.RANGE)));
            KASAN_AND_SETLOC(CM_KASAN, 262, (double)GETTEN_CODE(CM_KASAN, 262, 0, 0), ref cmRec);
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6294, SearchPeriod.RANGE)));
            KASAN_AND_SETLOC(CM_KASAN, 263, (double)GETTEN_CODE(CM_KASAN, 263, 0, 0), ref cmRec);
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            // As in the other variant, only the first slot carries the logic id before
            // SET_PRITY_LC_INSHOHU.
            uint[] bits = new uint[2];
            bits[0] = logic;
            SET_PRITY_LC_INSHOHU(bits, 1);
        }
    }

    /// <summary>
    /// 褥瘡対策衛生材料加算
    /// </summary>
    [AutomationProxy(false)]
    [Guid("BDD7E57B-16C6-435A-AACC-A72DE994CB17")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1712HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Logic-id entry for this unit, parsed the same way as in the 1829 classes.
        /// </summary>
        private string[] MyLogic = {"0-1712"};
        private string[] MyReadPast = {};
        private short MySBPhase = (short)SBPHASE_DEFAULT;

        public SBL1712HP() : base()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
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

        /// <summary>
        /// 改正時期の設定
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            // Returns the field, which is set once to SBPHASE_DEFAULT and never reassigned in this
            // class.
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // All of this unit's work is one SBL_YUKOU_HI_TEN_LC call on rec with the class's
            // logic id; it differs from SBL1163HP only in the second argument, 5 here and 4 there.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }
    }

    /// <summary>
    /// 特定保険医療材料加算
    /// </summary>
    [AutomationProxy(false)]
    [Guid("B5CE6B4F-A140-4BAD-AD8B-8562177E50AE")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1702HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-1702"};
        private string[] MyReadPast = {};
        private short MySBPhase = (short)SBPHASE_DEFAULT;

        public SBL1702HP() : base()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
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
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // The whole calculation is a single YUKOU_HI_TEN_LC_WITH_BUI call with R_1RAIIN and
            // the logic id; SBL1153HP has the same body.
            YUKOU_HI_TEN_LC_WITH_BUI(R_1RAIIN, logic, 1);
        }
    }

    /// <summary>
    /// 歯科用貴金属加算
    /// </summary>
    [AutomationProxy(false)]
    [Guid("1989C800-353C-4AFF-99F0-0C1F0B0D0FE6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1163HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-1163"};
        /// <summary>
        /// The only non-empty ReadPast list among these classes; its one comma-separated entry
        /// includes this unit's id 1163, and ReadPast returns it as is.
        /// </summary>
        private string[] MyReadPast = {"1163,日,0,1,1163,0,0,0,1"};
        private short MySBPhase = (short)SBPHASE_DEFAULT;

        public SBL1163HP() : base()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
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
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Same call as SBL1712HP, with 4 as the second argument.
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }
    }

    /// <summary>
    /// 造影剤注入ユニット加算
    /// </summary>
    [AutomationProxy(false)]
    [Guid("8A204A56-8DFD-4A82-8162-FD34502B3410")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1153HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-1153"};
        private string[] MyReadPast = {};
        private short MySBPhase = (short)SBPHASE_DEFAULT;

        public SBL1153HP() : base()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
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
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Identical to SBL1702HP's body; the two classes differ only in MyLogic and Guid.
            YUKOU_HI_TEN_LC_WITH_BUI(R_1RAIIN, logic, 1);
        }
    }
}
