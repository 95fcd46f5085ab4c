/*
 * Registers 27 logic numbers that all share one calculation. CalcHP_Core passes the current logic
 * to SBL_YUKOU_HI_TEN_LC with the same fixed arguments whichever of them is being calculated.
 * SBL4772HP makes the identical call for its own six logics. The other overrides return fields or
 * call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("240d3456-ec84-49a7-a484-7b369a410ca7")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4751HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The entries are not in numeric order: 4792 sits between 4762 and 4763, and 14353 comes
        /// last.
        /// </summary>
        string[] MyLogic = {"0-4751", "0-4752", "0-4753", "0-4754", "0-4755", "0-4756", "0-4757", "0-4758", "0-4759", "0-4760", "0-4761", "0-4762", "0-4792", "0-4763", "0-4764", "0-4793", "0-4794", "0-4765", "0-4795", "0-4796", "0-4766", "0-4767", "0-4768", "0-4769", "0-4770", "0-4771", "0-14353"};
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4751HP()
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
            // The only per-logic input is logic. The other arguments stay fixed for all 27
            // entries.
            SBL_YUKOU_HI_TEN_LC(rec, 6, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
