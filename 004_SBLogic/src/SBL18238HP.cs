/*
 * Registers logic 18238 with one ReadPast entry. On calculation it searches for a record under its
 * own logic and marks the current record HO_MUKOU only when that match lies before it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("816E4C3C-C025-4e70-81B8-4619324E4F20")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18238HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-18238" };
        /// <summary>
        /// The first and fifth fields both read 18238, matching the class's own logic.
        /// </summary>
        private string[] MyReadPast = new string[] { "18238,月,0,1,18238,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL18238HP()
        { }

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
            //レセ減点区分（随時）
            int rec_ReceZISOKUKB = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);

            // rec_ReceZISOKUKB < rec requires the match at a lower index than the current record.
            // With rec at 5, a match at 3 marks rec, while a match at 5 or 8 leaves it untouched.
            HOKEN_IF(HOKEN_EXIST(rec_ReceZISOKUKB) && rec_ReceZISOKUKB < rec);
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
