/*
 * Registers the two logics 2130 and 2131 and handles both with one SBL_MUKOU_KO_LC call. That call
 * receives oya_logic and the number after it. No ReadPast entries are requested, the phase is the
 * default, and the other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("12d3ef5f-a8b5-4006-a03c-3bdce5df844d")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2130HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// If oya_logic is 2130, the pair passed in CalcHP_Core is 2130 and 2131, the same two
        /// numbers listed here.
        /// </summary>
        string[] MyLogic = new string[] { "0-2130", "0-2131" };
        /// <summary>
        /// Empty, so ReadPast returns no entries.
        /// </summary>
        string[] MyReadPast = new string[] {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2130HP()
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
            // Both logic arguments are derived from oya_logic rather than logic. The same pair is
            // therefore passed whichever of the two listed logics is running.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }

    }
}
