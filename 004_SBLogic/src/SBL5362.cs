/*
 * Registers logic 5362 and two past-record entries but calculates nothing itself; 5362 items are
 * calculated or voided in SBL1371HP's CalcHP_Core.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[AutomationProxy(false)]
	[Guid("f15d78b7-bb76-4f25-be40-17a4f0afeafc")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL5362 : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-5362" };
		/// <summary>
		/// Returned verbatim by ReadPast; the two entries differ only in their fifth field.
		/// </summary>
		private string[] MyReadPast = { "5362,月,2,1,2201,0,0,0,1", "5362,月,2,1,4592,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5362() { }

        public override void Init(Object[] oVT)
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

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Empty override: CalcHP forwards to base.CalcHP, and this class adds no 5362-specific
        /// step.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
    }
}
