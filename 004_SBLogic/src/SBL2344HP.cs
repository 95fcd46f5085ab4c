/*
 * Pricing rule registered for codes 2344 and 2345 whose whole check is one SBL_MUKOU_KO_LC call.
 * ReadPast returns an empty array, and the other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("0cdb0bf8-2827-41d1-a8af-0c46bf38ded8")]
	public class SBL2344HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-2344","0-2345" };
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
		/// The call is given oya_logic and oya_logic + 1, with 5 as the fourth argument. With
		/// oya_logic at 2344, that pair matches the two MyLogic entries, 2344 and 2345.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// --------------------------------------
			// ■防）がん患者カウンセリング料
			// --------------------------------------
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
