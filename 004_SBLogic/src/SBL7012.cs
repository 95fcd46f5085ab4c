/*
 * Registers logic 7012 with two past-record entries and calculates nothing, because CalcHP_Core is
 * empty. Apart from the logic number and one fewer past entry, it matches SBL7001.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("469cb0ed-abca-422f-9f0b-f491a32cda68")]
	[AutomationProxy(false)]
	public class SBL7012 : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-7012" };
		/// <summary>
		/// The same entries as SBL7001's first and third, with 7012 in the first field.
		/// </summary>
		private string[] MyReadPast = { "7012,月,2,1,1780,0,0,0,17", "7012,月,2,1,1685,0,0,0,17" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL7012() { }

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
        /// Empty override, so CalcHP does no 7012-specific work.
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
