/*
 * Works out the points for logic 1314 from a period pair (months, days). MI_SBL_GET_NYUIN_PERIOD
 * supplies the pair, but only when HO_FLAG is set. A tier is picked from one of three point
 * tables: one for insurance kind 4 or age-70 records, and two that depend on the calculation date.
 * The value is then scaled for rousai records and for logic 6005, and registered through
 * SBL_SANTEI_CK. Further items follow: 5208 (subject to a count), an age-based KASAN, 5229 and
 * 5334. The branching is expressed through paired HOKEN_IF/HOKEN_ELSE_IF/HOKEN_ELSE/HOKEN_END_IF
 * calls on the base class rather than C# blocks, so these calls must stay in order and correctly
 * nested.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[Guid("5ad231bd-4564-4190-905c-0b750dd08fdb"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL1314HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP passes these strings through ParseMyLogic to report the logic numbers this
		/// class handles.
		/// </summary>
		private string[] MyLogic = new string[]
		{
			"0-1314"
		};

		/// <summary>
		/// An empty list, so ReadPast reports nothing.
		/// </summary>
		private string[] MyReadPast = new string[0];

		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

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

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// `num` first receives the third output of the period call and is later overwritten by
			// the 6015 search. When HO_FLAG is off, all period values stay 0, and every table then
			// picks its first tier.
			int num = 0;
			int ageLimit = 0;
			int foundRec = 0;
			int count = 0;
			int ten = 0;
			float sum = 0f;
			int nyuinMonths = 0;
			int nyuinDays = 0;
			if (HO_FLAG())
			{
				((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out num);
			}
			// This outer branch selects the six-tier table built on the ROU point constants, and
			// its HOKEN_ELSE further down selects the date-dependent tables.
			HOKEN_IF(((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
			// Each tier boundary is inclusive of an exact whole value. For example, nyuinMonths=1 with
			// nyuinDays=0 falls in the first tier, while nyuinMonths=1 with nyuinDays=5 falls in the second.
			HOKEN_IF((nyuinMonths <= 0 || (nyuinMonths == 1 && nyuinDays == 0)));
			// The fifth GETTEN argument is the tier number (1–6 in this table, 7–14 in the
			// others), and the last argument is the matching point constant.
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 1, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU_ROU1()));
			HOKEN_ELSE_IF((nyuinMonths <= 1 || (nyuinMonths == 2 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 2, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU_ROU2()));
			HOKEN_ELSE_IF((nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 3, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU_ROU3()));
			// Tier 4 covers 3 to 5 whole months plus exactly 6 months. For example, nyuinMonths=4
			// with nyuinDays=10 lands here.
			HOKEN_ELSE_IF((nyuinMonths <= 5 || (nyuinMonths == 6 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 4, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU_ROU4()));
			HOKEN_ELSE_IF((nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 5, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU_ROU5()));
			// Anything past exactly 12 months falls into the last tier.
			HOKEN_ELSE();
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 6, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU_ROU6()));
			HOKEN_END_IF();
			// Records that are neither insurance kind 4 nor over 70 take one of the two tables
			// below.
			HOKEN_ELSE();
			// When the calculation date lies between H8_START_DATE and KEISAN_END_DATE, the
			// seven-tier table ending at 12 months applies. Otherwise the table after the next
			// HOKEN_ELSE applies.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H8_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
			// The first tier here is narrower: only nyuinMonths=0 with nyuinDays up to 14. For example, nyuinMonths=0
			// with nyuinDays=20 falls through to the next tier.
			HOKEN_IF((nyuinMonths == 0 && nyuinDays <= 14));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 7, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU1()));
			HOKEN_ELSE_IF((nyuinMonths <= 0 || (nyuinMonths == 1 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 8, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU2()));
			HOKEN_ELSE_IF((nyuinMonths <= 1 || (nyuinMonths == 2 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 9, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU3()));
			HOKEN_ELSE_IF((nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 10, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU4()));
			HOKEN_ELSE_IF((nyuinMonths <= 5 || (nyuinMonths == 6 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 11, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU5()));
			HOKEN_ELSE_IF((nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 12, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU6()));
			HOKEN_ELSE();
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 14, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU7()));
			HOKEN_END_IF();
			// This table has an extra tier reaching 18 months. For example, nyuinMonths=15 gets
			// tier 13 here, while in the H8 table it falls into the final tier.
			HOKEN_ELSE();
			HOKEN_IF((nyuinMonths == 0 && nyuinDays <= 14));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 7, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU1()));
			HOKEN_ELSE_IF((nyuinMonths <= 0 || (nyuinMonths == 1 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 8, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU2()));
			HOKEN_ELSE_IF((nyuinMonths <= 1 || (nyuinMonths == 2 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 9, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU3()));
			HOKEN_ELSE_IF((nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 10, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU4()));
			HOKEN_ELSE_IF((nyuinMonths <= 5 || (nyuinMonths == 6 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 11, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU5()));
			HOKEN_ELSE_IF((nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 12, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU6()));
			HOKEN_ELSE_IF((nyuinMonths <= 17 || (nyuinMonths == 18 && nyuinDays == 0)));
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 13, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU7()));
			HOKEN_ELSE();
			SET_NUM(ref ten, (int)GETTEN(rec, 1314, 115, 2, 14, SBLBase.HokenDefined.TEN_NYU_IGAKU_KEKKAU8()));
			HOKEN_END_IF();
			// These two calls close the date branch and then the insurance-kind branch.
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
			// Rousai records are scaled by 1.3. For example, ten=500 gives 650.0 before R4SHA5NYU.
			SET_NUM(ref ten, R4SHA5NYU((double)ten * 1.3));
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6005u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			// When both adjustments apply, the 0.8 factor multiplies the value already scaled by
			// 1.3.
			SET_NUM(ref ten, R4SHA5NYU((double)ten * 0.8));
			HOKEN_END_IF();
			// Registers the final `ten` for the logic being calculated. The items below are
			// charged on their own.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);
			// `foundRec` is reused for each of the later searches: 5208 here, then 5229 and 5334.
			foundRec = SBL_SEARCH_1_BY_LC(rec, 5208u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(foundRec));
			uint[] countLogics = new uint[]
			{
				5208u,
				0u
			};
			SBL_COUNT_SUM_LC(rec, countLogics, 1, 2, 0, 80, 0, 208, 0, out count, out sum);
			// 5208 is charged at its own master points only when SBL_COUNT_SUM_LC reports a count
			// below 7.
			HOKEN_IF((count < 7));
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, 5208u, hoken[foundRec].MASTER_TEN());
			HOKEN_END_IF();
			HOKEN_END_IF();
			// The age threshold is 3 within the H9 date range and 2 otherwise.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H9_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
			SET_NUM(ref ageLimit, 3);
			HOKEN_ELSE();
			SET_NUM(ref ageLimit, 2);
			HOKEN_END_IF();
			// For example, in the H9 range, age 2 takes the NYUYOU addition and age 4 takes the
			// YOU addition, while age 6 or older gets neither.
			HOKEN_IF((hoken[rec].NENREI() < ageLimit));
			KASAN(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYU_NYUYOU, (int)GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYU_NYUYOU, 0, SBLBase.HokenDefined.TEN_NYU_NYUYOU()));
			if (HO_FLAG())
			{
				// When HO_FLAG is set, `rec` is re-read through REC() so that the searches after
				// the addition use the current index.
				rec = REC();
			}
			HOKEN_ELSE_IF((hoken[rec].NENREI() < 6));
			KASAN(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYU_YOU, (int)GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYU_YOU, 0, SBLBase.HokenDefined.TEN_NYU_YOU()));
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			foundRec = SBL_SEARCH_1_BY_LC(rec, 5229u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			num = SBL_SEARCH_1_BY_LC(rec, 6015u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			// 5229 is charged only when 5229 and 6015 are both found and the 5229 record reports
			// IS_NYUIN_KAISHI.
			HOKEN_IF(HOKEN_EXIST(foundRec) && HOKEN_EXIST(num) && hoken[foundRec].IS_NYUIN_KAISHI());
			SBL_SANTEI(foundRec, rec, 5229u, hoken[foundRec].MASTER_TEN(), 1);
			HOKEN_END_IF();
			// 5334 is considered only from H10_START_DATE through KEISAN_END_DATE.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H10_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
			foundRec = SBL_SEARCH_1_BY_LC(rec, 5334u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(foundRec));
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
			SBL_SANTEI(foundRec, rec, 5334u, hoken[foundRec].MASTER_TEN(), 1);
			HOKEN_ELSE();
			// Non-rousai records charge 5334 at the fixed constant instead of the record's master
			// points.
			SBL_SANTEI(foundRec, rec, 5334u, SBLBase.HokenDefined.TEN_NYU_KEIKAKU_RKSR(), 1);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
