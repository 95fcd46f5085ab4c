/*
 * Submits each record under logic 0-4592 with 0 as its point value, with no searches or
 * conditions; the other overrides return fixed settings or pass to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.SqlClient;

namespace SBLogic
{
	[Guid("b6151bf5-480d-4f68-bf46-f74f4c0a8eab")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4592HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = {
			"0-4592",
		};

       private string[] MyReadPast = {
		};

		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4592HP()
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
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
				// The last argument is the point value, fixed at 0 here, where the other
				// calculations pass master points or a computed total.
				SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, 0);
		}
	}
}
