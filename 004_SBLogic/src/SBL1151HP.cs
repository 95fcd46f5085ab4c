/*
 * Registers logic 1151. CalcHP_Core books the current record's master points for that logic
 * through SBL_SANTEI with no condition. The other overrides forward to the base class or return
 * the fixed fields, and no past records are requested.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("d4511ca7-4e7b-4f62-bc2d-04e7155bb687")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1151HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these entries into the logic numbers that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = { "0-1151" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1151HP() { ;}

        override public uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        override public String[] ReadPast() { return MyReadPast; }
        override public void Init(object[] oVT) { base.Init(oVT); }
        override public long STARTDATE() { return base.STARTDATE(); }
        override public long ENDDATE() { return base.ENDDATE(); }
        override public Int16 SBPhase() { return MySBPhase; }
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {//入院時食事療養費過算定用チェック

            // The same record is passed as both the target and the source argument.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN());

            return;
        }
    };
}
