/*
 * Defines a COM-exposed rule class for STR_LOGIC_4326, with no past-read records and the default
 * phase, and forwards every other override to SBLBaseHP. CalcHP_Core wraps one
 * SBL_JYOUTAI_KETUSTEI call with HO_MUKOU in a HOKEN_IF on the negated IS_GAIRAI test. That block
 * has no HOKEN_ELSE.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("952f9d5f-9871-407b-8db8-86253b15aea5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4326HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { HokenDefined.STR_LOGIC_4326 };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4326HP()
            : base()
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

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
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

            // The negation is applied in C# before the value reaches HOKEN_IF, so this block is
            // tied to records for which IS_GAIRAI returns false.
            HOKEN_IF(!hoken[rec].IS_GAIRAI());
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
