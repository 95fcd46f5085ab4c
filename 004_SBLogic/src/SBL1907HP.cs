/*
 * Pricing rule for code 1907 that lets only the first of several records sharing a MASTER_TEN be
 * priced. When a code 6067 entry exists, it gathers matching records with SBL_SEARCH_BY_LC. If
 * HO_FLAG() is true, it looks for an earlier record with the same MASTER_TEN. The current record
 * is priced only when no such record turns up, and every other path sets HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("acde96c3-f6d1-46cd-978c-6be299d4b772")]
	public class SBL1907HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-1907"};
		private string[] MyReadPast = { "1907,月,0,1,1907,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{

			// --------------------------------------------------
			// ■防）新生児特定集中治療室（１実日につき）
			// --------------------------------------------------
			Int32 x = 0;
			// SBL_SEARCH_BY_LC fills this through ref, and x is then used as the number of entries
			// to read back.
			Array oya_idx = new Int32[5];
			Int32 yobi_idx = 0;
			Int32 found_idx = 0;
			// 	++++++++++++++++++++++++++++++++++++++++++++++++++
			// 	++ チーム早産への対応
			// 	++++++++++++++++++++++++++++++++++++++++++++++++++

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6067, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			x = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0, ref oya_idx);
			// yobi_idx starts at rec, so when no earlier match qualifies, rec == yobi_idx holds
			// and the record is priced.
			yobi_idx = rec;
			if (HO_FLAG())
			{
				// NCODE（診療識別1）を取得するには総括検出レコードを使用する必要がある
				Int32 sougou_ncode = hoken[rec].MASTER_TEN();
				// The loop keeps the last entry that has the same MASTER_TEN and an index below
				// rec. Example: rec 5, found {2, 5, 7}, with record 2 sharing the value, gives
				// yobi_idx 2, so record 5 gets HO_MUKOU. Record 2 has no lower index in that list
				// and is priced.
				for (Int32 FOR_ctr = 0; FOR_ctr < x; FOR_ctr++)
				{
					found_idx = (Int32)oya_idx.GetValue(FOR_ctr);
					// ★検出したレコードの診療識別１と、該当レコードの診療識別１が同じならば
					if (hoken[found_idx].MASTER_TEN() == sougou_ncode && rec > found_idx)
					{
						yobi_idx = found_idx;
					}
				}
			}
			HOKEN_IF(rec == yobi_idx);
			SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();

		}
	}
}
