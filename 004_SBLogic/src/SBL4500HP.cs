/*
 * Computes the points for the hospital-stay base charge identified by logic numbers 4500 to 4513
 * and records that charge together with its related add-ons and reductions. The public members
 * list the handled logic numbers, report an empty past-read list and a default phase, and hand the
 * standard lifecycle calls to SBLBaseHP. CalcHP_Core holds the calculation. It maps the logic
 * number to a base-charge kind, starts from the master points, applies reductions by date range
 * and insurance type, then adds a stay-length amount. It then records the base charge through
 * SBL_SANTEI with the final points and, unless cm_Gaihaku reports true, runs the long chain of
 * cm_*_Kasan add-on routines.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;


namespace SBLogic
{
	/// <summary>
	/// COM-visible class with a fixed GUID; ClassInterfaceType.None means COM clients reach it only
	/// through the interfaces it implements, such as ISBLogicHP.
	/// </summary>
	[Guid("02ca5f12-f350-48a3-95bf-4ed0cb23d378")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4500HP : SBLBaseHP , ISBLogicHP
	{
		/// <summary>
		/// Fourteen entries, one per logic number 4500 to 4513, matching the case labels in
		/// CalcHP_Core's switch; ParseMyLogic turns them into the UInt32 values returned by
		/// GetLogicsHP.
		/// </summary>
		private String[] MyLogic = { "0-4500" ,"0-4501" ,"0-4502" ,"0-4503" ,"0-4504" ,"0-4505" ,"0-4506" ,"0-4507" ,"0-4508" ,"0-4509" ,"0-4510" ,"0-4511" ,"0-4512" ,"0-4513" };
		/// <summary>
		/// Empty array; ReadPast hands back this same instance on every call.
		/// </summary>
		private String[] MyReadPast = new string[]{};

		/// <summary>
		/// Fixed at SBPHASE_DEFAULT and returned unchanged by SBPhase.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		///<summary>
		/// MyLogicを返す
		///</summary>
		public override UInt32 [] GetLogicsHP()
		{
			// Parses the strings again on each call rather than caching the result.
			return ParseMyLogic(MyLogic);
		}

		///<summary>
		/// MyReadPastを返す
		///</summary>
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		///<summary>
		///初期化
		///</summary>
		public override void Init(object[] oVT)
		{
			// Adds nothing to base initialization; oVT is passed through unchanged.
			base.Init(oVT);
		}


		/// <summary>
		/// Both date bounds come straight from the base class.
		/// </summary>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}



		/// <summary>
		/// Always the default phase, since nothing in this class assigns MySBPhase.
		/// </summary>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// Passes all four arguments unchanged to the base implementation; the logic-specific work
		/// sits in the CalcHP_Core override.
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			//SBL4500H 医科レセ算定情報計算関数 [SBL_Calc]

			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// The HOKEN_IF / HOKEN_ELSE / HOKEN_END_IF calls are ordinary statements whose results are
		/// discarded, so C# itself runs every line between them in order. Any branching they
		/// express works through state shared with the calls inside them, and plain C# if
		/// statements in this method are not governed by them.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// lonTmp first holds the elderly-patient adjustment and is later reused as a
			// before-snapshot of sankaiTen; lonTmp2 keeps the reference points passed to the
			// reduction and overnight-leave routines.
			Int32 lonTmp = 0;
			Int32 lonTmp2 = 0;
			Int32 lonMasterA = 0;
			Int32 lonMasterB = 0;
			String strSetKamok = String.Empty;
			// Stay in months, days and total days; all stay 0 unless HO_FLAG() lets
			// MI_SBL_GET_NYUIN_PERIOD fill them.
			Int32 nyuinMonths = 0;
			Int32 nyuinDays = 0;
			Int32 lonNyuinNissu = 0;

			//算定情報保存位置の取得
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

			// Running point total for the base charge; every adjustment below changes it in place,
			// and SBL_SANTEI records its final value.
			int sankaiTen = 0;
			//亜種ロジック記憶変数
			int intShintoAssember = HokenDefined.BYOINNYUIN_KASAN;
			//入院基本料(新規形)用の記憶変数
			int intShintoAssember2 = 0;
			//基本料の振りわけ
			switch ((int)logic)
			{
				// Pairs each logic with its base-charge kind, e.g. 4502 and 4507 both give
				// NYUINKIHONRYO_3. Any logic outside 4500 to 4513 leaves intShintoAssember2 at 0.
				case 4500:
				case 4505:
				intShintoAssember2 =HokenDefined.NYUINKIHONRYO_1;
				break;
				case 4501:
				case 4506:
				intShintoAssember2 = HokenDefined.NYUINKIHONRYO_2;
				break;
				case 4502:
				case 4507:
				intShintoAssember2 = HokenDefined.NYUINKIHONRYO_3;
				break;
				case 4503:
				case 4508:
				intShintoAssember2 = HokenDefined.NYUINKIHONRYO_4;
				break;
				case 4504:
				case 4509:
				intShintoAssember2 = HokenDefined.NYUINKIHONRYO_5;
				break;
				case 4510:
				case 4511:
				case 4512:
				case 4513:
				// Logics 4510 to 4513 also switch intShintoAssember to the special-hospital
				// variant, which later picks codes 280/282, the 300/155 stay amounts, and skips
				// several BYOINNYUIN_KASAN-only add-ons.
				intShintoAssember2 = HokenDefined.NYUINKIHONRYO_SONOTA;
				intShintoAssember = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
				break;
			}

			//マスターの点数取得
			SET_NUM(ref sankaiTen, hoken[rec].MASTER_TEN());

			//老人・生保70歳以上（平成18年4月前）
			HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
				// Elderly or public-assistance-over-70 patients before H1804: within the H14
				// range, logics 4507/4512/4513 add 27, 4508/4509 add 24, 4510/4511 add 5, and any
				// other logic keeps lonTmp at 0. Outside that range, 4500 to 4504 and 4510/4511
				// add 5 and the rest add 27.
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
					HOKEN_IF(logic == 4507 || logic == 4512 || logic == 4513);
						SET_NUM(ref lonTmp, 27);
					HOKEN_ELSE_IF(logic == 4508 || logic == 4509);
						SET_NUM(ref lonTmp, 24);
					HOKEN_ELSE_IF(logic == 4510 || logic == 4511);
						SET_NUM(ref lonTmp, 5);
					HOKEN_END_IF();

					// Sets code index 1 on the record only when GETDENCD_LOC reports a nonzero
					// value for that index; the same check-then-set pattern recurs below.
					HOKEN_IF(GETDENCD_LOC(rec, 1) != 0);
						SETDENCD_LOC(rec, 1);
					HOKEN_END_IF();
				HOKEN_ELSE();
					HOKEN_IF(((4500 <= logic && logic <= 4504) || (4510 <= logic && logic <= 4511)));
						SET_NUM(ref lonTmp, 5);
					HOKEN_ELSE();
						SET_NUM(ref lonTmp, 27);
					HOKEN_END_IF();
				HOKEN_END_IF();

				// Example: a 1000-point master with logic 4508 in the H14 range gives 1024.
				ADD(ref sankaiTen, lonTmp);
			HOKEN_END_IF();

			//判定用の点数を保管
			SET_NUM(ref lonTmp2, sankaiTen);

			// From H2804, when code 6398 is found on the record, the total drops to 70%; e.g. 1000
			// points gives 700.0 before R4SHA5NYU.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6398u, 6)));
				SET_NUM(ref sankaiTen, R4SHA5NYU(sankaiTen * 0.70));
			HOKEN_END_IF();

			//夜勤時間超過減算
			H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref sankaiTen);

			// Before H1804 only. If code 5376 is found, its master points are subtracted and it is
			// recorded. Otherwise, if only 7116 is found (the search ignores records flagged
			// invalid), a fixed constant is subtracted instead. Either way 7116 is added as a
			// logic, then 5377's master points are subtracted if present.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE) );
				SET_NUM(ref lonMasterA, (Int32)SBL_SEARCH_1_BY_LC(rec, 5376u, 6));
				HOKEN_IF(HOKEN_EXIST((Int32)SBL_SEARCH_1_BY_LC(rec, 7116u, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC) ) || HOKEN_EXIST(lonMasterA) );
					HOKEN_IF(HOKEN_EXIST(lonMasterA));
						SUB(ref sankaiTen, hoken[lonMasterA].MASTER_TEN());
						SBL_SANTEI(lonMasterA, rec, 5376u, 0, 1);
					HOKEN_ELSE();
						SUB(ref sankaiTen, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
					HOKEN_END_IF();
					ADD_LOGIC(ref sankaiTen, 0, 7116u);
				HOKEN_END_IF();
				SET_NUM(ref lonMasterA, (Int32) SBL_SEARCH_1_BY_LC(rec, 5377u, 6));
				HOKEN_IF(HOKEN_EXIST(lonMasterA));
					SUB(ref sankaiTen, hoken[lonMasterA].MASTER_TEN());
					SBL_SANTEI(lonMasterA, rec, 5377u, 0, 1);
				HOKEN_END_IF();
			HOKEN_END_IF();

			//入院減額
			SBL_NYUIN_GENGAKU(rec, ref sankaiTen);

			//外泊
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && sankaiTen != lonTmp2);
				// With the overnight-leave setting on, the reference points follow any change made
				// by the reductions above.
				SET_NUM(ref lonTmp2, sankaiTen);
			HOKEN_END_IF();

			// Further in-place reduction.
			cm_H14NyuinGensan(rec, ref sankaiTen);

			// Snapshot so a change made by H22_KIHON_NYUUIN_GENSAN can be detected; this plain if
			// always runs, whatever the HOKEN_IF state.
			lonTmp = sankaiTen;
			H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref sankaiTen, lonTmp2);
			if (lonTmp != sankaiTen)
			{
				// A changed total becomes the new reference, so later routines see the
				// post-reduction value.
				lonTmp2 = sankaiTen;
			}

			// Before H1804: when 5378 is found, its master points are subtracted and code index 3
			// (elderly) or 2 (others) is set on the record.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
				SET_NUM(ref lonMasterA, SBL_SEARCH_1_BY_LC(rec, 5378u, 6));
				HOKEN_IF(HOKEN_EXIST(lonMasterA));
					SUB(ref sankaiTen, hoken[lonMasterA].MASTER_TEN());
					SBL_SANTEI(lonMasterA, rec, 5378u, 0, 1);
					HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
						HOKEN_IF(GETDENCD_LOC(rec, 3) != 0);
							SETDENCD_LOC(rec, 3);
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(GETDENCD_LOC(rec, 2) != 0);
							SETDENCD_LOC(rec, 2);
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			//入院期間の取得
			if (HO_FLAG())
			{
				((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out lonNyuinNissu);
			}

			//労災
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
				// Workers' compensation: with 18290 present, the total is only copied to id_12
				// (when HO_FLAG() holds) with no multiplier. Otherwise 14 days or fewer gives ×1.3
				// (1000 gives 1300.0) and longer stays give ×1.01 (1010.0), each with its matching
				// add-on code.
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290u, 8)));
					if (HO_FLAG())
					{
						hoken[rec].id_12 = sankaiTen;
					}
				HOKEN_ELSE();
					HOKEN_IF(lonNyuinNissu <= 14);
						SET_NUM(ref sankaiTen, R4SHA5NYU(sankaiTen * 1.3));
						KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
					HOKEN_ELSE();
						SET_NUM(ref sankaiTen, R4SHA5NYU(sankaiTen * 1.01));
						KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			//特定時間・特定曜日入退院減算
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
				// Declared at method scope and always assigned by the out call on the next line,
				// so the plain if statements after the stay-length section can read them.
				bool blnTokuteiJikan, blnTokuteiYoubi;
				SBL_H24_NYUIN_GENGAKU(rec, ref sankaiTen, logic, out blnTokuteiJikan, out blnTokuteiYoubi);
				// Records the special-time code (280 for the special-hospital variant, else 279),
				// then the special-weekday code (282, else 281); both are skipped in Hoken7Mode.
				HOKEN_IF(blnTokuteiJikan && !HokenDefined.Hoken7Mode);
					HOKEN_IF(intShintoAssember == HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
						SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 280, 0, ref lonMasterA, ref rec);
					HOKEN_ELSE();
						SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 279, 0, ref lonMasterA, ref rec);
					HOKEN_END_IF();
				HOKEN_END_IF();
				HOKEN_IF(blnTokuteiYoubi && !HokenDefined.Hoken7Mode);
					HOKEN_IF(intShintoAssember == HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
						SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 282, 0, ref lonMasterA, ref rec);
					HOKEN_ELSE();
						SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 281, 0, ref lonMasterA, ref rec);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			//入院期間加算
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
				// With no period data, lonNyuinNissu is 0 and this 14-day branch applies.
				HOKEN_IF(lonNyuinNissu <= 14);
					HOKEN_IF(intShintoAssember != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
						HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
							// From H2604 the amount comes from GETTEN_CODE, with the hard-coded
							// figure as its fallback argument; before that the fixed figure is
							// added directly. The special-hospital variant uses 300 here and 155
							// for 15 to 30 days.
							ADD(ref sankaiTen, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 0, HokenDefined.TEN_NYUIN_ITSUPAN_KIKAN_14()));
						HOKEN_ELSE();
							ADD(ref sankaiTen, HokenDefined.TEN_NYUIN_ITSUPAN_KIKAN_14());
						HOKEN_END_IF();
						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 0) != 0);
							SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 0, ref lonMasterA, ref rec);
							HOKEN_IF(HOKEN_EXIST(lonMasterA));
								SETDENCD_LOC(lonMasterA, 0);
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
							ADD(ref sankaiTen, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 0, 300d));
						HOKEN_ELSE();
							ADD(ref sankaiTen, 300);
						HOKEN_END_IF();
						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 0) != 0);
							SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 0, ref lonMasterA, ref rec);
							HOKEN_IF(HOKEN_EXIST(lonMasterA));
								SETDENCD_LOC(lonMasterA, 0);
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_END_IF();
					// Label later appended to the item name and stored on the record.
					SET_NUM(ref strSetKamok, "14日以内");
				HOKEN_ELSE_IF(15 <= lonNyuinNissu && lonNyuinNissu <= 30);
					HOKEN_IF(intShintoAssember != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
						HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
							ADD(ref sankaiTen, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 1, 192d));
						HOKEN_ELSE();
							ADD(ref sankaiTen, 192);
						HOKEN_END_IF();
						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 1) != 0);
							// For 15 to 30 days, an existing copy of the add-on found by search is
							// marked with index 1 and SEQ2 1, then the add-on is placed again and
							// marked with index 1 and SEQ 1.
							lonMasterA = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, -1, 6);
							HOKEN_IF(HOKEN_EXIST(lonMasterA));
								SETDENCD_LOC(lonMasterA, 1);
								SET_HOKEN_SEQ2(lonMasterA, 1);
							HOKEN_END_IF();
							SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 0, ref lonMasterA, ref rec);
							HOKEN_IF(HOKEN_EXIST(lonMasterA));
								SETDENCD_LOC(lonMasterA, 1);
								SET_HOKEN_SEQ(lonMasterA, 1);
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
							ADD(ref sankaiTen, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 1, 155d));
						HOKEN_ELSE();
							ADD(ref sankaiTen, 155);
						HOKEN_END_IF();
						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 1) != 0);
							SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 0, ref lonMasterA, ref rec);
							HOKEN_IF(HOKEN_EXIST(lonMasterA));
								SETDENCD_LOC(lonMasterA, 1);
								SET_HOKEN_SEQ(lonMasterA, 1);
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_END_IF();
					SET_NUM(ref strSetKamok, "15日以上30日以内");
				HOKEN_END_IF();
			HOKEN_ELSE();
				// Before H1804. First group (4500 to 4504, 4510/4511): 14 days or fewer adds 452
				// for 4500 to 4503, else 440, less 30 for elderly patients. 15 to 30 days adds 207
				// or 195, less 20. Example: logic 4501, 10 days, elderly gives +422.
				HOKEN_IF(((4500 <= logic && logic <= 4504) || (4510 <= logic && logic <= 4511)));
					HOKEN_IF(lonNyuinNissu <= 14);
						HOKEN_IF(4500 <= logic && logic <= 4503);
							ADD(ref sankaiTen, 452);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_A_14DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_A_14DAYS, 0, ref lonMasterA);
								if (HO_FLAG())
								{
									// When HO_FLAG() holds, rec is re-read after the add-on is
									// placed, so later calls in this pass use that value.
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_ELSE();
							ADD(ref sankaiTen, 440);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_B_14DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_B_14DAYS, 0, ref lonMasterB);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_END_IF();
						HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
							SUB(ref sankaiTen, 30);
							SETDENCD_LOC(lonMasterA, 1);
							SETDENCD_LOC(lonMasterB, 1);
						HOKEN_END_IF();
						SET_NUM(ref strSetKamok, "14日以内");
					HOKEN_ELSE_IF(lonNyuinNissu <= 30);
						HOKEN_IF(4500 <= logic && logic <= 4503);
							ADD(ref sankaiTen, 207);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_A_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_A_30DAYS, 0, ref lonMasterA);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_ELSE();
							ADD(ref sankaiTen, 195);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_B_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_B_30DAYS, 0, ref lonMasterB);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_END_IF();
						HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
							SUB(ref sankaiTen, 20);
							SETDENCD_LOC(lonMasterA, 1);
							SETDENCD_LOC(lonMasterB, 1);
						HOKEN_END_IF();
						SET_NUM(ref strSetKamok, "15日以上30日以内");
					// 31 to 179 days: no change. 180 days or more: non-elderly patients lose 50
					// points and get the over-180-days code.
					HOKEN_ELSE_IF(lonNyuinNissu < 180);
						//31日以上180日未満は加算なし
					HOKEN_ELSE();
						HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
							SUB(ref sankaiTen, 50);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_OVER180DAYS, 0) != 0);
								KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN1_OVER180DAYS, 0);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
							SET_NUM(ref strSetKamok, "180日以上");
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_ELSE();
					// Second group: 14 days or fewer adds 312 for 4505 to 4508, else 300, less 45
					// for elderly patients. 15 to 30 days adds 167 or 155, less 17. Example: logic
					// 4509, 20 days, elderly gives +138. 180 days or more: non-elderly lose 30.
					HOKEN_IF(lonNyuinNissu <= 14);
						HOKEN_IF(4505 <= logic && logic <= 4508);
							ADD(ref sankaiTen, 312);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_A_14DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_A_14DAYS, 0, ref lonMasterA);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_ELSE();
							ADD(ref sankaiTen, 300);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_B_14DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_B_14DAYS, 0, ref lonMasterB);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_END_IF();
						HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
							SUB(ref sankaiTen, 45);
							SETDENCD_LOC(lonMasterA, 1);
							SETDENCD_LOC(lonMasterB, 1);
						HOKEN_END_IF();
						SET_NUM(ref strSetKamok, "14日以内");
					HOKEN_ELSE_IF(lonNyuinNissu <= 30);
						HOKEN_IF(4505 <= logic && logic <= 4508);
							ADD(ref sankaiTen, 167);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_A_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_A_30DAYS, 0, ref lonMasterA);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_ELSE();
							ADD(ref sankaiTen, 155);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_B_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_B_30DAYS, 0, ref lonMasterA);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
						HOKEN_END_IF();
						HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
							SUB(ref sankaiTen, 17);
							SETDENCD_LOC(lonMasterA, 1);
							SETDENCD_LOC(lonMasterB, 1);
						HOKEN_END_IF();
						SET_NUM(ref strSetKamok, "15日以上30日以内");
					HOKEN_ELSE_IF(lonNyuinNissu < 180);
						//31日以上180日未満は加算なし
					HOKEN_ELSE();
						HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
							SUB(ref sankaiTen, 30);
							HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_OVER180DAYS, 0) != 0);
								KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN2_OVER180DAYS, 0);
								if (HO_FLAG())
								{
									rec = REC();
								}
							HOKEN_END_IF();
							SET_NUM(ref strSetKamok, "180日以上");
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// Plain C# ifs: the labels are appended whenever the flags are true, on separate lines
			// through "\r\n".
			if (blnTokuteiJikan)
			{
				strSetKamok += "\r\n特定時間入退院減算";
			}
			if (blnTokuteiYoubi)
			{
				strSetKamok += "\r\n特定曜日入退院減算";
			}

			// This call overwrites rec through an out parameter; sankaiTen goes in as computed
			// above and comes back with the 180-day reduction (from lonTmp2) applied.
			cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref sankaiTen, lonTmp2);

			// From a fixed start date: when 5472 is present, code index 7/6 (with 5378 found) or
			// 5/4 (without) is set. The higher index of each pair applies to elderly patients
			// before H1804.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, HokenDefined.KEISAN_END_DATE));
				lonMasterA = SBL_SEARCH_1_BY_LC(rec, 5472u, 6);
				HOKEN_IF(HOKEN_EXIST(lonMasterA));
					lonMasterA = SBL_SEARCH_1_BY_LC(rec, 5378u, 6);
					HOKEN_IF(HOKEN_EXIST(lonMasterA));
						HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
							HOKEN_IF(GETDENCD_LOC(rec, 7) != 0);
								SETDENCD_LOC(rec, 7);
							HOKEN_END_IF();
						HOKEN_ELSE();
							HOKEN_IF(GETDENCD_LOC(rec, 6) != 0);
								SETDENCD_LOC(rec, 6);
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
							HOKEN_IF(GETDENCD_LOC(rec, 5) != 0);
								SETDENCD_LOC(rec, 5);
							HOKEN_END_IF();
						HOKEN_ELSE();
							HOKEN_IF(GETDENCD_LOC(rec, 4) != 0);
								SETDENCD_LOC(rec, 4);
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			//基本料の算定
			SBL_SANTEI(rec, rec, logic, sankaiTen, 1);

			// From H1804, logics 4505 and 4511 are marked invalid unless the patient is elderly
			// with a stay over 90 days; the empty else leaves that case alone.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE) && (logic == 4505 || logic == 4511));
				HOKEN_IF((!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec)) || lonNyuinNissu <= 90);
					JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);
				HOKEN_ELSE();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// Appends the stay-length label built above to the item name on the record.
			cm_AppendNyuinKikanStrToKoumokuMei(rec, strSetKamok);

			// Between H2404 and H2604: logic 4500 with 6326 stores the label under sequence 22 if
			// 6327 is also found, else 20. Otherwise the presence of 6327 alone gives 21.
			lonMasterA = SBL_SEARCH_1_BY_LC(rec, 6326u, 5);
			lonMasterB = SBL_SEARCH_1_BY_LC(rec, 6327u, 5);
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
				HOKEN_IF(HOKEN_EXIST(lonMasterA) && logic == 4500);
					HOKEN_IF(HOKEN_EXIST(lonMasterB));
						SET_HOKEN_SEQ3_STR(rec, 22, strSetKamok);
					HOKEN_ELSE();
						SET_HOKEN_SEQ3_STR(rec, 20, strSetKamok);
					HOKEN_END_IF();
				HOKEN_ELSE_IF(HOKEN_EXIST(lonMasterB));
					SET_HOKEN_SEQ3_STR(rec, 21, strSetKamok);
				HOKEN_END_IF();
			HOKEN_END_IF();

			//各種加算
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), lonTmp2, HokenDefined.TRUE));
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
					if (HO_FLAG())
					{
						// Before H2404, 18024 is recorded at its master points when 6276 is also
						// found, and is marked invalid otherwise.
						lonMasterA = SBL_SEARCH_1_BY_LC(rec, 18024u, 6);
						lonMasterB = SBL_SEARCH_1_BY_LC(rec, 6276u, 5);
						HOKEN_IF(HOKEN_EXIST(lonMasterA));
							HOKEN_IF(HOKEN_EXIST(lonMasterB));
								SBL_SANTEI(lonMasterA, rec, 18024u, MASTER_TEN(lonMasterA), 1);
								SETDENCD_LOC(lonMasterA, 1);
							HOKEN_ELSE();
								SBL_JYOUTAI_KETUSTEI(lonMasterA, 18024u, HokenDefined.HO_MUKOU);
							HOKEN_END_IF();
						HOKEN_END_IF();
					}
				HOKEN_END_IF();

				cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
				cm_ShoukaiGairai_Kasan(rec, logic, HO_FLAG());
				cm_KyuseiKiByouin_Kasan(rec, logic, HO_FLAG());
				cm_KyuseiKiTokuteiByouin_Kasan(rec, logic, HO_FLAG());
				cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());
				cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
				cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
				cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
				cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), intShintoAssember);
				cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), intShintoAssember2);
				cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());

				// True only before H2204, which tells the routine to include the semi-severe case.
				bool blnJyunChouJyushou = true;
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
					SET_NUM(ref blnJyunChouJyushou, false);
				HOKEN_END_IF();
				cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), blnJyunChouJyushou);

				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
					cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), intShintoAssember2);
				HOKEN_ELSE();
					cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), intShintoAssember2);
				HOKEN_END_IF();
				cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), intShintoAssember2);

				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
					// Night-shift nursing is handled only for the ordinary variant and only before
					// H1804.
					HOKEN_IF(intShintoAssember == HokenDefined.BYOINNYUIN_KASAN);
						YAKAN_KINMU_KANGO(rec, (int)logic);
					HOKEN_END_IF();
				HOKEN_END_IF();

				cm_Chiiki_Kasan(rec, logic, HO_FLAG());
				// Plain C# if: if the add-on moved the current location away from rec's record,
				// the algorithm record is reset and rec re-read so that the following add-ons
				// target it.
				if (HOKEN_LOC() != GET_HOKEN_REC(rec))
				{
					SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
					rec = REC();
				}

				cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
				cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
				// Several add-ons below run only for the ordinary variant, not for logics 4510 to
				// 4513.
				HOKEN_IF(intShintoAssember == HokenDefined.BYOINNYUIN_KASAN);
					cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
				cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
				cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
					HOKEN_IF(intShintoAssember == HokenDefined.BYOINNYUIN_KASAN);
						cm_ShinseijiNyuinIryouKanri_Kasan(rec, logic, HO_FLAG());
					HOKEN_END_IF();
				HOKEN_END_IF();
				cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
				HOKEN_IF(intShintoAssember == HokenDefined.BYOINNYUIN_KASAN);
					cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
				cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
				cm_Ritou_Kasan(rec, logic, HO_FLAG());
				cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
					cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
				cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
				cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
				cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
				cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());
				cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
				cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
				cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
				cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
				cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
				// Late-elderly emergency-admission and discharge-coordination add-ons apply only
				// before H2204.
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
					cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
					cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
				cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
				// Runs for logics 4500 and 4501 at any date, and for every logic from H2404 on.
				HOKEN_IF(logic == 4500 || logic == 4501 || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
					cm_KyuseikiKangoHojyo_Kasan(rec, logic, HO_FLAG());
					cm_EiyouSupportTeam_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
				// The remaining add-ons run unconditionally within the non-overnight-leave branch,
				// each given the same rec, logic and HO_FLAG().
				cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
				cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
				cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
				cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
				cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
				cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
				cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
				cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();
		}
	}
}
