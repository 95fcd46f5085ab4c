/*
 * Adds day-based points for logic 4271 through the _WITHOUT_ID variant of SBL_YUKOU_HI_TEN_LC,
 * with no condition around the call. ReadPast is empty, and the remaining overrides forward to
 * SBLBaseHP or return fixed values.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("2ffb947c-1dcd-457f-ad36-0d58b16fb938")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4271HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4271" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4271HP()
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

        //------------------------------------------------------
        // 診療内容    
        //------------------------------------------------------
        protected override void CalcHP_Core()
        {
            // SBL1682HP makes the same call without the _WITHOUT_ID suffix. Every argument here is
            // identical, so the variant name is the only difference.
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 5, 0, 0, 0, 0, 0, logic, 1);// @有効とする上位レコード@主たる保険日ごとにリストの点数が合算される
        }
    }
}
