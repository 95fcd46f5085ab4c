/*
 * Handles logic codes 4600 and 4601 and lists one past-data entry for 4601 through ReadPast. Its
 * calculation is a single SBL_MUKOU_KO_LC call, and CalcHP passes its arguments straight to the
 * base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("3E34F167-FB9F-4be6-9E0B-F528C6BD833F")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4600HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-4600", "0-4601" };
		private string[] MyReadPast = {
		"4601,日,0,1,4601,0,0,0,1"
				  };

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4600HP()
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
			// The second code is derived from the first: with this.logic 4600 it is 4601, which
			// matches the second MyLogic entry.
			SBL_MUKOU_KO_LC(this.rec, this.logic, this.logic + 1, 4, 0, 0, 0, 0, 0);
		}
	}
}
