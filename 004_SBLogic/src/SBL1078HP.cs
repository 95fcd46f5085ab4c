/*
 * Groups the test items counted under logic 1078 into one combined points record whose value
 * depends on how many items were counted. During a deferred pass, CalcHP_Core may first bail out.
 * It then picks a HokenFlag, counts items three times under different flags, and may queue a
 * deferred call to logic 18143 when the counts disagree. The final HOKEN_IF chain takes a fixed
 * GETTEN price for 5, 4 or 3 items and the summed points otherwise, then hands the total record to
 * a KENSAKOUMOKUNUMSTR_* call.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ☆肝炎ウイルスマーカー（３）のロジック（コード：1078）
	/// </summary>
	[Guid("9f8559ab-89c2-4734-8f53-d8b75d5b9f14"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL1078HP : SBLBaseHP, ISBLogicHP
	{
		// ロジック定義
		string[] MyLogic = new string[1] {
			"0-1078",
		};

		// 過去参照ロジック
		string[] MyReadPast = new string[] {
		};

		// SBフェーズ定義
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL1078HP()
		{
		}

		/// <summary>
		/// ロジックを返す
		/// </summary>
		public override UInt32[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照ロジックを返す
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// ロジック初期処理
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// ロジック開始日
		/// </summary>
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// ロジック終了日
		/// </summary>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// SBフェーズを返す
		/// </summary>
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 1レコード分の処理
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// 注意！結果なしも含めた検査項目数を求めているのでSBL_COUNT_SUM_LC_MARUMEの引数のlp,nをしていない

			int HokenFlag = 0;
			int Count = 0, Count2 = 0, Count3 = 0;
			float SumTen = 0, SumTen2 = 0, SumTen3 = 0;
			int TotalRec = 0;
			int RonriKekka;

			// 後回し処理中に、ロジック992が無効となっている場合は処理しない
			if (((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2 && ((IMCINF07)HokenDefined.HC07).CurrentPhaseInDeferCall == 1)
			{
				// This check runs only in the deferred pass of GB_G_DPCDataMode 2. If logic 992's
				// result for this record has the HO_MUKOU bit set, nothing is totalled.
				RonriKekka = GETRONRIKEKKA(rec, 992);
				if ((RonriKekka & HokenDefined.HO_MUKOU) != 0)
				{
					return;
				}
			}

			// 検索する保険の条件を決める
			HokenFlag = HokenDefined.R_SAME_HOKEN;
			// HokenFlag stays R_SAME_HOKEN unless late-phase splitting is on, KENSA_MARUME2 is
			// false, and CheckHokenChigai returns neither 1 nor 2. In that case it becomes 0, and
			// that value feeds both Count and the total record.
			if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && !KENSA_MARUME2(rec) && CheckHokenChigai(rec) != 1 && CheckHokenChigai(rec) != 2)
			{
				HokenFlag = 0;
			}

			// 各検査の回数、点数の合計
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenFlag, out Count, out SumTen);
			// Count2 and Count3 serve only as comparisons with Count in the deferral check below;
			// pricing uses Count and SumTen.
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2, out Count2, out SumTen2);
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, out Count3, out SumTen3);

			// 保険ごとに検査項目数が異なる場合は、後回し処理とする
			if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && !KENSA_MARUME2(rec) && Count != Count2)
			{
				if ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) || Count == Count3)
				{
					// This point is reached when CheckHokenChigai returns something other than 0
					// or 2, or when Count equals Count3. The deferred call targets 18143, which
					// SBL18139HP maps back to 1078. Totalling still continues here unless
					// HOKEN_HOUBETSU_IsShuhoken returns 1.
					if (CheckHokenChigai(rec) != 1)
					{
						((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18143, 1);
						if (HOKEN_HOUBETSU_IsShuhoken(rec) == 1)
						{
							return;
						}
					}
				}
			}

			// 検査項目数に応じて点数をまとめる
			HOKEN_IF(Count >= 5);
				TotalRec = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenFlag, new uint[2] { logic, 0 },
					HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, Count, GETTEN(rec, 1078, 71, 5000, 1, HokenDefined.TEN_KANEN_VIRUS1()));
				KENSAKOUMOKUNUMSTR_IJYOU(TotalRec, 5);
			HOKEN_ELSE_IF(Count == 4);
				TotalRec = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenFlag, new uint[2] { logic, 0 },
					HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, Count, GETTEN(rec, 1078, 71, 5000, 2, HokenDefined.TEN_KANEN_VIRUS2()));
				KENSAKOUMOKUNUMSTR_KOUMOKU(TotalRec, 4);
			HOKEN_ELSE_IF(Count == 3);
				TotalRec = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenFlag, new uint[2] { logic, 0 },
					HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, Count, GETTEN(rec, 1078, 71, 5000, 3, HokenDefined.TEN_KANEN_VIRUS3()));
				KENSAKOUMOKUNUMSTR_KOUMOKU(TotalRec, 3);
			HOKEN_ELSE();
				TotalRec = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenFlag, new uint[2] { logic, 0 },
					HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, Count, SumTen);
				// Counts below three, including zero, land here and the total carries the raw
				// SumTen. By contrast, Count 6 takes the first branch with GETTEN argument 1 and
				// TEN_KANEN_VIRUS1.
				KENSAKOUMOKUNUMSTR_HANI(TotalRec, -1, -1);
			HOKEN_END_IF();
		}
	}
}
