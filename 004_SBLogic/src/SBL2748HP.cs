/*
 * Invalidates later logics whenever logic 2748 or 2749 runs, with no condition. CalcHP_Core makes
 * a single SBL_MUKOU_KO_LC call, passing the parent logic and the number after it as the two logic
 * arguments, followed by 4 and zeros.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 被災者非該当算定該当レコードした場合の後続レコード無効 - 無(2748)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("eecd117d-0c3b-4c68-908b-16fc3018f362")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL2748HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-2748", "0-2749" };
		/// <summary>
		/// Empty, so no earlier data is requested.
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
		    //ｸﾞﾙｰﾌﾟ-無：被災者非該当ロジック該当した場合、
            //最優先の非該当ロジック以降後続ロジックを無効とする
		    SBL_MUKOU_KO_LC( rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
		}
	}
}
