/*
 * Billing logic for code 14247. It picks a point tier based on which companion code is billed in
 * the current period. For outpatients whose calculation date is H2604_START_DATE or later, the
 * tiers are 6, 5 and 4; otherwise they are 3, 2 and 1. With no companion code, the item is marked
 * invalid. A billed 1150 item is then redirected to its own logic.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[
	Guid("1FE4AA01-125A-4c56-A4BF-86212419452A"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)
	]
	public class SBL14247HP : SBLBaseHP, ISBLogicHP
	{
		//算定ロジック

		//すでに他の保険があるかをチェック
		private string[] MyLogic = { "0-14247" };
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		//override to include ISBLogic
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

		//パターン計算(保険ごとに異なる処理を実行)
		protected override void CalcHP_Core()
		{

			// The outer condition joins the date range and the outpatient test with &&, so an
			// inpatient inside the range falls to the 3/2/1 branch.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && IS_GAIRAI(rec));
			// Codes are searched in the order 14246, 14258, 14244, and the first one found wins.
			// For example, an outpatient in range with both 14246 and 14244 gets tier 6.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14246, SearchPeriod.CURRENT)));
			// The tier number is stored here, and the same number selects the points from
			// GETTEN_CODE on the next line; the else branch below mirrors this with 3, 2 and 1.
			SET_HOKEN_SEQ2(rec, 6);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 6, 0d));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14258, SearchPeriod.CURRENT)));
			SET_HOKEN_SEQ2(rec, 5);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 5, 0d));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14244, SearchPeriod.CURRENT)));
			SET_HOKEN_SEQ2(rec, 4);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 4, 0d));
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_ELSE();
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14246, SearchPeriod.CURRENT)));
			SET_HOKEN_SEQ2(rec, 3);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 3, 0d));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14258, SearchPeriod.CURRENT)));
			SET_HOKEN_SEQ2(rec, 2);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 0d));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14244, SearchPeriod.CURRENT)));
			SET_HOKEN_SEQ2(rec, 1);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 0d));
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();

			// This is ordinary C# that runs after the HOKEN chain closes. The search result is
			// passed to RedirectLogicHP along with the current logic and 1150.
			int tmpSearch = SBL_SEARCH_1_BY_LC(rec, 1150, SearchPeriod.CURRENT);		//移送費
			if (HOKEN_EXIST(tmpSearch))
			{
				RedirectLogicHP(PHALGO_STRUCT(), tmpSearch, (int)(logic), 1150);
			}
		}


	}
}
