/*
 * Registers the single logic "0-1435" and checks it through SBL_YUKOU_HI_TEN_LC with the same
 * fixed arguments as SBL14308HP. There are no ReadPast entries and the phase is the default. Every
 * other override forwards to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("e17e547b-897c-41bd-9b11-d87dae6a53e7")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1435HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic converts this one-entry list into the UInt32 array that GetLogicsHP
        /// returns.
        /// </summary>
        string[] MyLogic = new string[] { "0-1435" };
        /// <summary>
        /// No entries, so ReadPast returns an empty array.
        /// </summary>
        string[] MyReadPast = new string[] { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1435HP()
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
            // All four handles go to the base unchanged. rec and logic, which CalcHP_Core reads,
            // are inherited members and are not set in this class.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }

    }
}
