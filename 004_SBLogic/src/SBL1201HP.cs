/*
 * Declares a COM-visible handler for logic 0-1201 that adds no calculation of its own. GetLogicsHP
 * passes its one "0-1201" entry to ParseMyLogic, ReadPast returns an empty array and SBPhase
 * reports SBPHASE_DEFAULT. Init, STARTDATE, ENDDATE and CalcHP forward straight to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("69eaebac-d15e-406f-8dde-c2951d44588d")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1201HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-1201" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1201HP() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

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

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		/// <summary>
		/// The body is empty, so this override contributes nothing to the calculation for 0-1201.
		/// </summary>
		protected override void CalcHP_Core()
		{
		}
	}
}
