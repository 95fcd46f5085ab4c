/*
 * Invalidates following logics for the record's insurance group under search logic 6414, sparing a
 * fixed list of logics, then re-prioritises the current logic. CalcHP_Core sets the algorithm's
 * hoken location to the record's hoken record and calls SBL_MUKOU_KO_LC_REIGAI. If the location no
 * longer matches afterwards, it moves rec to the record found there. Only then does it call
 * SET_PRITY_LC_INSHOHU, so that call sees the updated rec.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 労働時間管理実施及び働き方に関する取組が行われている場合の算定等の特例 - 算定否判定ロジック(14793)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("53C1EB5F-BCBE-449e-B772-0E621AC1A5BD")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL14793HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-14793" };
		/// <summary>
		/// Daily reads of logics 1000 and 1001 under 14793; both numbers also appear in the
		/// exception list below.
		/// </summary>
		private string[] MyReadPast        = new string[] { "14793,日,0,1,1000,0,0,0,1", "14793,日,0,1,1001,0,0,0,1" };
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
			// グループ‐無
			// [14793]労働時間管理実施及び働き方に関する取組が行われている場合の算定等の特例 - 算定否判定ロジック

			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
			
			int sbilRec = rec;
			uint iSrchLogic = logic;
			int serchedLogic = 6414;

			// Exceptions to the invalidation; the list ends at 0 and has no 16387 or 16388, unlike
			// the JALTAZO202204 variant.
			uint[] logic14778_bace = new uint[]{
				1024, 5201, 5202, 5203,
				2758, 4112, 5225, 5326,
				997, 5372, 1278, 99,
				98, 4873, 1000, 1001,
				2742, 16318,
				1941,
				SBLBase.LogicPair.GetLogic(6417, 14778),
				0
			};
				SBL_MUKOU_KO_LC_REIGAI(sbilRec, iSrchLogic, (uint)serchedLogic,
					logic14778_bace, 
					4, 0, 0, 0, 0, SBLBase.HokenDefined.R_GAIRAI_REC);


            // The invalidation call can leave the hoken location different from the one set at the
            // start; in that case rec is re-read from the record at that location before the
            // priority step.
            if(HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();                       
            }


			//優先度を再度つける
			uint[] nextLogic = new uint[]{logic, 0};
			SET_PRITY_LC_INSHOHU(nextLogic, 3);
			
		}
	}
}
