/*
 * Sends logic codes 0-14342 and 0-14343 to a single rule that marks a logic invalid against its
 * parent logic pair. The class reads no past receipts and runs in the default phase. CalcHP_Core
 * makes one call to SBL_MUKOU_KO_LC, and every other override passes straight through to
 * SBLBaseHP.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("1354E45B-CC55-4017-8DC7-5EACBD6A0AE4"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14342HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these "prefix-code" strings into the uint array that GetLogicsHP
        /// returns, so both codes reach this class.
        /// </summary>
        string[] MyLogic = {
            "0-14342",
            "0-14343"
        };

        string[] MyReadPast = new string[0] {
        };

        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14342HP()
            :
            base()
        {
        }


        public override uint[] GetLogicsHP()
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

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        protected override void CalcHP_Core()
        {
            // rec and oya_logic come from the base class, and the logic pair passed is oya_logic
            // and oya_logic + 1; the 5 and the trailing zeros go through unchanged.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
