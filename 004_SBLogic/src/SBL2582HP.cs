/*
 * Pricing rule registered for codes 2582 and 2583 whose whole check is one SBL_MUKOU_KO_LC call.
 * ReadPast returns an empty array, and the other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("0c3fcb9d-d1f5-487a-8f41-b46b4d2f90b3")]
	public class SBL2582HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-2582", "0-2583" };
		private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override UInt32[] GetLogicsHP()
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// The call is given oya_logic and oya_logic + 1, with 5 as the fourth argument. When
		/// oya_logic is 2582, the pair equals the two MyLogic codes.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// --------------------------------------
			// ■防）外来緩和ケア管理料
			// --------------------------------------
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
