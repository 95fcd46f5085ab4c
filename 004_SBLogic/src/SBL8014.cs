/*
 * Supplies the logic coded 8014 to the SBLBaseHP framework. Init, the date range and CalcHP pass
 * straight to the base class. GetLogicsHP parses a single logic entry, ReadPast hands back a fixed
 * array of records, and the core calculation step does no work.
 */
using SBLBase;
using System;
using System.Data.Common;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("f2fecc12-0fe7-473c-9b18-cd27b198f519")]
    [AutomationProxy(false)]
    public class SBL8014 : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Only entry passed to ParseMyLogic, so GetLogicsHP reports only what this entry parses
        /// to.
        /// </summary>
        private string[] MyLogic = new string[] { "0-8014" };
        private string[] MyReadPast = new string[]{
			"8014,月,0,1,1600,0,0,0,5",
			"8014,月,0,1,1611,0,0,0,5",
			"8014,月,1,0,2006,0,0,0,5"};
        /// <summary>
        /// Never reassigned in this class, so SBPhase always returns the default phase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL8014()
        {
        }

        // 外部DLL用
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec,
            int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        protected override void CalcHP_Core()
        {
            // No work is done here, so any call that reaches this core step changes nothing.
            return;
        }

        public override string[] ReadPast()
        {
            // Returns the field's own array, so a caller that changes its entries also changes
            // what later calls return.
            return MyReadPast;
        }
    }
}
