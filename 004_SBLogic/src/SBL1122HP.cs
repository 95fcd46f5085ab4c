/*
 * Registers logic 1122 as a COM-visible SBLBaseHP subclass whose only rule is a calculation-day
 * check through SBL_SANTEI_CK, using the current record and its master points. The other overrides
 * return the fixed arrays or defer to the base. The single ReadPast entry starts with the same
 * 1122 that MyLogic names.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("adeaaede-698b-4b34-8a8d-ac01d4b02ace")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1122HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-1122"};

        private string[] MyReadPast = {"1122,月,0,1,1122,0,0,0,1"};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1122HP()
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
        // 算定日チェック
        //----------------------------------------
        protected override void CalcHP_Core()
        {
            // These window arguments (2, 0, 80, 0, 96, 1) are identical to those in SBL4021HP and
            // SBL4043HP, so the three checks behave alike apart from the logic value.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
