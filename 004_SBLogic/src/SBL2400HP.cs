/*
 * Registers logics 2400 and 2401 with two ReadPast entries. On calculation it makes one
 * SBL_YUKOU_KO_LC_REIS call for oya_logic and the number after it, together with a one-code list
 * holding 5895.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("907c13f3-5948-4ecc-bb25-936fddd7250f")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2400HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2400", "0-2401" };
        /// <summary>
        /// Both entries start with 2401 and differ only in their fifth field, 2400 against 1060;
        /// ReadPast returns them unchanged.
        /// </summary>
        private string[] MyReadPast = new string[] { "2401,月,0,1,2400,0,0,0,1", "2401,月,0,1,1060,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		
        public SBL2400HP()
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
            // Runs with no condition; keep the trailing 0 after 5895 when adding codes, as in
            // every list passed here.
            SBL_YUKOU_KO_LC_REIS(rec, oya_logic, oya_logic + 1, new uint[] { 5895, 0 }, 5, 0, 0, 0, 0, 0);
        }
    }
}
