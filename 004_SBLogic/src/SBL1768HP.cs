/*
 * Registers logic "0-1768" and asks for one ReadPast entry. CalcHP_Core checks the record through
 * SBL_YUKOU_HI_TEN_LC. The phase is the default and the remaining overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("17fcc6a9-b286-4703-93fd-949a45b86e3a")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1768HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1768" };
        /// <summary>
        /// ReadPast returns this single entry as written. Its first field matches this class's
        /// logic number.
        /// </summary>
        string[] MyReadPast = new string[] { "1768,日,0,1,1768,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1768HP()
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
            // The handles pass through untouched. CalcHP_Core relies only on the inherited rec and
            // logic.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // This is the same call as in SBL14308HP and SBL1435HP, except that it passes 4
            // instead of 5.
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }

    }
}
