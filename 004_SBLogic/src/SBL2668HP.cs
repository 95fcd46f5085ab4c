/*
 * Handles logics 2668 and 2669 with one call to SBL_MUKOU_KO_LC on the current record, passing the
 * inherited oya_logic and oya_logic + 1. Nothing else is computed; the other overrides return
 * fixed fields or forward to the base class.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("e1d3e2d4-3f4e-4fd1-9c29-90edaa9b6e91")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL2668HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Two consecutive logic numbers are registered for this one handler.
        /// </summary>
        private string[] MyLogic = { "0-2668", "0-2669" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2668HP()
            : base()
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
            // The cast keeps oya_logic + 1 a uint; for an oya_logic of 2668 the pair passed is
            // 2668 and 2669, followed by mode 5 and zeros.
            SBL_MUKOU_KO_LC(rec, oya_logic, (uint)(oya_logic + 1), 5, 0, 0, 0, 0, 0);
        }
    }
}
