/*
 * Rule class for logic code 4351, exposed to COM. It supplies two monthly past-read entries and
 * uses the default phase. Its whole check is a single SBL_SANTEI_CK call on the current record.
 */
#pragma warning disable 1591

namespace SBLogic
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SailBoatLib;

	/// <summary>
	///		SBL4351 の概要の説明です。
	/// </summary>
	[Guid("a1cd6502-d48b-4eae-8777-93c1268af518")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL4351HP : SBLBase.SBLBaseHP , SBLBase.ISBLogicHP
	{

		//-- データメンバ --
		private string[] MyLogic = new string[] { "0-4351" };
		/// <summary>
		/// Both entries begin with 4351. The first names 4351 again and the second names 5907, and
		/// ReadPast hands them to the library unchanged.
		/// </summary>
		private string[] MyReadPast = new string[] { "4351,月,0,1,4351,0,0,0,1", "4351,月,0,1,5907,0,0,0,1" };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL4351HP()
			: base()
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

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// The arguments 2, 0, 80, 0, 96, 1 are fixed, and the final argument is 0 rather than
			// a MASTER_TEN() value, so only rec and logic vary.
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, 0);
		}
	}
}
