/*
 * Builds the totalled charge for logic 1075 from how many matching items the current record has.
 * CalcHP_Core may stop early in the deferred DPC phase, then picks a scope flag and counts items
 * three ways. It may schedule a deferred call, may delete a total record and move rec onto another
 * record, and finally builds the total with points chosen by the count. rec is reassigned along
 * the way, so each later step works on whichever record the earlier steps selected.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// 検査治療判断表HP
	/// </summary>
	[Guid("1f8fe15f-6fa0-48f8-a7ea-413500b8fd90")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1075HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-1075"};

		public SBL1075HP()
		{
		}

		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string [] ReadPast()
		{
			return MyReadPast;
		}

		string[] MyReadPast = {};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override void Init(Object [] oVT)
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Int32 sch_rec = 0;
			Int32 htmp2 = 0;
			Int32 i = 0;

			Int32 ret = 0;
			Int32 cnt0 = 0;
			Int32 cnt1 = 0;
			Int32 cnt3 = 0;

			Int32 maru0 = 0;
			Int32 maru1 = 0;
			Int32 maru3 = 0;

			float tmpint0 = 0;
			float tmpint1 = 0;
			float tmpint3 = 0;

			Int32 tmpvar2;

			if (((IGBINF01)(HokenDefined.GB01)).GB_G_DPCDataMode == 2 &&
			    ((IMCINF07)(HokenDefined.HC07)).CurrentPhaseInDeferCall == 1)
			{
				// Only in DPC data mode 2 during deferred-call phase 1: if result 992 for this
				// record carries the HO_MUKOU bit, nothing further is done.
				ret = GETRONRIKEKKA(rec, 992);

				if ((ret & HokenDefined.HO_MUKOU) != 0)
					return;
			}

			// i is the scope used by the main count, the search and the total. It is R_SAME_HOKEN2
			// unless the late-phase setting is 1, KENSA_MARUME2 is false and CheckHokenChigai is
			// neither 1 nor 2.
			i = HokenDefined.R_SAME_HOKEN2;
			if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 &&
			    !KENSA_MARUME2(rec) &&
				( CheckHokenChigai(rec) != 1 &&
				CheckHokenChigai(rec) != 2 ))
			{
				i = 0;
			}

			// cnt0 drives the point tier below. cnt1 and cnt3 use the fixed scopes R_SAME_HOKEN2
			// and R_SAME_HOKEN3 and exist only for comparison with it. The fourth argument is 6
			// when KENSA_MARUME2 holds and 5 otherwise.
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[]{logic, 0}, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, i, out cnt0, out tmpint0);


			SBL_COUNT_SUM_LC(rec, new uint[]{logic, 0}, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2, out cnt1, out tmpint1);
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[]{logic, 0}, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, out cnt3, out tmpint3);

			// Defers call 18142 when cnt0 differs from cnt1 and either CheckHokenChigai is outside
			// 0, 1 and 2, or it is not 1 and cnt0 equals cnt3. For example, cnt0 3, cnt1 4, cnt3 3
			// with a result of 0 defers. The rule stops there if HOKEN_HOUBETSU_IsShuhoken returns
			// 1.
			if ( HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && !KENSA_MARUME2(rec) && cnt0 != cnt1)
			{
				if ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) ||
					cnt0 == cnt3)
				{
					if (CheckHokenChigai(rec) != 1)
					{
						((IMCINF07)(HokenDefined.HC07)).DeferCall( this.PHALGO_STRUCT(), (Int32)logic, 18142, 1 );
						if(HOKEN_HOUBETSU_IsShuhoken(rec)==1) return;
					}
				}
			}


			// Both start at NOT_EXIST, so the HOKEN_EXIST test fails unless the lookups fill them.
			sch_rec = htmp2 = HokenDefined.NOT_EXIST;

			// HOKEN_IF and its partner calls are plain method calls, not C# branches, so the
			// statements under them run in sequence; any gating comes through the base class.
			HOKEN_IF(!KENSA_MARUME2(rec) && !((ISBLFunction)(HokenDefined.SBLF)).MI_SBL_IS_VALID(this.PHALGO_STRUCT(), rec));
				SET_NUM( ref sch_rec, SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN,
								HokenDefined.TOTAL_KENSA1_BASE, -1,
								logic, 5, 0, 0, 0, 0,
								 i, 0, 0, 0, 0) );

				SET_NUM( ref htmp2, LOCATE_LC_MODE(HokenDefined.R_1RAIIN | i , logic, HokenDefined.S_WO_KASAN ) );

				HOKEN_IF( HOKEN_EXIST(sch_rec) && HOKEN_EXIST(htmp2) && !hoken[sch_rec].IS_SAME_SHOHOU(htmp2));

					SAKUJYO_KASANTOTAL_REC(sch_rec);
					// htmp2 is looked up again after the total record is deleted rather than
					// reusing the earlier result, and rec then moves to it.
					SET_NUM( ref htmp2, LOCATE_LC_MODE(HokenDefined.R_1RAIIN | i , logic, HokenDefined.S_WO_KASAN ));

					SET_NUM( ref rec, htmp2);
					if(HO_FLAG())
					{
						SET_ALGO_REC(rec);
					}
				HOKEN_END_IF();
			HOKEN_END_IF();

			// Saves the location so each tier can compare it with GET_HOKEN_REC(rec) afterwards
			// and, if they differ, reset the algorithm record and reload rec.
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

			// Tiers by cnt0: 4 or more uses GETTEN variant 1 with TEN_SYUYOU_MARK2_3, 3 uses
			// variant 2 and 2 uses variant 3, so a count of 5 takes the first tier. The scope is
			// R_1SHOHOU or R_1RAIIN, joined with i.
			HOKEN_IF( cnt0 >= 4 );

				tmpvar2  = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | i;
				ret = MAKE_TOTAL_MARUME(tmpvar2 , new uint[]{logic, 0}, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, cnt0, GETTEN(rec, 1075, 71, 3400, 1, HokenDefined.TEN_SYUYOU_MARK2_3())  );

				KENSAKOUMOKUNUMSTR_IJYOU(ret, 4);

				if(HOKEN_LOC() != GET_HOKEN_REC(rec))
				{
					SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
					rec = REC();
				}
			HOKEN_ELSE_IF( cnt0 == 3);

				tmpvar2  = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | i;
				ret = MAKE_TOTAL_MARUME(tmpvar2 , new uint[]{logic, 0}, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, cnt0, GETTEN(rec, 1075, 71, 3400, 2, HokenDefined.TEN_SYUYOU_MARK2_2()) );


				KENSAKOUMOKUNUMSTR_KOUMOKU(ret, 3);

				if(HOKEN_LOC() != GET_HOKEN_REC(rec))
				{
					SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
					rec = REC();
				}
			HOKEN_ELSE_IF( cnt0 == 2 );

				tmpvar2  = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | i;
				ret = MAKE_TOTAL_MARUME(tmpvar2 , new uint[]{logic, 0}, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, cnt0, GETTEN(rec, 1075, 71, 3400, 3, HokenDefined.TEN_SYUYOU_MARK2_1()) );

				KENSAKOUMOKUNUMSTR_KOUMOKU(ret, 2);

				if(HOKEN_LOC() != GET_HOKEN_REC(rec))
				{
					SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
					rec = REC();
				}
			// For fewer than two items, the summed value tmpint0 from the first count replaces
			// GETTEN as the points.
			HOKEN_ELSE();

				tmpvar2  = (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | i;
				ret = MAKE_TOTAL_MARUME(tmpvar2 , new uint[]{logic, 0}, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, cnt0, tmpint0 );

				KENSAKOUMOKUNUMSTR_HANI(ret,  -1, -1);

				if(HOKEN_LOC() != GET_HOKEN_REC(rec))
				{
					SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
					rec = REC();
				}
			HOKEN_END_IF();
		}

	}
}
