/*
 * Calculates logic 1176 for the current record in two classes whose bodies are nearly the same,
 * each built on a different base class. CalcHP_Core first branches on the calculation date. From
 * H1804_START_DATE it checks for a matching ID_SUUJI_SHUSHOKU item within R_3MONTH; when that test
 * fails it counts same-month candidates, and five or more void 1176 while four or fewer calculate
 * it. Before that date a single SBL_SANTEI_CK applies. A second, separate block from
 * H2604_START_DATE then decides whether logic 16403 is calculated or voided. HOKEN_IF, HOKEN_ELSE
 * and HOKEN_END_IF are ordinary method calls that must stay balanced, and they do not skip the C#
 * statements placed between them.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// Version of the 1176 module for the period covered by SBLBaseHP_JALTAZO201804; it shares its GUID
	/// with SBL1176HP below, so only one of the two may be registered with COM at a time.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("7b37dae3-99de-4a66-beb0-9856572511cd")]
	[AutomationProxy(false)]
	public class SBL1176HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		/// <summary>
		/// Passed to ParseMyLogic on every GetLogicsHP call to produce the logic numbers this class
		/// answers for.
		/// </summary>
		private string[] MyLogic = { "0-1176" };
		/// <summary>
		/// Returned as is by ReadPast; the comma-separated fields are read by the caller, not by
		/// this class.
		/// </summary>
		private string[] MyReadPast = { "1176,月,0,1,1176,0,0,0,1" };
		/// <summary>
		/// Reported by SBPhase and not reassigned anywhere in the class.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1176HP_JALTAZO201804() { }

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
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

		/// <summary>
		/// 同一月のみ対応。
		/// </summary>
		private bool CHECK_KIKANNAI_3MONTH_SAME_DAY(int rec)
		{
			int[] KIKANNAI = new int[3];
			int gairaiKakunin;
			if (!HO_FLAG())
				return false;
			gairaiKakunin = SBL_SEARCH_1_BY_CODE(rec,
				HokenDefined.ID_SUUJI_SHUSHOKU,
				HokenDefined.DO0NO, -1,
				HokenDefined.ID_TENSU,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
				HokenDefined.R_MUKOU_MUSHI_REC,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
			if (HOKEN_NOT_EXIST(gairaiKakunin))
				return false;
			CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_3MONTH, gairaiKakunin, ref KIKANNAI);

			// 初診算定日 ＜ 外来管理加算を最後に受けた日（3ヶ月目）
			try
			{
				int month = hoken[rec].month;
				var year = hoken[rec].year + 1900;
				var day = hoken[rec].day;
				if (month <= 3)
				{
					month = month + 9;
					year = year - 1;
				}
				else
				{
					month = month - 3;
				}
				var StartDate = new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
				var KikannaiEndDate = new DateTime(KIKANNAI[0], KIKANNAI[1], KIKANNAI[2]);
				if (StartDate <= KikannaiEndDate)
					return true;
				return false;
			}
			catch
			{
				return false;
			}
		}
		protected override void CalcHP_Core()
		{
			int gairaiKanriKasan;
			int gairaiKanri300;
			int cnt;
			int i;
			// Local counter, so it starts at zero on every CalcHP_Core call; the loop below adds
			// one for each same-month candidate that fails the three-month test.
			int zenkaiShinryou = 0;
			// Starting buffer passed by ref to SBL_SEARCH_BY_LC; the loop reads its first cnt
			// entries as record handles, so it must hold at least cnt entries once the search
			// returns.
			System.Array rec2 = new int[5];

			// 診療日が平成30年4月以降
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
			// The handle found here feeds the R_3MONTH test on the next line; the same search is
			// repeated per candidate in the loop and again in the H2604 block.
			gairaiKanriKasan = SBL_SEARCH_1_BY_CODE(rec,
				HokenDefined.ID_SUUJI_SHUSHOKU,
				HokenDefined.DO0NO, -1,
				HokenDefined.ID_TENSU,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
				HokenDefined.R_MUKOU_MUSHI_REC,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
			// Normal case: a matching item exists and CHECK_KIKANNAI returns nonzero, so 1176 goes
			// through SBL_SANTEI_CK at the master points of rec.
			HOKEN_IF(HOKEN_EXIST(gairaiKanriKasan) && CHECK_KIKANNAI(HokenDefined.R_3MONTH, gairaiKanriKasan) != 0);	//同一月初診以外
				SBL_SANTEI_CK(rec, 4, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, 1, logic, hoken[rec].MASTER_TEN());
			// Reached when no matching item was found or the three-month check returned 0; the
			// candidate count decides the outcome.
			HOKEN_ELSE();	//同一月初診時
				// 同月のデータを探し、同一月の初診が４件以下なら算定、それ以外は算定不可
				cnt = SBL_SEARCH_BY_LC(rec,
					logic,
					HokenDefined.ID_BYOUMEI,
					HokenDefined.DO0NO, 80, HokenDefined.DO0NO, 192, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, ref rec2);
				// Each candidate is judged the way rec was: it counts when it has no matching item
				// or when MI_CHECK_KIKANNAI returns 0.
				int tmpRec2;
				for (i = 0; i < cnt; i++)
				{
					tmpRec2 = (int)rec2.GetValue(i);
					gairaiKanriKasan = SBL_SEARCH_1_BY_CODE(tmpRec2,
						HokenDefined.ID_SUUJI_SHUSHOKU,
						HokenDefined.DO0NO, -1,
						HokenDefined.ID_TENSU,
						HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
						HokenDefined.R_MUKOU_MUSHI_REC,
						HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
					// MI_CHECK_KIKANNAI takes the record explicitly, which lets the three-month
					// test run against tmpRec2 instead of rec.
					if (!HOKEN_EXIST(gairaiKanriKasan) || ((IMCINF04)HokenDefined.HC04).MI_CHECK_KIKANNAI(
						PHALGO_STRUCT(), tmpRec2, HokenDefined.R_3MONTH, gairaiKanriKasan) == 0)
						zenkaiShinryou++;
				}
				// Worked example: six handles come back and five of them count, so zenkaiShinryou
				// is 5 and 5 > 4 voids 1176 on rec. With four counted, 1176 is calculated at the
				// HOKEN_ELSE below.
				HOKEN_IF(zenkaiShinryou > 4);	//５回以上は不可
					// 不可時は、総合入院体制加算の項目を見る・・・入院の場合は1176は無し
					SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
					// Looks up a 1631 item from rec. The move to 1631 happens only when that item
					// exists and its handle is lower than rec.
					gairaiKanri300 = SBL_SEARCH_1_BY_LC(rec, 1631, 5, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.R_MUKOU_MUSHI_REC, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
					HOKEN_IF(HOKEN_EXIST(gairaiKanri300) && rec > gairaiKanri300);	
						// HOKEN_IF is only a call, so this C# if on HO_FLAG() is what limits the
						// voiding of 16403 and the redirect to the cases where HO_FLAG() is true.
						if (HO_FLAG())
						{
							var onceSouki = SBL_SEARCH_1_BY_LC(rec, 16403, HokenDefined.ID_TENSU, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
							HOKEN_IF(HOKEN_EXIST(onceSouki));
								// Any 16403 item found on rec is voided before 1176 is redirected.
								SBL_JYOUTAI_KETUSTEI(onceSouki, 16403, HokenDefined.HO_MUKOU);
							HOKEN_END_IF();
							// The redirect is passed the 1631 handle, not rec.
							RedirectLogicHP(PHALGO_STRUCT(), gairaiKanri300, 1176, 1631);    // 1631へ読み替え
						}
					HOKEN_END_IF();
				HOKEN_ELSE();		//４回以下は加算してよい
					// Four or fewer counted: 1176 is calculated on rec at its own master points
					// with a count of 1.
					SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
				HOKEN_END_IF();
			// Closes the three-month test; the HOKEN_ELSE on the next line belongs to the date
			// test.
			HOKEN_END_IF();
			// Before H1804_START_DATE the candidate count is not used, and a single SBL_SANTEI_CK
			// with ID_BYOUMEI decides 1176.
			HOKEN_ELSE();	// 平成30年3月
				SBL_SANTEI_CK(rec, HokenDefined.ID_BYOUMEI, HokenDefined.DO0NO, 80, HokenDefined.DO0NO, 96, 4, logic, hoken[rec].MASTER_TEN());
			HOKEN_END_IF();

			// H2604開始日以降は処理追加
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
				// Both handles are searched again here instead of reused, because the first block
				// searched 16403 only inside one branch.
				var onceSoukiNew = SBL_SEARCH_1_BY_LC(rec, 16403, HokenDefined.ID_TENSU, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
				var gairaiKanriKasanNew = SBL_SEARCH_1_BY_CODE(rec,
					HokenDefined.ID_SUUJI_SHUSHOKU,
					HokenDefined.DO0NO, -1,
					HokenDefined.ID_TENSU,
					HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
					HokenDefined.R_MUKOU_MUSHI_REC,
					HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
				// 16403 is calculated when it is present and either no ID_SUUJI_SHUSHOKU item
				// exists or CHECK_KIKANNAI over R_6MONTH returns nonzero; the final else voids
				// onceSoukiNew.
				HOKEN_IF(HOKEN_EXIST(onceSoukiNew) && !HOKEN_EXIST(gairaiKanriKasanNew)); // 同一月初診以外
					// The found 16403 item is the target, priced at its own master points, with
					// rec as the second argument.
					SBL_SANTEI(onceSoukiNew, rec, 16403, MASTER_TEN(onceSoukiNew), 1);
				HOKEN_ELSE_IF(HOKEN_EXIST(onceSoukiNew) && HOKEN_EXIST(gairaiKanriKasanNew) && CHECK_KIKANNAI(HokenDefined.R_6MONTH, gairaiKanriKasanNew) != 0); // 重複加算なしとする
					SBL_SANTEI(onceSoukiNew, rec, 16403, MASTER_TEN(onceSoukiNew), 1);
				HOKEN_ELSE();
					// 不可時は、総合入院体制加算の項目を見る・・・入院の場合は1176は無し
					SBL_JYOUTAI_KETUSTEI(onceSoukiNew, 16403, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}

	/// <summary>
	/// Uses the same GUID as SBL1176HP_JALTAZO201804 and matches it except that the move to 1631 in the
	/// five-or-more branch is left out.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("a8ab169c-8b24-4df5-96b5-98081c822ecd")]
	[AutomationProxy(false)]
	public class SBL1176HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// Same logic and past-read settings as SBL1176HP_JALTAZO201804.
		/// </summary>
		private string[] MyLogic = { "0-1176" };
		private string[] MyReadPast = { "1176,月,0,1,1176,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1176HP() { }
		
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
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
		/// <summary>
		/// 同一月のみ対応。
		/// </summary>
		private bool CHECK_KIKANNAI_3MONTH_SAME_DAY(int rec)
		{
			int[] KIKANNAI = new int[3];
			int gairaiKakunin;
			if (!HO_FLAG())
				return false;
			gairaiKakunin = SBL_SEARCH_1_BY_CODE(rec,
				HokenDefined.ID_SUUJI_SHUSHOKU,
				HokenDefined.DO0NO, -1,
				HokenDefined.ID_TENSU,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
				HokenDefined.R_MUKOU_MUSHI_REC,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
			if (HOKEN_NOT_EXIST(gairaiKakunin))
				return false;
			CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_3MONTH, gairaiKakunin, ref KIKANNAI);

			// 初診算定日 ＜ 外来管理加算を最後に受けた日（3ヶ月目）
			try
			{
				int month = hoken[rec].month;
				var year = hoken[rec].year + 1900;
				var day = hoken[rec].day;
				if (month <= 3)
				{
					month = month + 9;
					year = year - 1;
				}
				else
				{
					month = month - 3;
				}
				var StartDate = new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
				var KikannaiEndDate = new DateTime(KIKANNAI[0], KIKANNAI[1], KIKANNAI[2]);
				if (StartDate <= KikannaiEndDate)
					return true;
				return false;
			}
			catch
			{
				return false;
			}
		}
		protected override void CalcHP_Core()
		{
			int gairaiKanriKasan;
			int cnt;
			int i;
			int zenkaiShinryou = 0;
			// Starting buffer for the ref search below; the loop reads its first cnt entries as
			// record handles.
			System.Array rec2 = new int[5];

			// 診療日が平成30年4月以降
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
			gairaiKanriKasan = SBL_SEARCH_1_BY_CODE(rec,
				HokenDefined.ID_SUUJI_SHUSHOKU,
				HokenDefined.DO0NO, -1,
				HokenDefined.ID_TENSU,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
				HokenDefined.R_MUKOU_MUSHI_REC,
				HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
			// Same three-month test as the other class. This version declares no gairaiKanri300,
			// because its five-or-more branch moves nothing to 1631.
			HOKEN_IF(HOKEN_EXIST(gairaiKanriKasan) && CHECK_KIKANNAI(HokenDefined.R_3MONTH, gairaiKanriKasan) != 0);	//同一月初診以外
				SBL_SANTEI_CK(rec, 4, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, 1, logic, hoken[rec].MASTER_TEN());
			HOKEN_ELSE();			//同一月初診時
				// 同月のデータを探し、同一月の初診が４件以下なら算定、それ以外は算定不可
				cnt = SBL_SEARCH_BY_LC(rec,
					logic,
					HokenDefined.ID_BYOUMEI,
					HokenDefined.DO0NO, 80, HokenDefined.DO0NO, 192, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, ref rec2);
				int tmpRec2;
				// Loop body matches the other class, so the same data gives the same
				// zenkaiShinryou in both.
				for (i = 0; i < cnt; i++)
				{
					tmpRec2 = (int)rec2.GetValue(i);
					gairaiKanriKasan = SBL_SEARCH_1_BY_CODE(tmpRec2,
						HokenDefined.ID_SUUJI_SHUSHOKU,
						HokenDefined.DO0NO, -1,
						HokenDefined.ID_TENSU,
						HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
						HokenDefined.R_MUKOU_MUSHI_REC,
						HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
					if (!HOKEN_EXIST(gairaiKanriKasan) || ((IMCINF04)HokenDefined.HC04).MI_CHECK_KIKANNAI(
						PHALGO_STRUCT(), tmpRec2, HokenDefined.R_3MONTH, gairaiKanriKasan) == 0)
						zenkaiShinryou++;
				}
				// Five or more same-month matches void 1176 with no move to 1631, unlike the
				// JALTAZO201804 version.
				HOKEN_IF(zenkaiShinryou > 4);	//５回以上は不可
					// 不可時は、総合入院体制加算の項目を見る・・・入院の場合は1176は無し
					SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
				HOKEN_ELSE();		//４回以下は加算してよい
					SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
				HOKEN_END_IF();
			// Closes the three-month test; the next HOKEN_ELSE is the pre-H1804 branch of the date
			// test.
			HOKEN_END_IF();
			HOKEN_ELSE();         // 平成30年3月
				SBL_SANTEI_CK(rec, HokenDefined.ID_BYOUMEI, HokenDefined.DO0NO, 80, HokenDefined.DO0NO, 96, 4, logic, hoken[rec].MASTER_TEN());
			HOKEN_END_IF();

			// H2604開始日以降は処理追加
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
				// The H2604 block is identical to the other class's block, so 16403 is decided the
				// same way in both versions.
				var onceSoukiNew = SBL_SEARCH_1_BY_LC(rec, 16403, HokenDefined.ID_TENSU, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
				var gairaiKanriKasanNew = SBL_SEARCH_1_BY_CODE(rec,
					HokenDefined.ID_SUUJI_SHUSHOKU,
					HokenDefined.DO0NO, -1,
					HokenDefined.ID_TENSU,
					HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO,
					HokenDefined.R_MUKOU_MUSHI_REC,
					HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
                HOKEN_IF(HOKEN_EXIST(onceSoukiNew) && !HOKEN_EXIST(gairaiKanriKasanNew)); // 同一月初診以外
					SBL_SANTEI(onceSoukiNew, rec, 16403, MASTER_TEN(onceSoukiNew), 1);
                HOKEN_ELSE_IF(HOKEN_EXIST(onceSoukiNew) && HOKEN_EXIST(gairaiKanriKasanNew) && CHECK_KIKANNAI(HokenDefined.R_6MONTH, gairaiKanriKasanNew) != 0); // 重複加算なしとする
					SBL_SANTEI(onceSoukiNew, rec, 16403, MASTER_TEN(onceSoukiNew), 1);
				HOKEN_ELSE();
					// 不可時は、総合入院体制加算の項目を見る・・・入院の場合は1176は無し
					SBL_JYOUTAI_KETUSTEI(onceSoukiNew, 16403, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
