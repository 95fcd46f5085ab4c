/*
 * Runs the check for logic 14585 and marks the current record invalid (HO_MUKOU) when a
 * numeric-modifier (ID_SUUJI_SHUSHOKU) record is found and CHECK_KIKANNAI with R_6MONTH does not
 * return 1. In Hoken7Mode it first looks for a start-date record and writes one when none exists,
 * before the invalidity check runs. The other members forward to the base class or return the
 * fixed fields.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 精神科重症患者早期集中支援管理料算定可能医療機関要件チェック
	/// </summary>
	internal class SBL14585HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic in GetLogicsHP turns these strings into the logic numbers this check needs.
		/// </summary>
		private string[] MyLogic = { "0-14585" };
		/// <summary>
		/// Empty, so ReadPast asks for no past records.
		/// </summary>
		private string[] MyReadPast = { };
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL14585HP() { }
		/// <summary>
		/// このロジックで必要なロジック列挙
		/// </summary>
		/// <returns></returns>
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
      /// <summary>
      /// 過去参照すべき点数項目 
      /// </summary>
      /// <returns></returns>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="oVT"></param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		/// <summary>
		/// 
		/// </summary>
		protected override void CalcHP_Core()
		{
			int nRec;
			int nSearchRec;
			// Only the start-date step depends on Hoken7Mode; the invalidity check below runs in
			// both modes.
			if (SBLBase.HokenDefined.Hoken7Mode)
			{
				nSearchRec = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            //開始日を探す
				nRec = 0;
				// nRec is set to 0 before it is passed by ref; the location it comes back with is
				// where SET_SUUJI_SHUSHOKU writes the start date.
				this.KASAN_AND_SETLOC(SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref nRec);
				if (HO_FLAG())
				{
					// When HO_FLAG is true, rec is replaced with REC(), so the search below starts
					// from that record.
					rec = this.REC();
				}
            //無ければ作る
				HOKEN_IF(HOKEN_NOT_EXIST(nSearchRec));
				// This runs only inside the HOKEN_IF block, and that block depends on the earlier
				// search in Hoken7Mode finding nothing.
				SET_SUUJI_SHUSHOKU(nRec, SBLBase.HokenDefined.TANNI_JIKOKU, "精神科重症患者早期集中支援管理料開始日");
				HOKEN_END_IF();
			}

			// This search differs from the Hoken7Mode one only in its third argument (0, not -1),
			// and it overwrites nSearchRec.
			nSearchRec = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			// Both conditions must hold: a hit must exist, and CHECK_KIKANNAI must return
			// something other than 1.
			HOKEN_IF(HOKEN_EXIST(nSearchRec) && CHECK_KIKANNAI(SBLBase.HokenDefined.R_6MONTH, nSearchRec) != 1);
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}

	}
}
