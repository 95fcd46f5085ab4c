/*
 * Registers logic 7001 with three past-record entries and does no calculation of its own, because
 * CalcHP_Core is empty.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[AutomationProxy(false)]
	[Guid("ada43c06-e9d1-48c7-9aac-2aca1d243cb1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL7001 : SBLBaseHP, ISBLogicHP
    {
		private string[] MyLogic = { "0-7001" };
		/// <summary>
		/// Returned verbatim by ReadPast; the three entries differ only in their fifth field.
		/// </summary>
		private string[] MyReadPast = { "7001,月,2,1,1780,0,0,0,17", "7001,月,2,1,1683,0,0,0,17", "7001,月,2,1,1685,0,0,0,17" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL7001() { }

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
		/// Empty, so nothing is calculated here for 7001.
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
