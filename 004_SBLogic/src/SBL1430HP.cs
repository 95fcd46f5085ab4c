/*
 * Rule class for logic code 1430, exposed to COM with a fixed Guid and no generated class
 * interface. It reads no past data and uses the default phase. Its whole check is a single
 * SBL_SANTEI_CK call on the current record.
 */
#pragma warning disable 1591

namespace SBLogic
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SailBoatLib;

	/// <summary>
	///		SBL1430 の概要の説明です。
	/// </summary>
	[Guid("f3372f93-f66d-4302-bbcd-37fbae55737a")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL1430HP : SBLBase.SBLBaseHP , SBLBase.ISBLogicHP
	{

		//-- データメンバ --
		private string[] MyLogic = new string[] { "0-1430" };
		private string[] MyReadPast = new string[] { };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL1430HP()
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
			// The arguments 5, 0, 0, 0, 0, 1 are fixed. The only inputs that vary are rec, logic
			// and the record's own MASTER_TEN() value.
			SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
