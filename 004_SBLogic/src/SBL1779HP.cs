/*
 * Registers logic "0-1779" and validates it through a single SBL_SANTEI_CK call on the current
 * record. There are no ReadPast entries and the phase is the default. The remaining overrides
 * forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("83549afb-36f4-41fd-bdd6-4c184da7ff7f")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1779HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this into the one-element UInt32 array that GetLogicsHP returns.
        /// </summary>
        string[] MyLogic = new string[] { "0-1779" };
        string[] MyReadPast = new string[] {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1779HP()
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

        protected override void CalcHP_Core()
        {
            // The last argument is the current record's own MASTER_TEN value, read through
            // hoken[rec]. The other numbers are fixed for this logic and match SBL1789HP exactly.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }

    }
}
