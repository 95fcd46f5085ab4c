/*
 * Registers calculation logic 0-1581 as a COM-visible SBLBaseHP class. It reports an empty
 * read-past list and the default phase, and the other members pass straight to the base. Its only
 * custom step is in CalcHP_Core, which applies the current record's master points through
 * SBL_SANTEI.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("C3CC56BD-17FD-43ba-B7CC-55EA96C62ADD")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1581HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
                    private string[] MyLogic = { "0-1581" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1581HP() : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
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
            // rec is passed as both the source and the target record, with the master points read
            // from that same record and a final argument of 1.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
        }
    }
}
