/*
 * Registers logics 2110 and 2111 with no ReadPast entries. On calculation it makes one
 * SBL_MUKOU_KO_LC call built from oya_logic, and every other member forwards to SBLBaseHP or
 * returns a field.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("eb12cf45-c128-47bf-8d06-186f8d0f840e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2110HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Two consecutive numbers, the same shape as the oya_logic and oya_logic + 1 pair passed
        /// in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = new string[] { "0-2110", "0-2111" };
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2110HP()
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
            // Worked example: if oya_logic held 2110, the pair passed would be 2110 and 2111; the
            // call runs with no condition.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
