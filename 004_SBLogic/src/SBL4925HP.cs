/*
 * Invalidates logic 4925 when it has been counted at least twice and CK_INAI accepts R_CAL_6M
 * together with the first record's HOK_COMEH_NO. SBL_COUNT_SUM_LC and SBL_SEARCH_1_BY_LC take the
 * same 2, -5 and 80 arguments, so count and firstRec come from matching searches. The ReadPast
 * entry differs from its siblings in its third field, which is 6.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("089ad205-6e8b-41ed-bb1d-a61efd22442c")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4925HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4925" };

        private string[] MyReadPast = { "4925,月,6,1,4925,0,0,0,1" };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4925HP()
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
            float firstmonthDays;
            Int32 firstRec;

            SBL_COUNT_SUM_LC(rec, new UInt32[2] { logic, 0 }, 2, 2, -5,
                80,
                0, 0, 0, out count, out firstmonthDays);

            // firstRec is the index of a record carrying this logic. hoken[firstRec] provides the
            // number that CK_INAI compares.
            firstRec = SBL_SEARCH_1_BY_LC(rec, logic, 2, -5,
                    80,
                    0, 0, 0, 0, 0, 0, 0);

            // && short-circuits, so hoken[firstRec] is read only when count is 2 or more. The cast
            // to int narrows whatever HOK_COMEH_NO returns.
            HOKEN_IF (count >= 2 && CK_INAI(
                    SBLBase.HokenDefined.R_CAL_6M,
                    (int)(hoken[firstRec].HOK_COMEH_NO())));
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
