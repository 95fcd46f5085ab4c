/*
 * Registers logic 1769 with one ReadPast entry and, on calculation, makes a single
 * SBL_YUKOU_HI_TEN_LC call for the current record and logic. All other members forward to
 * SBLBaseHP or return a field. It differs from SBL18227HP only in its logic, this ReadPast entry
 * and the helper's second argument, 4 here against 5 there.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("a10a6e3a-4434-450c-89be-26bba7295acd")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1769HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1769" };
        /// <summary>
        /// The first and fifth fields both read 1769, matching the class's own logic.
        /// </summary>
        private string[] MyReadPast = new string[] { "1769,日,0,1,1769,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1769HP()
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
            // Runs with no condition, so every calculation for this logic reaches the helper.
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
