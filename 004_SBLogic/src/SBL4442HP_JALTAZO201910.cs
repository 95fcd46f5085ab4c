/*
 * Declares a COM-visible calculation class that reports four logic codes, no past reads and the
 * default phase, passes the calculation entry and setup straight to its base class, and supplies
 * CalcHP_Core as the per-record step.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
    [Guid("b97eec0d-4e44-4fe4-b14a-0825ba063eb4")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4442HP_JALTAZO201910 : SBLBase.SBLBaseHP_JALTAZO201910_Kaigo, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these strings into the uint values that GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-4442", "0-4455", "0-4468", "0-4481" };
        /// <summary>
        /// Stays empty, so ReadPast returns an empty array.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP() => ParseMyLogic(MyLogic);
        public override string[] ReadPast() => MyReadPast;
        public override void Init(Object[] oVT) => base.Init(oVT);
        public override long STARTDATE() => base.STARTDATE();
        public override long ENDDATE() => base.ENDDATE();

        public override short SBPhase() => MySBPhase;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Passes rec twice along with the master points from hoken[rec], before the next line
            // sets the unit count from the service code.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            SetTanisuuFromServiceCode(rec, MASTER_TEN(rec), false);
        }
    }
}
