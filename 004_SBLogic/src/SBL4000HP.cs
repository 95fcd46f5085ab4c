/*
 * For records where IS_GAIRAI holds and NENREI is below 6, adds the CM_KEN_YOU5 surcharge through
 * KASAN and sets print-control flag 4. Two nested HOKEN_IF calls carry these conditions, each
 * closed by its own HOKEN_END_IF. The other overrides forward to SBLBaseHP or return the fixed
 * arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("70253bc9-f9b4-4564-b98c-2cd72ead5880")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4000HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4000" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4000HP()
        {

        }

        public override UInt32[] GetLogicsHP()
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
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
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

        //--------------
        // 診療内容
        //--------------
        protected override void CalcHP_Core()
        {
            HOKEN_IF (hoken[rec].IS_GAIRAI());
                // The comparison is strict: a NENREI of 5 passes, and 6 does not.
                HOKEN_IF ((hoken[rec].NENREI() < 6));
                    // The third argument to KASAN is the code that GETTEN_CODE builds from the
                    // same CM_KASAN and CM_KEN_YOU5 constants plus TEN_KEN_YOU5.
                    KASAN(SBLBase.HokenDefined.CM_KASAN,
                        SBLBase.HokenDefined.CM_KEN_YOU5,
                        GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN,
                            SBLBase.HokenDefined.CM_KEN_YOU5,0,
                            SBLBase.HokenDefined.TEN_KEN_YOU5()));
                    if (HO_FLAG())
                    {
                        // When HO_FLAG is set, rec is reloaded from REC() after KASAN, so
                        // SET_PRINT_CTL_FLAG receives that value rather than the rec used for the
                        // tests above.
                        rec = REC();
                    }
                    SET_PRINT_CTL_FLAG(rec, 4);
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
