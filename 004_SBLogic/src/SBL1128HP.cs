/*
 * Registers logic 1128 with one past-read entry. Its CalcHP_Core does no point work of its own: it
 * only calls CHANGE_LOGIC with 1133. The other overrides return this class's fields or pass
 * straight to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("5b161064-0575-4a31-bb6d-f5d884d45809")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1128HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {"0-1128"};
        /// <summary>
        /// ReadPast returns this single comma-separated entry unchanged. It names 1128 in both its
        /// first and fifth fields.
        /// </summary>
        string[] MyReadPast = { "1128,日,0,1,1128,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1128HP()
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
            // This is the only work done for 1128; any points come from whatever CHANGE_LOGIC does
            // with 1133.
            CHANGE_LOGIC(1133);
        }
    }
}
