/*
 * Two insurance point-calculation logic classes share the SBLBaseHP_JALTAZO202406 base: one
 * handles the six codes 4541–4546 and the other handles 4095. The public overrides only report the
 * class's codes, phase and past-read list, or forward to the base. All class-specific work is in
 * CalcHP_Core. It starts from the master points of the current record `rec`, applies date-windowed
 * reductions and period additions to a running total, records that total, and then calls the
 * shared `cm_*` addition helpers. HOKEN_IF / HOKEN_ELSE / HOKEN_ELSE_IF / HOKEN_END_IF calls nest
 * like braces, and every HOKEN_IF must be closed, but C# still runs every statement between them.
 */
using System;

using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// Calculation logic for codes 4541–4546. CalcHP_Core picks a base-fee constant by code pair
	/// and adds period-based points that differ for 4541–4543 and for 4544–4546.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4541HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic turns these strings into the numeric list from GetLogicsHP. The switch and
		/// the 4541–4543 range check in CalcHP_Core expect exactly these six values.
		/// </summary>
		private readonly string[] MyLogic = new string[6]
		{
			"0-4541", "0-4542", "0-4543", "0-4544", "0-4545", "0-4546"
		};

		/// <summary>
		/// Empty, so ReadPast reports nothing to read.
		/// </summary>
		private readonly string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// Lookup code for the period addition used from H1804 onward. Table index 0 is used for
		/// stays of up to 14 days and index 1 for 15–30 days.
		/// </summary>
		private static int NCODE_TOKUTEI_IPPAN_KIKAN = 241;

		public SBL4541HP_JALTAZO202406()
		{
		}
		public override UInt32[] GetLogicsHP()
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

		public override Int64 ENDDATE()
		{
			return (base.ENDDATE());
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
			// LYOU_NUM is filled by COUNT_NYUIN_KIKAN_NISUU and drives every day-count threshold
			// below.
			int LYOU_NUM = 0;
			int NYUINKIHONRYO = 0;
			string addComment = "";

			int BYOINNYUIN_KASAN = HokenDefined.BYOINNYUIN_KASAN;
			// Each pair (4541/4544, 4542/4545, 4543/4546) maps to one constant. Any other value
			// would leave NYUINKIHONRYO at 0 for the two helpers that take it.
			switch (logic)
			{
				case 4541:
				case 4544:
					{
						NYUINKIHONRYO = HokenDefined.NYUINKIHONRYO_1;
						break;
					}
				case 4542:
				case 4545:
					{
						NYUINKIHONRYO = HokenDefined.NYUINKIHONRYO_2;
						break;
					}
				case 4543:
				case 4546:
					{
						NYUINKIHONRYO = HokenDefined.NYUINKIHONRYO_3;
						break;
					}
			}

			int TEN = 0;
			int yoteido = 0;
			// TEN is the running total and yoteido the reference amount handed to later reduction
			// and outing helpers; both start at the record's master points.
			SET_NUM(ref TEN, MASTER_TEN(rec));
			SET_NUM(ref yoteido, TEN);

			// Before H1804: if code 5376 or 7116 is present, subtract 5376's own points and record
			// it, or subtract the fixed non-implementation amount when only 7116 exists. Then
			// ADD_LOGIC 7116. A found 5377 is subtracted and recorded as well.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			int recold1 = LOCATE_LC(HokenDefined.R_1SHOHOU, 5376);
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 7116)) ||
				HOKEN_EXIST(recold1));
			HOKEN_IF(HOKEN_EXIST(recold1));
			SUB(ref TEN, MASTER_TEN(recold1));
			SANTEI_LOC(5376, recold1, 0, 1);
			HOKEN_ELSE();
			SUB(ref TEN, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
			HOKEN_END_IF(); //end of if 
			ADD_LOGIC(ref TEN, 0, 7116);

			HOKEN_END_IF(); //end of if 

			recold1 = LOCATE_LC(HokenDefined.R_1SHOHOU, 5377);
			HOKEN_IF(HOKEN_EXIST(recold1));
			SUB(ref TEN, MASTER_TEN(recold1));
			SANTEI_LOC(5377, recold1, 0, 1);
			HOKEN_END_IF(); //end of if 

			HOKEN_END_IF(); //end of if 
			//【全体】入院時食事療養（Ⅰ）の減額
			SBL_NYUIN_GENGAKU(rec, ref TEN);
			// When SBL_NYUIN_GAIHAKU is 1 and the meal-related reduction changed TEN, yoteido
			// follows TEN so later helpers start from the reduced amount.
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(TEN == yoteido));
			SET_NUM(ref yoteido, TEN);
			HOKEN_END_IF();

			//【全体】療養環境加算及び診療所療養環境加算の減額
			cm_H14NyuinGensan(rec, ref TEN);

			// The snapshot shows whether the H22/H30 reductions changed TEN. Only then is yoteido
			// moved to the reduced value; this is a plain assignment outside any HOKEN block.
			int TEN_BKUP = TEN;
			H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref TEN, yoteido);
			H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref TEN, yoteido);

			if (TEN_BKUP != TEN)
			{
				yoteido = TEN;
			}
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
			// The two out flags come from this call and are reused at the end to append reduction
			// text to addComment. Codes 283 and 284 are recorded only outside Hoken7Mode.
			SBL_H24_NYUIN_GENGAKU(rec, ref TEN, logic, out bool IsTokuteiGenGaku, out bool IsTokuteiYoubi);
			HOKEN_IF(IsTokuteiGenGaku && !HokenDefined.Hoken7Mode);
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 283, 0, ref recold1, ref rec);
			HOKEN_END_IF();
			HOKEN_IF(IsTokuteiYoubi && !HokenDefined.Hoken7Mode);
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 284, 0, ref recold1, ref rec);
			HOKEN_END_IF();
			HOKEN_END_IF();

			// Before H1804, a found 5378 is subtracted and recorded, and `rec` gets detail code 2
			// when that code is available.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			recold1 = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378);
			HOKEN_IF(HOKEN_EXIST(recold1));
			SUB(ref TEN, MASTER_TEN(recold1));
			SANTEI_LOC(5378, recold1, 0, 1);

			HOKEN_IF(!(GETDENCD_LOC(rec, 2) == 0));
			SETDENCD_LOC(rec, 2);

			HOKEN_END_IF(); //end of if 

			HOKEN_END_IF(); //end of if 

			HOKEN_END_IF(); //end of if 

			int INKANSEN_NISUU = 0;
			int LAST_YOTEI = 0;
			// INKANSEN_NISUU and LAST_YOTEI feed the `osusume` test further down.
			COUNT_NYUIN_KIKAN_NISUU(out INKANSEN_NISUU, out LAST_YOTEI, out LYOU_NUM);

			bool ISEIHOHOJIN = false;
			// ISEIHOHOJIN becomes true for elderly-scheme or age-70+ welfare records past day 90.
			// From H1804 to H2604 it later replaces TEN outright.
			HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && LYOU_NUM > 90);
			SET_NUM(ref ISEIHOHOJIN, true);
			HOKEN_END_IF();

			//入院期間加算
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
			// Workers' compensation: when 18290 is found, TEN is stored in id_12. Because that is
			// a plain assignment, it is guarded by HO_FLAG() rather than by the HOKEN block alone.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			if (HO_FLAG())
			{
				hoken[rec].id_12 = (float)(TEN);
			}
			HOKEN_ELSE();

			HOKEN_IF(LYOU_NUM <= 14);
			// Example: TEN 1000 on day 10 gives 1300.0 before R4SHA5NYU; on day 20, 1010.0.
			SET_NUM(ref TEN, R4SHA5NYU((double)(TEN) * 1.30));
			KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
			HOKEN_ELSE();
			SET_NUM(ref TEN, R4SHA5NYU((double)(TEN) * 1.01));
			KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();

			//加算単価見直し(2018/04)
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			HOKEN_IF(4541 <= logic && logic <= 4543);
			HOKEN_IF(LYOU_NUM <= 14);
			ADD(ref TEN, 512);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 0) == 0)); 
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 0, ref recold1);
			if (HO_FLAG())
			{
				// KASAN_AND_SETLOC places an addition record, so `rec` is reloaded from REC(). The
				// assignment only happens when the branch is active.
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref addComment, "14日以内"); // コメント記録
			HOKEN_ELSE_IF(LYOU_NUM <= 30);
			ADD(ref TEN, 207);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 0, ref recold1);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref addComment, "15日以上30日以内"); // コメント記録
			HOKEN_ELSE_IF(LYOU_NUM < 180);
			HOKEN_ELSE();
			SUB(ref TEN, 50);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 0, ref recold1);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref addComment, "180日以上"); // コメント記録
			HOKEN_END_IF();
			HOKEN_ELSE();
			HOKEN_IF(LYOU_NUM <= 14);
			ADD(ref TEN, 372);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 0, ref recold1);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref addComment, "14日以上"); // コメント記録
			HOKEN_ELSE_IF(LYOU_NUM <= 30);
			ADD(ref TEN, 167);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 0, ref recold1);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref addComment, "15日以上30日以内"); // コメント記録
			HOKEN_ELSE_IF(LYOU_NUM < 180);
			HOKEN_ELSE();
			SUB(ref TEN, 30);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 0, ref recold1);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref addComment, "180日以上"); // コメント記録
			HOKEN_END_IF();

			HOKEN_END_IF();
			// From H1804, up to 14 days adds 712 from H2004, 652 before H2004, and from H2604 the
			// table value for code 241 (index 0). For 15–30 days it adds 207 or the index-1 table
			// value from H2604. Code 241 is recorded with detail 0 or 1. Beyond 30 days nothing is
			// added.
			HOKEN_ELSE();
			HOKEN_IF(LYOU_NUM <= 14);
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
			ADD(ref TEN, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, 712));
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.H2604_START_DATE));
			ADD(ref TEN, 712);
			HOKEN_ELSE();
			ADD(ref TEN, 652);
			HOKEN_END_IF();
			SET_NUM(ref addComment, "14日以内"); // コメント記録
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref recold1, ref rec);
			SETDENCD_LOC(recold1, 0);
			HOKEN_ELSE_IF(LYOU_NUM <= 30);
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
			ADD(ref TEN, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 1, 207));
			HOKEN_ELSE();
			ADD(ref TEN, 207);
			HOKEN_END_IF();
			SET_NUM(ref addComment, "15日以上30日以内"); // コメント記録
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref recold1, ref rec);
			SET_HOKEN_SEQ(recold1, 1);
			SETDENCD_LOC(recold1, 1);
			HOKEN_END_IF();
			HOKEN_END_IF();
			if (IsTokuteiGenGaku)
			{
				// Reduction notes go on separate lines after the period text and end up in the
				// item name and the sequence-3 strings below.
				addComment += "\r\n特定時間入退院減算";
			}
			if (IsTokuteiYoubi)
			{
				addComment += "\r\n特定曜日入退院減算";
			}

			// rec is an out parameter here; TEN goes in as built up above and comes back with the
			// 180-day reduction (from yoteido) applied.
			cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref TEN, yoteido);

			// From 2002-10-01 onward, when 5472 exists, `rec` gets detail 6 if 5378 also exists
			// and detail 4 otherwise. `recold1` is reassigned before the inner check.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, HokenDefined.KEISAN_END_DATE));
			recold1 = LOCATE_LC(HokenDefined.R_1SHOHOU, 5472);
			HOKEN_IF(HOKEN_EXIST(recold1));
			recold1 = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378);
			HOKEN_IF(HOKEN_EXIST(recold1));
			HOKEN_IF(!(GETDENCD_LOC(rec, 6) == 0));
			SETDENCD_LOC(rec, 6);
			HOKEN_END_IF(); //end of if 
			HOKEN_ELSE();
			HOKEN_IF(!(GETDENCD_LOC(rec, 4) == 0));
			SETDENCD_LOC(rec, 4);
			HOKEN_END_IF();
			HOKEN_END_IF(); //end of if 
			HOKEN_END_IF(); //end of if 
			HOKEN_END_IF(); //end of if 


			recold1 = SBL_SEARCH_1_BY_LC(rec, 5930, 6);
			int recold2 = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6);
			bool osusume = false;
			// From H2604 the rule is a 1-month window, or fewer than 1 prior count (or exactly 1
			// with LAST_YOTEI 0). Before H2604 it is 3 months and 3. Example: no 5930-linked
			// record, INKANSEN_NISUU = 3, LAST_YOTEI = 0 gives true before H2604 and false after.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
			{
				if (HOKEN_EXIST(recold2) && CHECK_KIKANNAI(HokenDefined.R_1MONTH, recold2) != 0 ||
					HOKEN_NOT_EXIST(recold2) && (INKANSEN_NISUU < 1 || INKANSEN_NISUU == 1 && LAST_YOTEI == 0))
				{
					osusume = true;
				}
			}
			else
			{
				if (HOKEN_EXIST(recold2) && CHECK_KIKANNAI(HokenDefined.R_3MONTH, recold2) != 0 ||
					HOKEN_NOT_EXIST(recold2) && (INKANSEN_NISUU < 3 || INKANSEN_NISUU == 3 && LAST_YOTEI == 0))
				{
					osusume = true;
				}
			}

			// Code 244's points are added only when 5930 was found and `osusume` holds. `recold2`
			// is overwritten here by the ref argument.
			HOKEN_IF(HOKEN_EXIST(recold1));
			HOKEN_IF(osusume);
			ADD(ref TEN, GETTEN_CODE(HokenDefined.CM_KASAN, 244, 0, 100));
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 244, 0, ref recold2, ref rec);
			HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2604_START_DATE) && ISEIHOHOJIN);
			// Uses SET_NUM, so everything accumulated in TEN is discarded in favour of the code
			// 113/1478 value.
			SET_NUM(ref TEN, GETTEN_CODE(113, 1478, 0, 928));
			SETDENCD_CODE(rec, 113, 1478, 6);
			HOKEN_END_IF();

			// TEN is recorded here. The helpers after this point do not change TEN.
			SANTEI(TEN);

			cm_AppendNyuinKikanStrToKoumokuMei(rec, addComment);

			recold1 = SBL_SEARCH_1_BY_LC(rec, 6326, 5);
			recold2 = SBL_SEARCH_1_BY_LC(rec, 6327, 5);

			// From H2404 to H2604: for 4541 with 6326, sequence-3 slot 22 is used if 6327 also
			// exists, otherwise 20. Failing that, 6327 alone uses slot 21 and, with ISEIHOHOJIN,
			// marks code 113/1478 with detail 21.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
			HOKEN_IF(HOKEN_EXIST(recold1) && logic == 4541);
			HOKEN_IF(HOKEN_EXIST(recold2));
			SET_HOKEN_SEQ3_STR(rec, 22, addComment);
			HOKEN_ELSE();
			SET_HOKEN_SEQ3_STR(rec, 20, addComment);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(recold2));
			SET_HOKEN_SEQ3_STR(rec, 21, addComment);
			HOKEN_IF(ISEIHOHOJIN);
			SETDENCD_CODE(rec, 113, 1478, 21);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();

			// Every remaining addition runs inside this block, which cm_Gaihaku gates using
			// yoteido. Its HOKEN_END_IF is the last statement of the method.
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), yoteido, HokenDefined.TRUE));
			recold1 = SBL_SEARCH_1_BY_LC(rec, 18024, 6);
			recold2 = SBL_SEARCH_1_BY_LC(rec, 6276, 5);
			HOKEN_IF(HOKEN_EXIST(recold1));
			// 18024 is recorded with detail 2 only before H2404 and when 6276 also exists.
			// Otherwise it is marked with HO_MUKOU.
			HOKEN_IF(HOKEN_EXIST(recold2) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
			SBL_SANTEI(recold1, rec, 18024, MASTER_TEN(recold1), 1);
			SETDENCD_LOC(recold1, 2);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(recold1, 18024, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE));
			cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();
			cm_ShoukaiGairai_Kasan(rec, logic, HO_FLAG());
			cm_KyuseiKiByouin_Kasan(rec, logic, HO_FLAG());
			cm_KyuseiKiTokuteiByouin_Kasan(rec, logic, HO_FLAG());
			cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
			cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
			cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
			cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), BYOINNYUIN_KASAN);
			cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), NYUINKIHONRYO);

			cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());
			// True before H2204 and false from then on; it is passed to the severe-case addition
			// helper.
			bool OTHER_2_COMBI_FLG = true;

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
			SET_NUM(ref OTHER_2_COMBI_FLG, false);
			HOKEN_END_IF();
			cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), OTHER_2_COMBI_FLG);

			cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), NYUINKIHONRYO);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			YAKAN_KINMU_KANGO(rec, (int)logic);
			HOKEN_END_IF();

			cm_Chiiki_Kasan(rec, logic, HO_FLAG());
			cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
			cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
			cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
			cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
			cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
			cm_ShinseijiNyuinIryouKanri_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();
			cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
			cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
			cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
			cm_Ritou_Kasan(rec, logic, HO_FLAG());
			cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
			cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
			cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
			cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
			cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
			cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());

			cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
			cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
			cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
			cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
			cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
			cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();
			cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
			cm_KyuseikiKangoHojyo_Kasan(rec, logic, HO_FLAG());
			cm_EiyouSupportTeam_Kasan(rec, logic, HO_FLAG());
			cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
			cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
			cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
			cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
			cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
			cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
			cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());

			HOKEN_END_IF();

		}
	}

	/// <summary>
	/// Calculation logic for code 4095. A severity level chosen from linked records can replace the
	/// master points before reductions.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4095HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		private readonly string[] MyLogic = new string[1]
		{
			"0-4095"
		};

		private readonly string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4095HP_JALTAZO202406()
		{
		}
		public override UInt32[] GetLogicsHP()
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

		public override Int64 ENDDATE()
		{
			return (base.ENDDATE());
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
			int n100 = 0;
			int ten = 0;
			int rec2 = 0;

			// `ten` is the reference amount and `n100` the amount that gets reduced and recorded.
			ten = hoken[rec].MASTER_TEN();
			int juryouishiki_shougai_ji = 0;
			// A positive result from GetJuydoIshikiShougai replaces `ten`. The out level may
			// already be non-zero, which blocks the 16451 case below.
			int val_JUURYOU_ISHIKI_SHOUGAI_JI = GetJuydoIshikiShougai(rec, out juryouishiki_shougai_ji);
			if (val_JUURYOU_ISHIKI_SHOUGAI_JI > 0) { ten = val_JUURYOU_ISHIKI_SHOUGAI_JI; }
			// The searches run in order: 16372 sets level 4, 16373 then overrides it with 3, and
			// 16451 sets 5 only if no level is set yet. Example: 16372 and 16373 both found gives
			// level 3.
			rec2 = SBL_SEARCH_1_BY_LC(rec, 16372, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			if (HOKEN_EXIST(rec2)) { juryouishiki_shougai_ji = 4; }
			rec2 = SBL_SEARCH_1_BY_LC(rec, 16373, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			if (HOKEN_EXIST(rec2)) { juryouishiki_shougai_ji = 3; }
			rec2 = SBL_SEARCH_1_BY_LC(rec, 16451, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			if (juryouishiki_shougai_ji == 0 && HOKEN_EXIST(rec2)) { juryouishiki_shougai_ji = 5; }
			if (juryouishiki_shougai_ji > 0) { ten = (int)GETTEN_LOC(rec, juryouishiki_shougai_ji); }

			n100 = ten;

			SBL_NYUIN_GENGAKU(rec, ref n100, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
			// With SBL_NYUIN_GAIHAKU set to 1, a reduced `n100` also becomes the reference `ten`
			// passed to cm_Gaihaku.
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(n100 == ten));
			SET_NUM(ref ten, n100);
			HOKEN_END_IF();

			//【全体】療養環境加算及び診療所療養環境加算の減額
			cm_H14TokuteiNyuinGensan(rec, ref n100);

			// These reductions take the record's master points as their base, not the
			// level-adjusted `ten`.
			cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref n100, hoken[rec].MASTER_TEN());

			H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref n100, hoken[rec].MASTER_TEN());

			// This is a plain C# date check, so after H2404 the 18026 handling is skipped
			// completely instead of being gated.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
			{
				rec2 = SBL_SEARCH_1_BY_LC(rec, 18026, 6);
				HOKEN_IF(HOKEN_EXIST(rec2));
				HOKEN_IF(IS_NYUIN_KAISHI(rec));
				SBL_SANTEI(rec2, rec, 18026, MASTER_TEN(rec2), 1);
				SETDENCD_LOC(rec2, 2);
				HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec2, 18026, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
				HOKEN_END_IF();
			}

			// Records the reduced `n100` amount for `rec`.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, n100);

			// From H2804 the chosen severity level is also written as the detail code of `rec`.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && juryouishiki_shougai_ji > 0)
			{
				SETDENCD_LOC(rec, juryouishiki_shougai_ji);
			}

			// The additions below run only under cm_Gaihaku's result, computed from `ten`.
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ten));
			cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
			cm_Ritou_Kasan(rec, logic, HO_FLAG());
			cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
			cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
			cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
			cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
			cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
			cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());
			cm_Taiin_Kasan_ro(rec, logic, HO_FLAG());
			cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
			cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());           //２類感染症患者療養環境特別加算
			HOKEN_END_IF();
		}
	}
}
