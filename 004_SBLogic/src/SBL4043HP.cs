/*
 * Registers logic 4043 whose only rule is a calculation-day check through SBL_SANTEI_CK on the
 * current record with its master points. The ReadPast entry starts with 4043, the same number
 * MyLogic names. All other overrides forward to SBLBaseHP or return the fixed arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("6201bad0-a74b-4dfb-9c70-91021be30d4e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4043HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-4043"};

        private string[] MyReadPast = {"4043,月,0,1,4043,0,0,0,1"};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4043HP()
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
            // These window arguments match SBL1122HP and SBL4021HP exactly, so a change to the
            // check's window would normally be made in all three.
            SBL_SANTEI_CK(rec, 2, 0,
                80, 0,
                96,
                1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
