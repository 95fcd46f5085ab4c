/*
 * Rule class for logic code 14870, exposed to COM. Its check first marks the current record
 * HO_MUKOU inside a HOKEN_IF block that tests for a missing 6338 record. Then, whatever that block
 * decided, it calls SETDENCD_LOC(rec, 30) when HOKEN_HOUBETSU_isRousai(rec) is true.
 */
#pragma warning disable 1591

namespace SBLogic
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SailBoatLib;

	/// <summary>
	///		SBL14870 の概要の説明です。
	/// </summary>
	[Guid("09E9E81F-58BA-4e55-BFBD-D62F25294F7B")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14870HP : SBLBase.SBLBaseHP , SBLBase.ISBLogicHP
	{

		//-- データメンバ --
		private string[] MyLogic = new string[] { "0-14870" };
		private string[] MyReadPast = new string[] { };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL14870HP()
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
			// HOKEN_IF and HOKEN_END_IF are plain method calls, not C# branching. The line between
			// them therefore executes every time, and the pair must stay matched when editing.
			HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6338, 6, 0, 0,
						0, 0, 0, 0, 0, 0, 0)));
			/* 無効にする */
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);

			HOKEN_END_IF();

			/* 労災保険の場合 */
			if (HOKEN_HOUBETSU_isRousai(rec)) {
				// This is a real C# if placed after the HOKEN block closes. It runs even when the
				// record was just marked HO_MUKOU.
				SETDENCD_LOC(rec, 30);
			}
		}
	}
}
