/*
 * Pricing rule for code 1770 whose only check is one SBL_YUKOU_HI_TEN_LC call on the current
 * record and logic, ending with 1. Every other override forwards to SBLBaseHP or returns a field.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("8cf5fa14-29a8-4589-988d-5748e288219a")]
	public class SBL1770HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-1770"};
		/// <summary>
		/// Past-read entry for code 1770. Its second field is 日, where SBL1907HP and SBL4787HP use
		/// 月. ReadPast returns this array itself, not a copy.
		/// </summary>
		private string[] MyReadPast = { "1770,日,0,1,1770,0,0,0,1" };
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

		protected override void CalcHP_Core()
		{
			// --------------------------------------------------
			// ■防）外来分化学療法加算２（月１回）
			// --------------------------------------------------
			SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
		}
	}
}
