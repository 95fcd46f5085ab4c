/*
 * Registers logic 1710 and requests one past-record entry through ReadPast. CalcHP_Core books the
 * current record's master points through SBL_SANTEI_CK with no condition.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("5d8976c6-298b-431a-bcdb-cf68b54dcbda")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1710HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1710" };
        /// <summary>
        /// ReadPast hands back this array unchanged, and the caller interprets its comma-separated
        /// fields.
        /// </summary>
        private string[] MyReadPast = { "1710,日,0,1,1710,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1710HP() { ;}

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
        {
            // Uses the checked variant with the constant arguments 4, 0, 0, 0, 0, 1, the same ones
            // the other SBL_SANTEI_CK callers pass.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    };
}
