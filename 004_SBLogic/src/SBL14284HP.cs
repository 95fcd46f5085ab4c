/*
 * Handles outpatient records by a period check. CalcHP_Core looks up a record by
 * ID_SUUJI_SHUSHOKU. If none exists, or CHECK_KIKANNAI_GETKIKAN over R_6MONTH returns 1, the
 * record goes through SBL_SANTEI_CK; otherwise it is marked HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	class SBL14284HP : SBLBaseHP, ISBLogicHP
	{
		string[] MyLogic = { "0-14284" };
		string[] MyReadPast = { "14284,月,0,1,14284,0,0,0,1",
								"14284,月,0,1,1600,0,0,0,1",
		};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Int32 algo_now_algo = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			int[] prev_year = new int[3];

			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, so keep them in this
			// order around the two branch calls. A record that is not outpatient takes the else
			// path, whatever the search found.
			HOKEN_IF(hoken[rec].IS_GAIRAI()
						&& (HOKEN_NOT_EXIST(algo_now_algo) 
						|| CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_6MONTH, algo_now_algo, ref prev_year) == 1));

			// The calculation uses the record's own MASTER_TEN.
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
