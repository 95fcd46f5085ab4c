/*
 * Pricing rule registered for codes 2096 and 2097 whose whole check is one SBL_MUKOU_KO_LC call.
 * ReadPast returns an empty array, and the other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("889d35f7-f2af-4aac-8f75-8100db7931b2")]
	public class SBL2096HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-2096", "0-2097" };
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
		/// oya_logic is 2096, that pair is exactly the two MyLogic codes, which are one apart.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// --------------------------------------
			// ■防）がん患者在宅総合診療加算 
			// --------------------------------------
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
