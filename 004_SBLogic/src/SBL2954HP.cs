/*
 * Invalidates later logics for 2954 and 2955 unless an 8011 record is found. CalcHP_Core searches
 * from rec for 8011, passing R_MUKOU_MUSHI_REC. Only when nothing is found does it call
 * SBL_MUKOU_KO_LC with the parent logic and the number after it.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 後続ロジック無効化ロジック - 無(2954)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("d17772e9-c3e4-4d29-bb6e-b0afdc683d23")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL2954HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-2954", "0-2955" };
		/// <summary>
		/// A monthly read of 2954 data for logic 2955.
		/// </summary>
		private string[] MyReadPast        = new string[] { "2955,月,0,1,2954,0,0,0,1" };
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
		    // A found 8011 record skips the invalidation, leaving following logics untouched.
		    HOKEN_IF( HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC( rec, 8011u	, 5	, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) );
            // For a parent logic N the pair passed is N and N+1, followed by 2, 0, 80, 0, 96 and
            // 0.
            SBL_MUKOU_KO_LC( rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
		    HOKEN_END_IF();
		}
	}
}
