/*
 * Registers calculation logic 0-1570 as a COM-visible SBLBaseHP class. It reports an empty
 * read-past list and the default phase. Init, STARTDATE, ENDDATE and CalcHP all pass straight to
 * the base. CalcHP_Core has an empty body, so this class adds no point calculation of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("857b67e6-7021-4c0b-a302-6907b9ade00b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1570HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
                    /// <summary>
                    /// Single logic id in the "0-1570" form, converted by ParseMyLogic in
                    /// GetLogicsHP.
                    /// </summary>
                    private string[] MyLogic = { "0-1570" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1570HP() : base()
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

        /// <summary>
        /// Left empty, so running CalcHP_Core changes no record.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
    }
}
