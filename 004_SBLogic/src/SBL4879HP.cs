/*
 * Passes the record's SHOCHI_ID3 and SHOCHI_NCODE to SBL_SANTEI_CODE_CK unconditionally, together
 * with 5, 1 and the current logic, rather than passing an amount as the SBL_SANTEI_CK callers do.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 未受服ＨＰ認定作成ロジック(4879)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("77df2ef2-ea05-451e-a597-17e496fe3653")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL4879HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-4879" };
		/// <summary>
		/// Empty, so no earlier data is requested for 4879.
		/// </summary>
		private string[] MyReadPast        = new string[] { };
		private short    MySBPhase         = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		//***************************************************************************
		// 以下は、特に変更する必要がありません
		//***************************************************************************
		#region 継ロジック共通(EndDate,StartDate,GetLogicsHP,ReadPast,Init,CalcLogic)
		public override uint[]   GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void     Init( object[] oVT )
		{
            base.Init( oVT );
		}
		public override long     STARTDATE()
		{
			return base.STARTDATE();
		}
		public override long     ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short    SBPhase()
		{
			return MySBPhase;
		}
		public override void  CalcHP( int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf )
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}
		#endregion

		/// <summary>
		/// ロジック本体
		/// </summary>
		protected override void CalcHP_Core()
		{
			// No test precedes this call, so every record reaching this logic makes it and there
			// is no HO_MUKOU path here. The two codes are read from the record at call time.
			SBL_SANTEI_CODE_CK(
					rec			,
					5			,
					0			,
					0			,
					0			,
					0			,
					1			,
					logic		,
					hoken[rec].SHOCHI_ID3()		,
					hoken[rec].SHOCHI_NCODE()	,
					0			);
		}
	}
}
