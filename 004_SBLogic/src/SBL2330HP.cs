/*
 * Invalidates a 2331 record when the record found from the parent logic has no 5924 record under
 * it. CalcHP_Core searches from rec for oya_logic, then searches from that result for 5924. It
 * sets HO_MUKOU only for logic 2331 with the first record found and the second missing; logic 2330
 * passes through unchanged.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 初期表示用給付制限情報該当時該/非該当で利用するレコードのデータがない場合は無効にする - 被災者予防(2330)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("481e6fe2-7e60-4fb3-b083-4e3513bc485f")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL2330HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-2330", "0-2331" };
        private string[] MyReadPast        = new string[] { "2331,月,1,0,2330,0,0,0,1"            //2331該当ロジックが読みに行く分のデータを読む＆作る
                                                          , "2331,月,1,0,5924,0,0,0,1"            //2331該当ロジックが読みに行く分のデータを読む＆作る
                                                          };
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
            //初期表示用給付制限情報がない場合は無効とする
            int         recUriage       = 0;
            // Both searches are plain assignments that run for 2330 as well as 2331; only the test
            // below limits the effect to 2331.
            int         recRIagemae     = 0;

            recUriage       = SBL_SEARCH_1_BY_LC( rec, oya_logic, 2	, -1, 0x90, 0, 0, 0, 0, 0, 0, 0);
            // This search starts at recUriage, so when recUriage is missing its result does not
            // matter, because the test below requires recUriage to exist.
            recRIagemae     = SBL_SEARCH_1_BY_LC( recUriage, 5924u, 6 , 0, 0, 0, 0, 0, 0, 0, 0, 0);
            
            // Example: for 2331 with recUriage found and no 5924 under it, the record is set
            // HO_MUKOU; if recUriage is also missing, nothing changes.
            HOKEN_IF(logic == 2331u && HOKEN_EXIST(recUriage) && HOKEN_NOT_EXIST(recRIagemae));
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

		}
	}
}
