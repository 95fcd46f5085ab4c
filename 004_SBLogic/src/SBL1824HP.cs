/*
 * Handles logic 1824 with a single call to the inherited SBL_MUKOU_KO_LC_SHOHOU_ID3. It passes
 * code 1824, the value 992, a one-entry code list of 1824 and a one-entry list holding
 * HokenDefined.EISEI. The other overrides return fixed fields or forward to the base class.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("ca34a755-4ee5-4c24-a882-0d9fd671bc57")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1824HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1824" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1824HP()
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
            // Both lists end with 0, the terminator used for code lists across these handlers;
            // EISEI is cast to uint to fit the array type, and 6 is the final argument as passed.
            SBL_MUKOU_KO_LC_SHOHOU_ID3(rec, 1824, 992, new uint[]{ 1824, 0 }, new uint[]{ (uint) HokenDefined.EISEI, 0 }, 6);
        }
    }
}
