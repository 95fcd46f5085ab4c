/*
 * Checks logic 14875 against the length of the current stay. It reads the stay period for rec and
 * then looks for 6336 on the record. If the stay is at most 14 days and 6336 is found, the record
 * is scored with its MASTER_TEN value and stamped by SETDENCD_LOC. Otherwise its state is set to
 * HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("E4EC4B4E-5CA3-4947-BAFA-9C5C0FDCDD33")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14875HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14875" };
        string[] MyReadPast = new string[] { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14875HP()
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
            // The zero starting values are never read. The out arguments below are always assigned
            // by the callee.
            int nyuinMonths = 0;
            int nyuinDays = 0;
            int nyuinNissuu = 0;
            // Nothing in this method changes zokusei, so SETDENCD_LOC always receives 0.
            int zokusei = 0;
            // The condition below tests only nyuinNissuu. A stay of 14 days passes the check,
            // while 15 days falls to HOKEN_ELSE.
            HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(this.PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
            // Accepts only when the stay is 14 days or less and item 6336
            // is on the claim.
            HOKEN_IF(nyuinNissuu <= 14 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6336, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // In the passing branch, rec is given as both the source and the target record,
            // together with its own MASTER_TEN value.
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                    SETDENCD_LOC(rec, zokusei);
            HOKEN_ELSE();
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

    }
}
