/*
 * Pricing rule registered for codes 2550, 2551, 2564 and 2565, checked by one SBL_MUKOU_KO_LC
 * call. ReadPast returns an empty array, and the other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("3a26231e-e228-4d7f-8c60-e6f4def67211")]
	public class SBL2550HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-2550", "0-2551", "0-2564", "0-2565" };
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
		/// The call covers oya_logic and oya_logic + 1. With oya_logic at 2550 that pair is 2550
		/// and 2551, and at 2564 it is 2564 and 2565, so the four codes form two consecutive pairs.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// --------------------------------------
			// ■防）早期リハビリテーション加算・摂食機能療法
			// --------------------------------------
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
