/*
 * Computes an inpatient fee line for logic codes 1315, 18037 and 18038, plus the add-on items that
 * hang off it. CalcHP_Core gets the day count for the stay and turns it into a band score with
 * GetTenH2604. It keeps that score in SCORE and passes a working copy, num, through reduction
 * helpers by ref. It then searches for, inserts or calculates dependent items near rec, records
 * num with SBL_SANTEI_CK and runs the shared add-on checks. GetTenH2604 and GetTenH2204 both map
 * the day count to a band index and write a code for that band with SETDENCD_LOC.
 */
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
	public class SBL1315HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic turns these entries into GetLogicsHP's result. The numbers after the dash
		/// are the logic values that GetTenH2604 and GetTenH2204 branch on.
		/// </summary>
		private string[] MyLogic = new string[3] { "0-1315", "0-18037", "0-18038" };

		/// <summary>
		/// ReadPast returns this array itself, not a copy, so a caller that edits it changes what
		/// later calls return.
		/// </summary>
		private string[] MyReadPast = new string[3] { "1315,入,0,1,1339,0,0,0,1", "18037,入,0,1,1339,0,0,0,1", "18038,入,0,1,1339,0,0,0,1" };

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override uint[] GetLogicsHP()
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

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			// Adds nothing to the base behaviour. This logic's own calculation sits in the
			// overridden CalcHP_Core.
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int NYUIN_KIKAN_NISUU = 0;
			int MCHING_TEN_YO = 0;
			int MCHING_TEN_YU = 0;
			int I = 0;
			int KI_SHO_KENSHUU = -1;
			int SCORE = 0;
			int num = 0;
			int nyuinMonths = 0;
			int nyuinDays = 0;
			int ButsuryouKasanShurui = 0;
			// Of the three out values, only the day count in NYUIN_KIKAN_NISUU feeds the band
			// lookup below.
			HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out NYUIN_KIKAN_NISUU);
			SET_NUM(ref SCORE, 0.0);
			SET_NUM(ref SCORE, GetTenH2604(NYUIN_KIKAN_NISUU));
			// SCORE keeps the unreduced band score while num is the working value that helpers
			// change by ref. The later reduction helpers get both.
			num = SCORE;
			SBL_NYUIN_GENGAKU(rec, ref num, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
			// When the SBL_NYUIN_GAIHAKU setting is 1 and the reduction changed the value, SCORE
			// follows num. For example, 1000 reduced to 850 leaves both at 850.
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && SCORE != num);
			{
				SET_NUM(ref SCORE, num);
			}
			HOKEN_END_IF();
			// This runs after the SCORE sync, so its reduction changes num only.
			cm_H14TokuteiNyuinGensan(rec, ref num);
			// HOKEN_IF is a method call, not a C# if, so each brace block under it is an ordinary
			// block. The plain if on HO_FLAG() is the only language-level branch inside.
			HOKEN_IF(SCORE);
			{
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
				{
					ButsuryouKasanShurui = SBL_SEARCH_1_BY_LC(rec, 6131u);
					MCHING_TEN_YO = SBL_SEARCH_1_BY_LC(rec, 6132u);
					MCHING_TEN_YU = SBL_SEARCH_1_BY_LC(rec, 6279u);
					ButsuryouKasanShurui = SBL_SEARCH_1_BY_LC(rec, 6131u);
					MCHING_TEN_YO = SBL_SEARCH_1_BY_LC(rec, 6132u);
					MCHING_TEN_YU = SBL_SEARCH_1_BY_LC(rec, 6279u);
					KI_SHO_KENSHUU = SBL_SEARCH_1_BY_LC(rec, 6442u);
					HOKEN_IF(HOKEN_EXIST(KI_SHO_KENSHUU));
					{
						I = SBL_SEARCH_1_BY_LC(rec, 14053u);
						HOKEN_IF(HOKEN_NOT_EXIST(I));
						{
							if (HO_FLAG())
							{
								// The slot just after the current record is the starting position
								// handed to InsertKo2 for the missing item, here code 1574.
								I = rec + 1;
								HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref I, logic, HokenDefined.NYUIN_SONOTA, 1574, 0);
							}
						}
						HOKEN_END_IF();
						HOKEN_IF(HOKEN_EXIST(I));
						{
							SBL_SANTEI(I, rec, 14053u, MASTER_TEN(I));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
					// Same search, insert and calculate pattern, for item 18045 keyed on the 6279
					// result; 40218 is inserted when it is missing.
					HOKEN_IF(HOKEN_EXIST(MCHING_TEN_YU));
					{
						I = SBL_SEARCH_1_BY_LC(rec, 18045u);
						HOKEN_IF(HOKEN_NOT_EXIST(I));
						{
							if (HO_FLAG())
							{
								I = rec + 1;
								HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref I, logic, HokenDefined.NYUIN_SONOTA, 40218, 0);
							}
						}
						HOKEN_END_IF();
						HOKEN_IF(HOKEN_EXIST(I));
						{
							SBL_SANTEI(I, rec, 18045u, MASTER_TEN(I));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
					// Same pattern for item 18046 keyed on the 6131 result, inserting 40219.
					HOKEN_IF(HOKEN_EXIST(ButsuryouKasanShurui));
					{
						I = SBL_SEARCH_1_BY_LC(rec, 18046u);
						HOKEN_IF(HOKEN_NOT_EXIST(I));
						{
							if (HO_FLAG())
							{
								I = rec + 1;
								HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref I, logic, HokenDefined.NYUIN_SONOTA, 40219, 0);
							}
						}
						HOKEN_END_IF();
						HOKEN_IF(HOKEN_EXIST(I));
						{
							SBL_SANTEI(I, rec, 18046u, MASTER_TEN(I));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
					// Same pattern for item 18047 keyed on the 6132 result, inserting 40220.
					HOKEN_IF(HOKEN_EXIST(MCHING_TEN_YO));
					{
						I = SBL_SEARCH_1_BY_LC(rec, 18047u);
						HOKEN_IF(HOKEN_NOT_EXIST(I));
						{
							if (HO_FLAG())
							{
								I = rec + 1;
								HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref I, logic, HokenDefined.NYUIN_SONOTA, 40220, 0);
							}
						}
						HOKEN_END_IF();
						HOKEN_IF(HOKEN_EXIST(I));
						{
							SBL_SANTEI(I, rec, 18047u, MASTER_TEN(I));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
					// Both variables are reused for new codes here, so the earlier search results
					// are gone from this point on.
					ButsuryouKasanShurui = SBL_SEARCH_1_BY_LC(rec, 18028u);
					KI_SHO_KENSHUU = SBL_SEARCH_1_BY_LC(rec, 6280u);
					HOKEN_IF(HOKEN_EXIST(ButsuryouKasanShurui));
					{
						// All three conditions must hold: the 6280 item is present,
						// IS_NYUIN_KAISHI is true and NENREI() is under 15. An age of 15 goes to
						// the else branch.
						HOKEN_IF(HOKEN_EXIST(KI_SHO_KENSHUU) && hoken[rec].IS_NYUIN_KAISHI() && hoken[rec].NENREI() < 15);
						{
							SBL_SANTEI(ButsuryouKasanShurui, rec, 18028u, MASTER_TEN(ButsuryouKasanShurui));
						}
						HOKEN_ELSE();
						{
							// Instead of being calculated, the 18028 item is given the HO_MUKOU
							// state.
							SBL_JYOUTAI_KETUSTEI(ButsuryouKasanShurui, 18028u, HokenDefined.HO_MUKOU);
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				HOKEN_ELSE();
				{
					HOKEN_IF(HOKEN_EXIST(ButsuryouKasanShurui));
					{
						// The adjustments of plus 100 and minus 500 go into num, not SCORE, so the
						// reductions below see them.
						ADD(ref num, 100.0);
					}
					HOKEN_ELSE_IF(HOKEN_EXIST(KI_SHO_KENSHUU));
					{
						SUB(ref num, 500.0);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
				// 5465 is calculated only on the record where IS_NYUIN_KAISHI holds. Its points
				// are read through hoken rather than the MASTER_TEN helper.
				ButsuryouKasanShurui = SBL_SEARCH_1_BY_LC(rec, 5465u);
				HOKEN_IF(hoken[rec].IS_NYUIN_KAISHI() && HOKEN_EXIST(ButsuryouKasanShurui));
				{
					SBL_SANTEI(ButsuryouKasanShurui, rec, 5465u, hoken[ButsuryouKasanShurui].MASTER_TEN());
				}
				HOKEN_END_IF();
				// Both reductions take num by ref with SCORE as their base. They must come before
				// SBL_SANTEI_CK, which records the final num for rec.
				cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref num, SCORE);
				H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref num, SCORE);
				SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, num);
				// The two add-ons in this block are tried only when cm_Gaihaku returns false.
				// Those after the block are called either way.
				HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), SCORE));
				{
					cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
					cm_Ritou_Kasan(rec, logic, HO_FLAG());
				}
				HOKEN_END_IF();
				cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
				cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
				cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
				cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
				cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
				cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
				cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
				cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
			}
			HOKEN_END_IF();
		}

		/// <summary>
		/// Returns 0 without touching the record when HO_FLAG() is false or no band matches.
		/// Otherwise the band index picks points through GETTEN_LOC from MASTER_TEN(rec) and is
		/// also written with SETDENCD_LOC.
		/// </summary>
		public int GetTenH2604(int NYUIN_KIKAN_NISUU)
		{
			if (!HO_FLAG())
			{
				return 0;
			}
			int paticn = 0;
			int num = 0;
			// Finding any of the 16770 to 16773 items under rec takes priority over logic. It
			// gives indexes 1, 2 and 3 for stays of up to 3, 7 and 14 days.
			if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[5] { 16770u, 16771u, 16772u, 16773u, 0u })))
			{
				if (NYUIN_KIKAN_NISUU <= 3)
				{
					num = 1;
				}
				else if (NYUIN_KIKAN_NISUU <= 7)
				{
					num = 2;
				}
				else if (NYUIN_KIKAN_NISUU <= 14)
				{
					num = 3;
				}
			}
			else if (logic == 1315)
			{
				// For 1315 the indexes are shifted: 7 for up to 3 days, then 1 and 2. For example,
				// 5 days gives 1.
				if (NYUIN_KIKAN_NISUU <= 3)
				{
					num = 7;
				}
				else if (NYUIN_KIKAN_NISUU <= 7)
				{
					num = 1;
				}
				else if (NYUIN_KIKAN_NISUU <= 14)
				{
					num = 2;
				}
			}
			else if (logic == 18037)
			{
				if (NYUIN_KIKAN_NISUU <= 3)
				{
					num = 1;
				}
				else if (NYUIN_KIKAN_NISUU <= 7)
				{
					num = 2;
				}
				else if (NYUIN_KIKAN_NISUU <= 14)
				{
					num = 3;
				}
			}
			else if (logic == 18038)
			{
				// Only 18038 has a fourth band, index 4, up to 60 days. So 30 days gives 4 here
				// but 0 for the other logic values.
				if (NYUIN_KIKAN_NISUU <= 3)
				{
					num = 1;
				}
				else if (NYUIN_KIKAN_NISUU <= 7)
				{
					num = 2;
				}
				else if (NYUIN_KIKAN_NISUU <= 14)
				{
					num = 3;
				}
				else if (NYUIN_KIKAN_NISUU <= 60)
				{
					num = 4;
				}
			}
			// A num of 0 means the stay is past the last band, e.g. 20 days under logic 1315. In
			// that case neither points nor code are set.
			if (num > 0)
			{
				paticn = (int)GETTEN_LOC(rec, num, MASTER_TEN(rec));
				SETDENCD_LOC(rec, num);
			}
			return paticn;
		}

		/// <summary>
		/// Builds the same day bands from GETTEN_CODE with HokenDefined default points. It has no
		/// 16770 to 16773 check and consults logic only to choose the code written.
		/// </summary>
		public int GetTenH2204(int NYUIN_KIKAN_NISUU)
		{
			if (!HO_FLAG())
			{
				return 0;
			}
			int result = 0;
			HOKEN_IF(NYUIN_KIKAN_NISUU <= 3);
			{
				// Bands up to 14 days use code 1032 with index 0 to 2. Logic 1315 writes codes 7,
				// 1, 2 and the other logic values write 1, 2, 3.
				SET_NUM(ref result, GETTEN_CODE(113, 1032, 0, HokenDefined.TEN_NYU_KYUMEI_KYU2_1_3()));
				HOKEN_IF(logic == 1315);
				{
					SETDENCD_LOC(rec, 7);
				}
				HOKEN_ELSE();
				{
					SETDENCD_LOC(rec, 1);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 7);
			{
				SET_NUM(ref result, GETTEN_CODE(113, 1032, 1, HokenDefined.TEN_NYU_KYUMEI_KYU2_4_7()));
				HOKEN_IF(logic == 1315);
				{
					SETDENCD_LOC(rec, 1);
				}
				HOKEN_ELSE();
				{
					SETDENCD_LOC(rec, 2);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14);
			{
				SET_NUM(ref result, GETTEN_CODE(113, 1032, 2, HokenDefined.TEN_NYU_KYUMEI_KYU2_8_14()));
				HOKEN_IF(logic == 1315);
				{
					SETDENCD_LOC(rec, 2);
				}
				HOKEN_ELSE();
				{
					SETDENCD_LOC(rec, 3);
				}
				HOKEN_END_IF();
			}
			// The 15 to 60 day band uses code 40188 with index 3 and applies only to 18038.
			HOKEN_ELSE_IF(logic == 18038 && NYUIN_KIKAN_NISUU <= 60);
			{
				SET_NUM(ref result, GETTEN_CODE(113, 40188, 3, HokenDefined.TEN_NYU_KYUMEI_KYU4_15_60()));
				SETDENCD_LOC(rec, 4);
			}
			HOKEN_END_IF();
			return result;
		}
	}
}
