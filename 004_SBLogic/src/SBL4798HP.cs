/*
 * Pricing rule for code 4798 checked by a single SBL_SANTEI_CK call on the current record. Its
 * ReadPast entry has 日 as the second field, where SBL4787HP has 月.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// With ClassInterfaceType.None, COM clients see only the implemented interfaces, and the Guid
	/// attribute fixes the COM class id.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("8a6d10a6-044c-493d-a1be-179f04663225")]
	public class SBL4798HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-4798"};
		private string[] MyReadPast = { "4798,日,0,1,4798,0,0,0,1" };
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
		/// This call passes 4 followed by four zeros, while SBL4787HP passes 2, 0, 80, 0, 96. Both
		/// end with 1, logic and 0.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// --------------------------------------
			// ■防）在宅時医学総合管理料（在総管）・在宅がん医療総合診療料
			// --------------------------------------
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, 0);
		}
	}
}
