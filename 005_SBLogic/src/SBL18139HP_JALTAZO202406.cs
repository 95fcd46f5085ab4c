/*
 * Handles nine logic codes, each paired with one other code held in kensaLogic. CalcHP_Core counts
 * and sums records of the paired code, then searches the CM_KASAN records of that code for one
 * that shares the current record's id_ko. If such a record exists but none shares id_ko,
 * CalcTenJihoken turns the count into a tiered points amount. That amount is moved out of the
 * found record into a new row, inserted after the current record's group. Every record of the
 * current logic is then passed to MI_SETRONRIKEKKA. CalcTenJihoken reads the inherited rec, so it
 * works against the record CalcHP_Core is handling.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL18139HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		private String[] MyLogic = { "0-18139", "0-18140", "0-18141", "0-18142", "0-18143", "0-18144", "0-14594", "0-16364", "0-18972" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// Ｌｏｇｉｃコードテーブル
		/// </summary>
		/// <returns>計算対象とするロジックのロジックコード</returns>
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照   3003経由で取得する
		/// </summary>
		/// <returns>sphaseが格納される変数の配列  空はのもあり</returns>
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 呼び出し時に一度だけ呼ばれます
		/// </summary>
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 計算処理の本体。corebonly()は未対応
		/// </summary>
		/// <param name="AlgoHandle">カレントのアルゴのハンドル</param>
		/// <param name="AlgoRec">カレントレコード</param>
		/// <param name="Algologic">何のロジック化</param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// Result buffer of 30 entries shared by both searches. Only the first pLogicCount
			// entries, and later the first n, are read.
			Array pList = new Int32[30];
			Int32 i, n;
			Int32 count = 0;
			Int32 kensaCount = 0;
			Single sum = 0;
			Single kensaSum = 0;
			UInt32 kensaLogic = 0;

			// Maps the current logic to its paired code. Any other logic value leaves kensaLogic
			// at 0; CalcTenJihoken returns 0 for that, and no row is inserted.
			switch(logic)
			{
				case 18139:
					kensaLogic = 1062;
					break;
				case 18140:
					kensaLogic = 1066;
					break;
				case 18141:
					kensaLogic = 1061;
					break;
				case 18142:
					kensaLogic = 1075;
					break;
				case 18143:
					kensaLogic = 1078;
					break;
				case 18144:
					kensaLogic = 1660;
					break;
				case 14594:
					kensaLogic = 14593;
					break;
				case 16364:
					kensaLogic = 16347;
					break;
				case 18972:
					kensaLogic = 18971;
					break;
			}
			// count and sum are taken with R_SAME_HOKEN2, and they are the values CalcTenJihoken
			// uses. The next call repeats the search without that flag into kensaCount and
			// kensaSum. KENSA_MARUME2 picks 6 or 5 here and again in both searches below, so all
			// of them use the same setting.
			SBL_COUNT_SUM_LC_MARUME(rec, new UInt32[] { kensaLogic, 0 }, 2, (KENSA_MARUME2(rec) ? 6 : 5), 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2, out count, out sum);
			SBL_COUNT_SUM_LC_MARUME(rec, new UInt32[] { kensaLogic, 0 }, 2, (KENSA_MARUME2(rec) ? 6 : 5), 0, 0, 0, 0, 0, out kensaCount, out kensaSum);

			// Both start at -1. If the loop finds no record with the same id_ko, tempRec1 keeps
			// -1, and HOKEN_NOT_EXIST(tempRec1) below chooses the insert path.
			Int32 tempRec1 = -1;
			Int32 tempRec2 = -1;
			Int32 pLogicCount = SBL_SEARCH_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, -1, -1, kensaLogic, (KENSA_MARUME2(rec) ? 6 : 5), 0, 0, 0, 0, 0, 0, 0, 0, 0, ref pList);
			// Stops at the first hit whose id_ko equals the current record's; later hits are not
			// examined.
			for (i = 0; i < pLogicCount; i++)
			{
				n = (Int32)pList.GetValue(i);
				if (hoken[rec].id_ko == hoken[n].id_ko)
				{
					tempRec1 = n;
					break;
				}
			}

			// tpRec1 is the first such record whatever its id_ko. The test below therefore means
			// that a record exists, but none belongs to the current id_ko.
			Int32 tpRec1 = SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, -1, -1, kensaLogic, (KENSA_MARUME2(rec) ? 6 : 5), 0, 0, 0, 0, 0, 0, 0, 0, 0);
			if (HOKEN_EXIST(tpRec1) && HOKEN_NOT_EXIST(tempRec1))
			{
				// The code and sequence of tpRec1 become the id_ko and id_sub of the inserted row.
				Int32 insCode = hoken[tpRec1].SHOCHI_NCODE();
				Int32 insSeq = hoken[tpRec1].SHOCHI_SEQ();

				Int32 setTen = CalcTenJihoken(kensaLogic, count, sum);
				if (setTen > 0)
				{
					// Moves setTen out of tpRec1 rather than adding it. With id_sum 300 and setTen
					// 200, tpRec1 keeps 100 and the new row gets 200, so the total stays 300.
					hoken[tpRec1].id_sum -= setTen;

					UInt32 pre_comeh_no;
					Byte pre_id_4, pre_sub_no;
					Int32 insertRec;

					pre_comeh_no = hoken[rec].comeh_no;
					pre_id_4 = hoken[rec].id_4;
					// Walks forward from the row after rec while comeh_no and id_4 still match
					// rec's. insertRec ends on the first row outside that group, or at the range
					// end, and the new row goes there. The range bound is fetched again on each
					// pass.
					for (insertRec = rec + 1; insertRec < ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); insertRec++)
					{
						if (hoken[insertRec].comeh_no != pre_comeh_no || hoken[insertRec].id_4 != pre_id_4) break;
					}

					// Read before the insert, because rec is passed by reference to
					// MI_SBL_INSERT_NOREDO and may point elsewhere afterwards.
					pre_sub_no = hoken[rec].id_sub_shohou_no;
					((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, logic,
															ref insertRec,
															(Int32)hoken[rec].id_3,       // id_3
															(Int32)hoken[rec].id_3_5,     // id_3_5
															255,                // id_5
															insCode,            // id_ko
															insSeq);            // id_sub

					// Fills the new row at the index MI_SBL_INSERT_NOREDO left in insertRec: the
					// moved points, the three status flags, the saved sub number and, in
					// logic_code2, the paired code.
					hoken[insertRec].id_sum = (Int64)setTen;
					hoken[insertRec].status.tensuu_ga_keisansareta = 1;
					hoken[insertRec].status.total_de_tukurareta = 1;
					hoken[insertRec].status.make_de_tukurareta = 0;
					hoken[insertRec].id_sub_shohou_no = pre_sub_no;

					hoken[insertRec].logic_code2 = kensaLogic;
				}
				// Runs whenever tpRec1 exists and no id_ko match was found, even when setTen was 0
				// or less. pList and n are reused for the records of the current logic.
				n = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref pList);
				for (i = 0; i < n; i++)
				{
					tempRec2 = (Int32)pList.GetValue(i);
					((SailBoatLib.IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), tempRec2, (Int32)logic, HokenDefined.HO_HYOUKA);
					// Records whose SHOCHI_ID3 is not CM_KASAN are also flagged total_no_taishou.
					// CM_KASAN records only get the MI_SETRONRIKEKKA call.
					if (hoken[tempRec2].SHOCHI_ID3() != HokenDefined.CM_KASAN)
					{
						hoken[tempRec2].status.total_no_taishou = 1;
					}
				}
			}
		}

		/// <summary>
		/// Picks a points amount from count for the given paired code. Each code has two or three
		/// thresholds, checked from the highest down, and each tier calls GETTEN with a tier number
		/// and a final value argument. A count below the lowest threshold returns sum truncated to
		/// Int32. For 1062, a count of 9 fails the &gt;= 10 test and takes tier 2, and a count of 4
		/// with sum 123.7 returns 123. An unlisted code returns 0.
		/// </summary>
		private Int32 CalcTenJihoken(UInt32 kensaLogic, Int32 count, Single sum)
		{
			if (kensaLogic == 1062)
			{
				if (count >= 10)
				{
					return (Int32)GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1());
				}
				else if (count >= 8)
				{
					return (Int32)GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2());
				}
				else if (count >= 5)
				{
					return (Int32)GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3());
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 1066)
			{
				if (count >= 8)
				{
					return (Int32)GETTEN(rec, 1066, 71, 3200, 1, HokenDefined.TEN_NAIBUNPI1());
				}
				else if (count >= 6)
				{
					return (Int32)GETTEN(rec, 1066, 71, 3200, 2, HokenDefined.TEN_NAIBUNPI2());
				}
				else if (count >= 3)
				{
					return (Int32)GETTEN(rec, 1066, 71, 3200, 3, HokenDefined.TEN_NAIBUNPI3());
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 1061)
			{
				if (count >= 5)
				{
					return (Int32)GETTEN(rec, 1061, 71, 2400, 1, HokenDefined.TEN_SHUKKETU1());
				}
				else if (count >= 3)
				{
					return (Int32)GETTEN(rec, 1061, 71, 2400, 2, HokenDefined.TEN_SHUKKETU2());
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 1075)
			{
				// Below the top threshold the tests use ==. Because count >= 4 is tested first, a
				// count of 3 reaches tier 2 and a count of 2 reaches tier 3.
				if (count >= 4)
				{
					return (Int32)GETTEN(rec, 1075, 71, 3400, 1, HokenDefined.TEN_SYUYOU_MARK2_3());
				}
				else if (count == 3)
				{
					return (Int32)GETTEN(rec, 1075, 71, 3400, 2, HokenDefined.TEN_SYUYOU_MARK2_2());
				}
				else if (count == 2)
				{
					return (Int32)GETTEN(rec, 1075, 71, 3400, 3, HokenDefined.TEN_SYUYOU_MARK2_1());
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 1078)
			{
				if (count >= 5)
				{
					return (Int32)GETTEN(rec, 1078, 71, 5000, 1, HokenDefined.TEN_KANEN_VIRUS1());
				}
				else if (count == 4)
				{
					return (Int32)GETTEN(rec, 1078, 71, 5000, 2, HokenDefined.TEN_KANEN_VIRUS2());
				}
				else if (count == 3)
				{
					return (Int32)GETTEN(rec, 1078, 71, 5000, 3, HokenDefined.TEN_KANEN_VIRUS3());
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 1660)
			{
				// This code passes 171 and 5223 where the others pass 71, and TEN_JIKO_KOUTAI2
				// goes with the higher count.
				if (count >= 3)
				{
					return (Int32)GETTEN(rec, 1660, 171, 5223, 1, HokenDefined.TEN_JIKO_KOUTAI2());
				}
				else if (count == 2)
				{
					return (Int32)GETTEN(rec, 1660, 171, 5223, 2, HokenDefined.TEN_JIKO_KOUTAI1());
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 14593)
			{
				// Here the tier number rises with the count: 2 gives tier 1 and 4 or more gives
				// tier 3, the reverse of the codes above. The last GETTEN argument is a literal.
				if (count >= 4)
				{
					return (Int32)GETTEN(rec, 14593, 71, 11001, 3, 8000);
				}
				else if (count == 3)
				{
					return (Int32)GETTEN(rec, 14593, 71, 11001, 2, 6000);
				}
				else if (count == 2)
				{
					return (Int32)GETTEN(rec, 14593, 71, 11001, 1, 4000);
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 16347)
			{
				if (count >= 3)
				{
					return (Int32)GETTEN(rec, 16347, 71, 15000, 2, 12000);
				}
				else if (count == 2)
				{
					return (Int32)GETTEN(rec, 16347, 71, 15000, 1, 8000);
				}
				else
				{
					return (Int32)sum;
				}
			}
			else if (kensaLogic == 18971)
			{
				if (count >= 4)
				{
					return (Int32)GETTEN(rec, 18971, 71, 11010, 3, 8000);
				}
				else if (count == 3)
				{
					return (Int32)GETTEN(rec, 18971, 71, 11010, 2, 6000);
				}
				else if (count == 2)
				{
					return (Int32)GETTEN(rec, 18971, 71, 11010, 1, 4000);
				}
				else
				{
					return (Int32)sum;
				}
			}
			return 0;
		}
	}
}
