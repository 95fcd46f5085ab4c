/*
 * Works out the point total for the current record under logic codes 0-1302 and 0-1303.
 * CalcHP_Core starts from the record's master points and searches the record for related item
 * codes. It adds points for the items it finds to a running total, and books a few items
 * separately against their own found index through SBL_SANTEI. The nested HOKEN_IF, HOKEN_ELSE_IF,
 * HOKEN_ELSE and HOKEN_END_IF calls frame which additions apply, so their pairing must stay
 * intact. The total goes to SBL_SANTEI_CK at the end, and the other overrides return fixed
 * settings or pass straight to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.SqlClient;

namespace SBLogic
{
	[Guid("c45c3273-0df1-40f2-82b7-2a2283353d37")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1302HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP turns these code strings into numbers with ParseMyLogic, and both codes are
		/// served by the single CalcHP_Core below.
		/// </summary>
		private string[] MyLogic = { 
			"0-1302",
			"0-1303",
		};

       /// <summary>
       /// Empty, so ReadPast hands the caller no entries.
       /// </summary>
       private string[] MyReadPast = {
		};

		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL1302HP()
		{
		}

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
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
            int n2 = 0;
			int Ten = 0;
			int day = 0;
			int NYUIN_COUNT_DAY = 0;
			int nridx = 0;

			// Ten is the running total: it starts at rec's master points and each ADD below raises
			// it, while items passed to SBL_SANTEI are kept out of it.
			Ten = hoken[rec].MASTER_TEN();

			HOKEN_IF(HOKEN_EXIST((SBL_SEARCH_1_BY_LC(rec, 5014, 4))));
			ADD(ref Ten, (int)GETTEN(rec, 5014, 113, 1008, 0, SBLBase.HokenDefined.TEN_SITURYO_BYOIKASAN()));
			HOKEN_END_IF();

			// The search result is kept in nridx so the existence test and SBL_SANTEI use the same
			// index; this item's points are booked on nridx rather than added to Ten.
			nridx = SBL_SEARCH_1_BY_LC(rec, 5214, 4);
			HOKEN_IF(HOKEN_EXIST(nridx));
			SBL_SANTEI(nridx, rec, 5214, (int)GETTEN(nridx, 5214, 113, 1040, 0, SBLBase.HokenDefined.TEN_ROUSAI_BYOIKASAN()), 1);
			HOKEN_END_IF();

			// day is filled only when HO_FLAG() is true; otherwise it stays 0, so every day < 6
			// test below passes and the choice rests only on whether a 7001 record is found.
			if (HO_FLAG())
			{
	            ((SailBoatLib.ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out day, out NYUIN_COUNT_DAY, out n2);
			}

			// Heads an if/else-if chain on 5017, 5021, 5220, 5018 and 5019, closed by the
			// HOKEN_END_IF after the 5019 addition. The first three pick a point variant by stay
			// length: with day 3 and no 7001 record, 5017 takes variant 3 (TOKU2RUI1), and with
			// day 8 it takes variant 4 (TOKU2RUI2).
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5017, 4)));
			HOKEN_IF(day < 6 && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec,5017,113,1001,3,SBLBase.HokenDefined.TEN_KANGO_KS_TOKU2RUI1()));
			HOKEN_ELSE();
			ADD(ref Ten, (int)GETTEN(rec, 5017, 113, 1001, 4, SBLBase.HokenDefined.TEN_KANGO_KS_TOKU2RUI2()));
			HOKEN_END_IF();

			// This is the night addition: with 5250 present, 6063 gives variant 1, failing that
			// 6064 gives variant 2, and with neither nothing is added. The same block repeats
			// under 5021, 5220 and 5018 but not under 5019.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250, 4)));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 1, SBLBase.HokenDefined.TEN_KANGO_YAKAN1()));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 2, SBLBase.HokenDefined.TEN_KANGO_YAKAN2()));
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5021, 4)));
			HOKEN_IF(day < 6 && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5021, 113, 1005, 3, SBLBase.HokenDefined.TEN_KANGO_KS_TOKU1RUI11()));
			HOKEN_ELSE();
			ADD(ref Ten, (int)GETTEN(rec, 5021, 113, 1005, 4, SBLBase.HokenDefined.TEN_KANGO_KS_TOKU1RUI12()));
			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250, 4)));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 1, SBLBase.HokenDefined.TEN_KANGO_YAKAN1()));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 2, SBLBase.HokenDefined.TEN_KANGO_YAKAN2()));
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5220, 4)));
			HOKEN_IF(day < 6 && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5220, 113, 1052, 1, SBLBase.HokenDefined.TEN_KANGO_KS_TOKU1RUI21()));
			HOKEN_ELSE();
			ADD(ref Ten, (int)GETTEN(rec, 5220, 113, 1052, 2, SBLBase.HokenDefined.TEN_KANGO_KS_TOKU1RUI22()));
			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250, 4)));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 1, SBLBase.HokenDefined.TEN_KANGO_YAKAN1()));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 2, SBLBase.HokenDefined.TEN_KANGO_YAKAN2()));
			HOKEN_END_IF();
			HOKEN_END_IF();
			// 5018 adds its fixed points first, with no stay-length split, and then the night
			// addition.
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5018, 4)));
			ADD(ref Ten, (int)GETTEN(rec, 5018, 113, 1004, 0, SBLBase.HokenDefined.TEN_KANGO_KS_KIHON1RUI()));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250, 4)));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 1, SBLBase.HokenDefined.TEN_KANGO_YAKAN1()));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref Ten, (int)GETTEN(rec, 5250, 113, 1081, 2, SBLBase.HokenDefined.TEN_KANGO_YAKAN2()));
			HOKEN_END_IF();
			HOKEN_END_IF();
			// This is the last branch, and 5019 gets no night addition.
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5019, 4)));
			ADD(ref Ten, (int)GETTEN(rec, 5019, 113, 1003, 0, SBLBase.HokenDefined.TEN_KANGO_KS_KIHON2RUI()));

			HOKEN_END_IF();

			// Points for 5207 depend on which base item is present: 5017 selects variant 9, 5021
			// or 5220 select variant 8, and anything else selects variant 7. Each is booked on
			// 5207's own index.
			nridx = SBL_SEARCH_1_BY_LC(rec, 5207, 4);
			HOKEN_IF(HOKEN_EXIST(nridx));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5017, 4)));
			SBL_SANTEI(nridx, rec, 5207, (int)GETTEN(nridx, 5207, 113, 1006, 9, SBLBase.HokenDefined.TEN_KANGO_TOKU2SIN()), 1);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5021, 4)));
			SBL_SANTEI(nridx, rec, 5207, (int)GETTEN(nridx, 5207, 113, 1006, 8, SBLBase.HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5220, 4)));
			SBL_SANTEI(nridx, rec, 5207, (int)GETTEN(nridx, 5207, 113, 1006, 8, SBLBase.HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
			HOKEN_ELSE();
			SBL_SANTEI(nridx, rec, 5207, (int)GETTEN(nridx, 5207, 113, 1006, 7, SBLBase.HokenDefined.TEN_KANGO_SIN()), 1);
			HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5015, 4)));
			ADD(ref Ten, (int)GETTEN(rec, 5015, 113, 1009, 0, SBLBase.HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
			HOKEN_END_IF();

			// 5029 and 5028 are booked at their own master points, with no adjustment.
			nridx = SBL_SEARCH_1_BY_LC(rec, 5029, 4);
			HOKEN_IF(HOKEN_EXIST(nridx));
			SBL_SANTEI(nridx, rec, 5029, hoken[nridx].MASTER_TEN(), 1);
			HOKEN_END_IF();

			nridx = SBL_SEARCH_1_BY_LC(rec, 5028, 4);
			HOKEN_IF(HOKEN_EXIST(nridx));
			SBL_SANTEI(nridx, rec, 5028, hoken[nridx].MASTER_TEN(), 1);
			HOKEN_END_IF();

            // Passes the item codes tied to this calculation to SET_PRITY_LC_INSHOHU, with 0 as
            // the last entry; keep it last when extending the list. The list also names 5013, 5016
            // and 5213, which this method does not search for.
            SET_PRITY_LC_INSHOHU(new uint[] { 5013, 5014, 5016, 5017, 5018, 5019, 5021, 5207, 5015, 5029, 5028, 5213, 5214, 5220, 5250, 0 }, 1);

			// Ten is passed by value, so this call must come after every ADD above or later
			// additions would be lost.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, Ten);

		}
	}
}
