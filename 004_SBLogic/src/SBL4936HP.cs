/*
 * Sets SETDENCD_LOC to 1 on the current record only when the calculation date falls outside the
 * range from H1804_START_DATE to KEISAN_END_DATE. Even then, it applies only if ROUJIN_HOKEN_REC
 * or SEIHO_AGE70OVER_REC holds for that record. The remaining overrides forward to SBLBaseHP or
 * return fixed arrays, and ReadPast is empty.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("e166dfb3-a3c9-438f-9551-309aa63488f5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4936HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4936" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4936HP()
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
        //----------------------------------------
        // 痙攣性発声障害克服訓練時酸素吸入
        //----------------------------------------
        protected override void CalcHP_Core()
        {
            // The empty braces make dates inside the range take no action, so the else branch
            // holds the only rule.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE)) { }
            else
            {
                // Either condition alone is enough. This HOKEN_IF is closed by the HOKEN_END_IF
                // inside the same else block.
                HOKEN_IF (ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
                    SETDENCD_LOC(rec, 1);
                HOKEN_END_IF();
            }
        }
    }
}
