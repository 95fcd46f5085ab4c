/*
 * Calculates logic 1946 unconditionally, passing 1 and the record's MASTER_TEN to SBL_SANTEI_CK.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 養育医療非該当作成ロジック - 身体障害者2万円(1946)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("028792cf-d711-47a3-94ff-b425eaec6931")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL1946HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-1946" };
		/// <summary>
		/// Reads earlier 1946 records by month.
		/// </summary>
		private string[] MyReadPast        = new string[] { "1946,月,0,1,1946,0,0,0,1" };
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
            // No test precedes this call, so every record reaching this logic is calculated and
            // there is no HO_MUKOU path. The leading arguments 2, 0, 80, 0, 96 match those used by
            // 1613 and 1635.
            SBL_SANTEI_CK( rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
