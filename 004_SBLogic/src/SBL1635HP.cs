/*
 * Calculates logic 1635 unconditionally, passing 1 and the record's MASTER_TEN to SBL_SANTEI_CK.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 原爆非該当作成ロジック - 身障2類(1635)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("4f870df6-392c-4888-8bcc-71b2788289fb")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL1635HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-1635" };
		/// <summary>
		/// Reads earlier 1635 records by month.
		/// </summary>
		private string[] MyReadPast        = new string[] { "1635,月,0,1,1635,0,0,0,1" };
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
            // 1613 and 1946.
            SBL_SANTEI_CK( rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
