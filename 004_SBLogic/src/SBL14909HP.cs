/*
 * Accepts or invalidates a record of logic 14909 depending on whether a 4113 record is found from
 * its parent record. CalcHP_Core finds the parent with OYA_REC and searches from it. On a hit it
 * calls SBL_SANTEI_CK with the record's MASTER_TEN as the amount; with no hit it marks the record
 * HO_MUKOU.
 */
using System;


namespace SBLogic
{
	/// <summary>
	///  受給検索－３歳以上（点数）
	/// </summary>
	[System.Runtime.InteropServices.Guid("72BE6043-F07E-4483-B358-97278E6DFDE6")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL14909HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-14909" };
		/// <summary>
		/// Reads earlier 14909 records by year.
		/// </summary>
		private string[] MyReadPast        = new string[] { "14909,年,0,1,14909,0,0,0,1" };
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
			int	rec_oya			= OYA_REC(rec);
			// The search starts from the parent record rather than rec, so the decision depends on
			// what hangs off the parent.
			int	recAms			= SBL_SEARCH_1_BY_LC( rec_oya, 4113	, 8	, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			
			
			HOKEN_IF(HOKEN_EXIST(recAms));
			SBL_SANTEI_CK( rec, 1, 0, 48, 0, 64, 1, logic, hoken[rec].MASTER_TEN());
			HOKEN_ELSE();
            // With no 4113 record, SBL_SANTEI_CK is not reached and the record is set HO_MUKOU
            // instead.
            SBL_JYOUTAI_KETUSTEI( rec, logic, SBLBase.HokenDefined.HO_MUKOU );
			HOKEN_END_IF();

			
		}
	}
}
