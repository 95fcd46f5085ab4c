/*
 * Calculates logic 1613 from the record's MASTER_TEN with kensakuJyoken set to 1 or 2. CalcHP_Core
 * raises kensakuJyoken to 2 only when the calculation date lies between H8_START_DATE and
 * KEISAN_END_DATE and a 5840 record is found, then passes it to SBL_SANTEI_CK.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 原爆非該当作成ロジック - 身障1類(1613)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("305d63a6-0bff-4db3-973d-5301298408be")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL1613HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-1613" };
		private string[] MyReadPast        = new string[] { "1613,月,0,1,1613,0,0,0,1" };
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
		    // Starts at 1, so a date outside the range keeps 1 without entering either inner
		    // branch.
		    int	kensakuJyoken   = 0;
            SET_NUM(ref kensakuJyoken, 1);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H8_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));

		    // This test is nested inside the date check: the first HOKEN_END_IF below closes it,
		    // and the second closes the date range.
		    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec, 5840u, 6 , 0 , 0 , 0 , 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SET_NUM(ref kensakuJyoken, 2);
		    HOKEN_ELSE();
                SET_NUM(ref kensakuJyoken, 1);
            HOKEN_END_IF();

            HOKEN_END_IF();
            
            // Sits outside both tests, so the record is calculated on every path and only
            // kensakuJyoken differs. Example: a date in range with no 5840 record gives 1, the
            // same as a date out of range.
            SBL_SANTEI_CK( rec, 2, 0, 80, 0, 96, kensakuJyoken, logic, hoken[rec].MASTER_TEN());
		}
	}
}
