/*
 * Registers logic 2411 with no ReadPast entries and an empty CalcHP_Core. This class therefore
 * adds no calculation step of its own beyond the base CalcHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("e4c0c4ae-3702-4e56-9f45-466b6f3d6cfc")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2411HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2411" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2411HP()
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
        /// Adds no steps, so nothing here reads rec, logic or any other record.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
    }
}
