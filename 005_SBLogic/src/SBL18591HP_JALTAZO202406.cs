/*
 * Handles logic codes 18591 and 18592, taking the one to apply from GetChildLogic. CalcHP_Core
 * folds several count and existence checks into canSantei. If any check fails it marks the record
 * HO_MUKOU and stops; otherwise it charges one unit and may add the under-15 surcharge 373.
 */
using System;
using SBLBase;

namespace SBLogic
{
	public class SBL18591HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		//レセ電共通規則：[XXXXXX-X] 部分はレセプト電算処理開始時に置換されます//
		private string[] MyLogic = new string[]{"0-18591", "0-18592"};
		//過去レセ取得情報//
		private string[] MyReadPast = new string[]{"18591,年,1,0,18591,0,0,0,1",
			"18592,年,1,0,18592,0,0,0,1",
			"18591,日,7,1,2201,0,0,0,1",//一般定病床
			"18591,日,7,1,4592,0,0,0,1",//介護療養
			"18592,日,7,1,2201,0,0,0,1",//一般定病床
			"18592,日,7,1,4592,0,0,0,1",//介護療養
			};
		//処理段階//
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//[ FUNCTION] ロジック識別//
		public SBL18591HP_JALTAZO202406()
		{
		}
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		public override UInt32[] GetLogicsHP()
		{
			return base.ParseMyLogic(MyLogic);
		}
		//[ FUNCTION] 過去何日分の送信データを参照するか//
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		protected override void CalcHP_Core()
		{
			Int32 recNo;
			UInt32 childLogic;
			Int32 kasanRec;
			System.Array yearResult;
			Int32 yearCount;
			bool canSantei;

			recNo = base.REC();
			childLogic = base.GetChildLogic();
			kasanRec = -1;

			//年間の算定回数
			yearResult = new int[5];
			yearCount = base.SBL_SEARCH_BY_LC(recNo, childLogic, 1, -1, 0, 0, 208, 0, 0, 0, 0, 0, ref yearResult);
			canSantei = true;

			// Only 18591 has a day-count limit here: three or more hits from the mode-2 search
			// block it. 18592 is blocked instead when its own mode-3 search, or a mode-5 search
			// for 18591, finds a record.
			if (childLogic == 18591)
			{
				System.Array dayResult = new int[5];
				Int32 dayCount = base.SBL_SEARCH_BY_LC(recNo, childLogic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref dayResult);
				if (dayCount >= 3)
				{
					canSantei = false;
				}
			}
			else if (base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC(recNo, childLogic, 3, 0, 112, 0, 208, 0, 0, 0, 0, 0)) || base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC(recNo, 18591, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
			{
				canSantei = false;
			}

			//１週間以内の退院・来院
			if (base.CK_INAI(HokenDefined.R_1WEEK, HokenDefined.TAIIN_RAIIN_NO))
			{
				canSantei = false;
			}

			// Returning here skips both the pricing and the age surcharge, so a blocked record
			// gets neither.
			if (!canSantei)
			{
				base.SBL_JYOUTAI_KETUSTEI(recNo, childLogic, HokenDefined.HO_MUKOU);
				return;
			}

			// The alternate price from the treatment codes applies only to 18591 with three or
			// more yearly hits. For example, yearCount 3 with 18591 takes it, while 18592 always
			// takes its master points.
			base.HOKEN_IF(yearCount >= 3 && childLogic == 18591);
			base.SBL_SANTEI(recNo, recNo, childLogic, (Int32)base.GETTEN_CODE((Int32)hoken[recNo].SHOCHI_ID3(), hoken[recNo].SHOCHI_NCODE(), 1, 0d), 1);
			base.SETDENCD_LOC(recNo, 1);
			base.HOKEN_ELSE();
			base.SBL_SANTEI(recNo, recNo, childLogic, base.MASTER_TEN(recNo), 1);
			base.HOKEN_END_IF();

			//１５歳未満の加算
			if (base.NENREI(recNo) < 15)
			{
				base.SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 373, base.GETTEN_CODE(HokenDefined.CM_KASAN, 373, 0, 0d), ref kasanRec, ref recNo);
			}
		}
	}
}
