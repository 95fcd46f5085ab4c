/*
 * Computes the six registered codes from 1936 to 1333 on SBLBaseHP. CalcHP_Core starts from the
 * record's MASTER_TEN in iX2. It may subtract nursing amounts, then adds points from codes 5014
 * and 5015 when they are found. Codes 5213, 5207, 5029 and 5028 are computed as separate items on
 * their own records instead. After a priority list is set, SBL_SANTEI_CK books the final iX2.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// (1936) （選択式）内科教育研修協力加算２（入院）, 2012/04/01
	/// </summary>
	[
	Guid("733b53ea-3e59-455e-b2e4-3470a6c792e9"),
	System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None),
	AutomationProxy (false), 
	]
	public class SBL1936HP : SBLBaseHP, ISBLogicHP
	{
		private string [] MyLogic = {"0-1936", "0-1937", "0-1304", "0-1305", "0-1332", "0-1333"};

		private string [] MyReadPast = {};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override uint [] GetLogicsHP()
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
			int nyuinNissuu = 0;
			int iX2 = 0;
			int nyuinMonths = 0;
			int nyuinDays = 0;
			// rec10 is reused for every search below and holds only the latest result.
			int rec10 = 0;
			// iX2 accumulates the total. Example: 1000 minus 100 and 50 of deductions, plus 30
			// from 5014, gives 880.
			iX2 = hoken[rec].MASTER_TEN();
			// The inpatient period is filled only when HO_FLAG holds. Otherwise nyuinMonths stays 0,
			// which fails the 6-or-more test below and skips the deductions.
			if (HO_FLAG()) {
				((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
			}
			// The deductions apply only to insurance type 4 or patients aged 70 and over under
			// public assistance, and only when nyuinMonths is at least 6.
			HOKEN_IF((((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec)) && !(nyuinMonths < 6));
				// This first deduction applies to all six codes once the guard holds.
				MINUS_ALGO(ref iX2, iX2, (int)GETTEN(rec, 1333, 109, 6, 1, HokenDefined.TEN_KANGO_ROUJIN_DEF()));
				// Only 1936 and 1937 take the second deduction; 1304, 1305, 1332 and 1333 skip it.
				HOKEN_IF(logic == 1936u || logic == 1937u);
					MINUS_ALGO(ref iX2, iX2, (int)GETTEN(rec, 1333, 109, 6, 2, HokenDefined.TEN_KANGO_SONOTA3_DEF()));
				HOKEN_END_IF();
			HOKEN_END_IF();
			// The search runs as part of the argument, so rec10 is assigned even when nothing is
			// found.
			HOKEN_IF(HOKEN_EXIST(rec10 = SBL_SEARCH_1_BY_LC(rec, 5014,  4,  0,0,  0,0,  0,0,  0,0,  0)));
				ADD(ref iX2, (int)GETTEN(rec10, 5014, 113, 1008, 0,  HokenDefined.TEN_SITURYO_BYOIKASAN()));
			HOKEN_END_IF();
			// Unlike 5014 and 5015, a found 5213 is charged to its own record and does not raise
			// iX2.
			rec10 = SBL_SEARCH_1_BY_LC(rec, 5213,  4, 0,0,  0,0,  0,0,  0,0,  0);
			HOKEN_IF(HOKEN_EXIST(rec10));
				SBL_SANTEI(rec10, rec, 5213, (int)GETTEN(rec10, 5213, 113, 1041, 0,  HokenDefined.TEN_ROUSAI_SINGUKASAN()), 1);
			HOKEN_END_IF();
			rec10 = SBL_SEARCH_1_BY_LC(rec, 5207,  4, 0,0,  0,0,  0,0,  0,0,  0);
			HOKEN_IF(HOKEN_EXIST(rec10));
				SBL_SANTEI(rec10, rec, 5207, (int)GETTEN(rec10, 5207, 113, 1006, 7,  HokenDefined.TEN_KANGO_SIN()), 1);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(rec10 = SBL_SEARCH_1_BY_LC(rec, 5015,  4, 0,0,  0,0,  0,0,  0,0,  0)));
				ADD(ref iX2, (int)GETTEN(rec10, 5015, 113, 1009, 0,  HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
			HOKEN_END_IF();
			rec10 = SBL_SEARCH_1_BY_LC(rec, 5029,  4, 0,0,  0,0,  0,0,  0,0,  0);
			HOKEN_IF(HOKEN_EXIST(rec10));
				SBL_SANTEI(rec10, rec, 5029, hoken[rec10].MASTER_TEN(), 1);
			HOKEN_END_IF();
			rec10 = SBL_SEARCH_1_BY_LC(rec, 5028,  4, 0,0,  0,0,  0,0,  0,0,  0);
			HOKEN_IF(HOKEN_EXIST(rec10));
				SBL_SANTEI(rec10, rec, 5028, hoken[rec10].MASTER_TEN(), 1);
			HOKEN_END_IF();
			// The list ends with 0, and the trailing 1 goes with all eight codes.
			SET_PRITY_LC_INSHOHU(new uint[] {
			5013,
			5014,
			5207,
			5015,
			5029,
			5028,
			5213,
			5214,
			0}, 1);
			// iX2 is charged here only after every search and deduction above has run.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, iX2);
		}
	}
}
