/*
 * Registers the single logic "0-14308" and runs its check by calling SBL_YUKOU_HI_TEN_LC from
 * CalcHP_Core. It requests no ReadPast entries and reports the default phase. Init, STARTDATE,
 * ENDDATE and CalcHP pass straight through to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("9119DF46-AB5E-4d1d-883D-1E4BBA25ACE8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14308HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP hands this list to ParseMyLogic to get the UInt32 values it returns. A
        /// single entry yields the one logic handled here.
        /// </summary>
        string[] MyLogic = new string[] { "0-14308" };
        /// <summary>
        /// Empty, so ReadPast returns an array with no entries.
        /// </summary>
        string[] MyReadPast = new string[] { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14308HP()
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
            // The call takes the inherited rec and logic, the fixed value 5, five zeros and a
            // final 1. Only the 5 differs from the call in SBL1768HP, which passes 4.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }

    }
}
