/*
 * Handles logic 2438 by invalidating other items through the MUKOU calls. When 4093 is found and
 * the calculation date is from H2804_START_DATE onward, it invalidates the logic range
 * oya_logic..oya_logic+1 with 1133 and 1134 excepted, then returns. Otherwise it invalidates the
 * same range without exceptions. It then repositions `rec` if the insurance location moved, and,
 * from H12_START_DATE when `logic` equals `oya_logic`, invalidates KENSA items, keeping two
 * exception lists. From H2404_START_DATE, the exception list gains one entry derived from
 * whichever of 1401, 1402, 1403 or 1408 is found.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None), Guid("9470ca0d-e806-4f78-a653-3e395b0d9c54"), AutomationProxy(false)]
	public class SBL2438HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = new string[]
		{
			"0-2438"
		};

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
			// If none of the four searches succeeds, `num` stays 1 and GetLogic(1u, 17000u) fills
			// the extra exception slot.
			uint num = 1u;
			// This records the insurance record of `rec`, which the HOKEN_LOC comparison below
			// checks.
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
			if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4093u, 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE))
			{
				int baseRec = rec;
				uint fromLogic = oya_logic;
				uint toLogic = oya_logic + 1u;
				// There are three slots: two exceptions, and the third stays 0 as the terminator.
				uint[] array = new uint[3];
				array[0] = 1133u;
				array[1] = 1134u;
				SBL_MUKOU_KO_LC_REIGAI(baseRec, fromLogic, toLogic, array, 4, 0, 0, 0, 0, SBLBase.HokenDefined.R_NYUIN_REC);
				// The early return comes before any HOKEN_IF is opened, so no HOKEN_END_IF is left
				// pending.
				return;
			}
			else
			{
				SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u, 4, 0, 0, 0, 0, SBLBase.HokenDefined.R_NYUIN_REC);
			}
			// When the location no longer matches the record's insurance record, the algorithm
			// record is reset through SRCH_HOKEN_LOC, and `rec` is re-read.
			if (HOKEN_LOC() != GET_HOKEN_REC(rec))
			{
				SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
				rec = REC();
			}
			// Both conditions must hold: the calculation date is within the H12 range, and the
			// logic being calculated is the parent logic itself.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H12_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE) && logic == oya_logic);
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2404_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
			// The first match wins, in the order 1401, 1402, 1403, 1408, and each is paired with
			// 17001 through LogicPair.GetLogic.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, SBLBase.LogicPair.GetLogic(1401u, 17001u), 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SET_NUM(ref num, 1401u);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, SBLBase.LogicPair.GetLogic(1402u, 17001u), 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SET_NUM(ref num, 1402u);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, SBLBase.LogicPair.GetLogic(1403u, 17001u), 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SET_NUM(ref num, 1403u);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, SBLBase.LogicPair.GetLogic(1408u, 17001u), 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SET_NUM(ref num, 1408u);
			HOKEN_END_IF();
			// The same flags, parent logic, ID 992, KENSA category and 5895 list are used in both
			// date branches. Only the exception array differs.
			int flags = SBLBase.HokenDefined.R_1DAY | SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KUSURIZAIRYO_YUKOU;
			uint parentLogic = oya_logic;
			int idCode = 992;
			uint[] categories = new uint[]
			{
				(uint)SBLBase.HokenDefined.KENSA,
				0u
			};
			// Eleven slots hold nine fixed exceptions, slot 9 for the paired logic of `num` with
			// 17000, and slot 10 for the 0 terminator.
			uint[] exceptLogics = new uint[11];
			exceptLogics[0] = 1788u;
			exceptLogics[1] = 4003u;
			exceptLogics[2] = 4007u;
			exceptLogics[3] = 1906u;
			exceptLogics[4] = 1956u;
			exceptLogics[5] = 5788u;
			exceptLogics[6] = 5787u;
			exceptLogics[7] = 5786u;
			exceptLogics[8] = 18029u;
			exceptLogics[10] = 0u;
			exceptLogics[9] = SBLBase.LogicPair.GetLogic(num, 17000u);
			MUKOU_KO_LC_ID1_REI_REIS(flags, parentLogic, (uint)idCode, categories, exceptLogics, new uint[]
			{
				5895u,
				0u
			});
			// Before H2404_START_DATE there is no paired-logic exception.
			HOKEN_ELSE();
			int elseFlags = SBLBase.HokenDefined.R_1DAY | SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KUSURIZAIRYO_YUKOU;
			uint elseParentLogic = oya_logic;
			int elseIdCode = 992;
			uint[] elseCategories = new uint[]
			{
				(uint)SBLBase.HokenDefined.KENSA,
				0u
			};
			// Ten slots hold the same nine exceptions, and index 9 is left at 0 as the terminator.
			uint[] elseExceptLogics = new uint[10];
			elseExceptLogics[0] = 1788u;
			elseExceptLogics[1] = 4003u;
			elseExceptLogics[2] = 4007u;
			elseExceptLogics[3] = 1906u;
			elseExceptLogics[4] = 1956u;
			elseExceptLogics[5] = 5788u;
			elseExceptLogics[6] = 5787u;
			elseExceptLogics[7] = 5786u;
			elseExceptLogics[8] = 18029u;
			MUKOU_KO_LC_ID1_REI_REIS(elseFlags, elseParentLogic, (uint)elseIdCode, elseCategories, elseExceptLogics, new uint[]
			{
				5895u,
				0u
			});
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
