/*
 * Registers three logics, 1900, 1901 and 5258, in one class with no ReadPast entries. CalcHP_Core
 * has an empty body, so this class adds no calculation step beyond what the base CalcHP does.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("adf5fc41-a025-40cd-8f27-64b943837684")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1900HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic receives all three entries, so GetLogicsHP reports each of them for this
        /// one class.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1900", "0-1901", "0-5258" };
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1900HP()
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
        /// <summary>
        /// No step here reads rec or logic, so all three registered logics are treated the same
        /// way.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
    }
}
