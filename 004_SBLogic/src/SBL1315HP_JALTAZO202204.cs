/*
 * Computes an inpatient fee line for logic codes 1315, 18037 and 18038, with its dependent add-on
 * items, on top of SBLBaseHP_JALTAZO202204. CalcHP_Core reads the stay's day count and converts it
 * to a band score with GetTenH2604. It copies that score into num for the reduction helpers, then
 * searches for, inserts or calculates related items near rec. Finally it records num through
 * SBL_SANTEI_CK and calls the shared add-on helpers. Unlike the simpler table, GetTenH2604 here
 * lets the 14-day index run on to 25 days when JyoukaOrECMO holds or to 30 days when ZoukiIshoku
 * holds, except under logic 18038.
 */
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
	public class SBL1315HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP parses these entries with ParseMyLogic. The values after the dash match the
		/// logic numbers tested in the band methods.
		/// </summary>
		private string[] MyLogic = new string[3] { "0-1315", "0-18037", "0-18038" };

		/// <summary>
		/// ReadPast returns this same array instance on every call, so edits by a caller persist.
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
			// Defers entirely to the base class. The calculation for this logic is in CalcHP_Core.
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
			// Only NYUIN_KIKAN_NISUU, the day count, is used below. The month and day outputs are
			// not read again in this method.
			HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out NYUIN_KIKAN_NISUU);
			SET_NUM(ref SCORE, 0.0);
			SET_NUM(ref SCORE, GetTenH2604(NYUIN_KIKAN_NISUU));
			// num starts as a copy of the unreduced score. SCORE stays as the reference value that
			// later reduction helpers receive alongside num.
			num = SCORE;
			SBL_NYUIN_GENGAKU(rec, ref num, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
			// If the SBL_NYUIN_GAIHAKU setting is 1 and the reduction changed num, SCORE is
			// brought into line. For example, 1200 lowered to 1000 sets SCORE to 1000.
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && SCORE != num);
			{
				SET_NUM(ref SCORE, num);
			}
			HOKEN_END_IF();
			// Because this comes after the sync, its reduction applies to num alone.
			cm_H14TokuteiNyuinGensan(rec, ref num);
			// HOKEN_IF, HOKEN_ELSE and HOKEN_ELSE_IF are method calls, so the brace blocks after
			// them are plain blocks that C# always enters. The if on HO_FLAG() is an actual
			// branch.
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
								// The position right after the current record is given to
								// InsertKo2 as the place for the new item.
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
					// Repeats the pattern for item 18045 keyed on the 6279 result; 40218 is
					// inserted if it is absent.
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
					// Repeats the pattern for item 18046 keyed on the 6131 result, inserting
					// 40219.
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
					// Repeats the pattern for item 18047 keyed on the 6132 result, inserting
					// 40220.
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
					// These variables now hold the 18028 and 6280 results, replacing the values
					// searched earlier.
					ButsuryouKasanShurui = SBL_SEARCH_1_BY_LC(rec, 18028u);
					KI_SHO_KENSHUU = SBL_SEARCH_1_BY_LC(rec, 6280u);
					HOKEN_IF(HOKEN_EXIST(ButsuryouKasanShurui));
					{
						// Calculation needs the 6280 item, IS_NYUIN_KAISHI and an age below 15.
						// For example, age 14 at admission start qualifies but age 15 does not.
						HOKEN_IF(HOKEN_EXIST(KI_SHO_KENSHUU) && hoken[rec].IS_NYUIN_KAISHI() && hoken[rec].NENREI() < 15);
						{
							SBL_SANTEI(ButsuryouKasanShurui, rec, 18028u, MASTER_TEN(ButsuryouKasanShurui));
						}
						HOKEN_ELSE();
						{
							// When the conditions fail, the 18028 item is set to HO_MUKOU rather
							// than calculated.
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
						// These changes go into num, not SCORE, so the reduction helpers below
						// receive the adjusted value.
						ADD(ref num, 100.0);
					}
					HOKEN_ELSE_IF(HOKEN_EXIST(KI_SHO_KENSHUU));
					{
						SUB(ref num, 500.0);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
				// 5465 gets its master points only on the admission-start record, read via
				// hoken[...] directly.
				ButsuryouKasanShurui = SBL_SEARCH_1_BY_LC(rec, 5465u);
				HOKEN_IF(hoken[rec].IS_NYUIN_KAISHI() && HOKEN_EXIST(ButsuryouKasanShurui));
				{
					SBL_SANTEI(ButsuryouKasanShurui, rec, 5465u, hoken[ButsuryouKasanShurui].MASTER_TEN());
				}
				HOKEN_END_IF();
				// Both reductions adjust num by ref against SCORE. They have to run before
				// SBL_SANTEI_CK stores num for rec.
				cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref num, SCORE);
				H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref num, SCORE);
				SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, num);
				// Only when cm_Gaihaku returns false are the two add-ons in this block tried. The
				// add-ons that follow run regardless.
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
		/// HO_FLAG() false returns 0 with no code set. A matched band's index drives both
		/// GETTEN_LOC, with MASTER_TEN(rec), and SETDENCD_LOC.
		/// </summary>
		public int GetTenH2604(int NYUIN_KIKAN_NISUU)
		{
			if (!HO_FLAG())
			{
				return 0;
			}
			int paticn = 0;
			int num = 0;
			// Any of the four codes under rec wins over the logic value, giving index 1, 2 or 3
			// for up to 3, 7 or 14 days.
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
				else if (NYUIN_KIKAN_NISUU <= 25 && JyoukaOrECMO(rec))
				{
					num = 3;
				}
				else if (NYUIN_KIKAN_NISUU <= 30 && ZoukiIshoku(rec))
				{
					num = 3;
				}
			}
			else if (logic == 1315)
			{
				// Logic 1315 uses shifted indexes: 7 for up to 3 days, 1 for up to 7, and 2 for up
				// to 14 and for the extended bands. For example, 22 days with JyoukaOrECMO true
				// gives 2.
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
				else if (NYUIN_KIKAN_NISUU <= 25 && JyoukaOrECMO(rec))
				{
					num = 2;
				}
				else if (NYUIN_KIKAN_NISUU <= 30 && ZoukiIshoku(rec))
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
				else if (NYUIN_KIKAN_NISUU <= 25 && JyoukaOrECMO(rec))
				{
					num = 3;
				}
				else if (NYUIN_KIKAN_NISUU <= 30 && ZoukiIshoku(rec))
				{
					num = 3;
				}
			}
			else if (logic == 18038)
			{
				// 18038 has no 25- or 30-day extensions. Its fourth band, index 4, covers any stay
				// up to 60 days.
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
			// num stays 0 when no band matched, e.g. 31 days under 18037. Then the method returns
			// 0 and writes no code.
			if (num > 0)
			{
				paticn = (int)GETTEN_LOC(rec, num, MASTER_TEN(rec));
				SETDENCD_LOC(rec, num);
			}
			return paticn;
		}

		/// <summary>
		/// Older band table using GETTEN_CODE with HokenDefined default points and without the
		/// extended 25 and 30-day bands. logic only chooses the code that SETDENCD_LOC writes.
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
				// Code 1032 with index 0 to 2 covers up to 14 days. Under 1315 the codes written
				// are 7, 1, 2; under other logic values they are 1, 2, 3.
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
			// Only 18038 reaches this 15 to 60 day band, which uses code 40188 and index 3.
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
