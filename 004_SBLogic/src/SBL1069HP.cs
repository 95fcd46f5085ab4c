/*
 * Applies one rule to both entries in MyLogic, which GetLogicsHP turns into numbers through
 * ParseMyLogic. CalcHP forwards to the base class. CalcHP_Core makes a single SBL_YUKOU_HI_TEN_LC
 * call for the current rec and passes the logic field, so the same code serves whichever entry is
 * being evaluated. ReadPast returns an empty array.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [Guid("aa7f7a1e-89d8-4b79-a9f3-39dacef12a1b"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1069HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1069", "0-1070" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1069HP()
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
            // The literal arguments are the same for both entries; only logic differs between
            // them.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 2);
        }
    }
}
