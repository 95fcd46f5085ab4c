/*
 * Pricing rule for code 4787 checked by a single SBL_SANTEI_CK call on the current record. Its
 * ReadPast entry has 月 as the second field, where SBL4798HP has 日.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("0396cf6f-9b1a-49bb-b61f-564898696174")]
	public class SBL4787HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-4787"};
		private string[] MyReadPast = { "4787,月,0,1,4787,0,0,0,1" };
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
		/// The arguments 2, 0, 80, 0, 96 are the same sequence SBL1907HP passes to
		/// SBL_SEARCH_BY_LC. SBL4798HP passes 4, 0, 0, 0, 0 here, and both calls end with 1, logic,
		/// 0.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// --------------------------------------
			// ■防）在宅時医学総合管理料(在総管)(往診あり)・在宅がん医療総合診療料
			// --------------------------------------
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, 0);
		}
	}
}
