/*
 * Covers logics 4021 and 4022 with one calculation-day check. CalcHP_Core calls SBL_SANTEI_CK with
 * the inherited logic and the current record's master points. ReadPast supplies one entry per
 * logic, each starting with its own number, in the same order as MyLogic.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("88322e92-9c07-46d7-9e7f-516a0b74ce58")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4021HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4021", "0-4022" };

        private string[] MyReadPast = { "4021,月,0,1,4021,0,0,0,1", "4022,月,0,1,4022,0,0,0,1" };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4021HP()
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

        //---------------
        // 算定日チェック
        //-----------------
        protected override void CalcHP_Core()
        {
            // These arguments are identical to SBL1122HP and SBL4043HP. Only the logic value
            // changes between the 4021 and 4022 runs.
            SBL_SANTEI_CK(rec, 2, 0,
                    80, 0,
                    96,
                    1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
