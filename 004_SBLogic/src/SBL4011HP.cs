/*
 * Invalidates logic 4011 on the current record when an earlier record carries the same SHOCHI_ID3
 * and SHOCHI_NCODE. Among records with that code, only the earliest is left untouched by this
 * rule. The other overrides forward to SBLBaseHP or return fixed arrays, and ReadPast is empty.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("fafe4bc0-2611-4421-bb3b-60bf87818ab3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4011HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4011" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        public SBL4011HP()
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

        //------------
        // 診療内容
        //------------
        protected override void CalcHP_Core()
        {
            Int32 idx;

            idx = SBL_SEARCH_1_BY_CODE(rec,
                hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(),
                -1, 6, 0, 0, 0, 0,
                0, 0, 0, 0, 0);

            // idx < rec admits only earlier positions. A match at 3 with the current rec at 7
            // fires the rule; a match that is rec itself does not.
            HOKEN_IF (HOKEN_EXIST(idx) && idx < rec);
                // The literal 4011 stands where sibling classes pass logic. It equals the only
                // entry in MyLogic.
                SBL_JYOUTAI_KETUSTEI(rec, 4011, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
