/*
 * Pricing rule for code 14363 whose single check is one SBL_SANTEI_CK call for the current record,
 * given that record's MASTER_TEN. GetLogicsHP, ReadPast and SBPhase return this class's fields,
 * and the other public overrides forward to SBLBaseHP unchanged.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ClassInterfaceType.None means COM clients reach this class only through the interfaces it
	/// implements, and the Guid attribute fixes its COM class id.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("4C8CB8EE-7F27-4740-A2CF-09A2BA597DDA")]
	public class SBL14363HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-14363"};
		/// <summary>
		/// ReadPast returns this array itself, not a copy, so a caller that writes into it changes
		/// what later calls see.
		/// </summary>
		private string[] MyReadPast = { "14363,月,12,1,14363,0,0,0,1" };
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
		/// SBL4787HP and SBL4798HP pass 0 as the last SBL_SANTEI_CK argument; this call passes
		/// hoken[rec].MASTER_TEN() instead.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// -------------------------------------------------			
			// ■防）救急医療管理加算・初期加算-----１　月につき　２　回以下
			// -------------------------------------------------
			SBL_SANTEI_CK(rec, 2, 0, 0, 2, 96, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
