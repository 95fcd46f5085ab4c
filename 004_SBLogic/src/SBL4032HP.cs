/*
 * Grants day-based points for logic 4032 only after SBL_COUNT_SUM_LC reports at least three
 * matching records. The count is returned through an out parameter and tested by a single
 * HOKEN_IF. The remaining overrides forward to SBLBaseHP or return fixed arrays, and ReadPast is
 * empty.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("ab62fd89-37b3-48d2-b121-35a2924824a8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4032HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4032" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4032HP()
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
            Int32 count;
            float FirstmonthDays;

            // The search list is logic followed by 0. count is filled here before the HOKEN_IF
            // reads it.
            SBL_COUNT_SUM_LC(rec, new UInt32[2] { logic, 0 }, 2, 6, 0,
                0, 0, 0, 0, out count, out FirstmonthDays);

            // A count of 2 yields nothing. A count of 3 or more adds the points, passing 6 as the
            // same second argument used in the count.
            HOKEN_IF ((count >= 3));
                SBL_YUKOU_HI_TEN_LC(rec, 6, 0, 0, 0, 0, 0, logic, 1);
            HOKEN_END_IF();
        }
    }
}
