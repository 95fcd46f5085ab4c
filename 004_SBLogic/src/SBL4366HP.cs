/*
 * Prices one record under logics 4366 and 4367 from its treatment time (SHOCHI_JIKAN). CalcHP
 * passes its arguments to the base class, and CalcHP_Core works on the current rec. The core
 * builds two values side by side: a point amount nCdL and a code nCdL2. It adjusts both from
 * related records found with SBL_SEARCH_1_BY_LC, then either sets the code and books the points or
 * marks the record HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	///訪問看護報告書
	/// </summary>
	[Guid("845032bf-2cf1-4e97-bec3-018277ef8e67"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
	public class SBL4366HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		//■ロジック番号設定
		private String[] MyLogic = { "0-4366", "0-4367" };
		//■先頭へ戻る設定
		private String[] MyReadPast = { };
		//■【実施期間】【適用期間】からレコードを受けて取って処理をする設定
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4366HP()
		{
		}
		// ロジック種別
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		// Enable boot send to top of data
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		// Initialize
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		// Start dated
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		// End date
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}


		// Calculation
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int nCdL, nCdL2, nCdLKajiten, nOyaSeishint, nShogaishat, nSpecial, nWork;
			double nHiddenNumber;

			// Every counter starts at zero, so under 30 minutes nCdL stays 0 and the record ends
			// in the HO_MUKOU branch at the bottom.
			nCdL = nCdL2 = nCdLKajiten = nOyaSeishint = nShogaishat = nSpecial = nWork = 0;
			nHiddenNumber = 0;

			// ３０分未満の場合は、算定なし
			HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 0.5);
			{
				// C# runs each brace block after a HOKEN_* call on its own; branch selection rests
				// on the HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls, so they must
				// stay paired and in this order.
				SET_NUM(ref nCdL, 0);
			}
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 1);
			{	// ３０分以上１時間未満
				SET_NUM(ref nCdL2, 3200);
				SET_NUM(ref nCdL, SBLBase.HokenDefined.TEN_FUKUGOU_KAIGO1());
			}
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 1.5);
			{// １時間以上１時間３０分未満の場合
				SET_NUM(ref nCdL2, 3300);
				SET_NUM(ref nCdL, SBLBase.HokenDefined.TEN_FUKUGOU_KAIGO2());
			}
			HOKEN_ELSE();
			{// １時間３０分以上の場合
				// Counts half-hour steps from 1.5 hours: 2.5 hours gives (2.5 - 1.5) / 0.5 + 1 =
				// 3.
				SET_NUM(ref nWork, ((hoken[rec].SHOCHI_JIKAN() - 1.5) / 0.5) + 1); // １時間３０分からの３０分毎の回数

				//加算が通ったか？
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4366, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
				{
					// If rec has a record for logic 4366 with 8, the TEN_FUKUGOU_KAIGO_ADD step
					// rate is used and nothing is added to the code; otherwise the code gets 40
					// more and the TEN_FUKUGOU_KAJI_ADD rate is used.
					SET_NUM(ref nHiddenNumber, 0);
					SET_NUM(ref nCdLKajiten, SBLBase.HokenDefined.TEN_FUKUGOU_KAIGO_ADD());
				}
				HOKEN_ELSE();
				{
					SET_NUM(ref nHiddenNumber, 40);
					SET_NUM(ref nCdLKajiten, SBLBase.HokenDefined.TEN_FUKUGOU_KAJI_ADD());
				}
				HOKEN_END_IF();


				// The code grows by 100 per step up to five steps and is capped at 3900 beyond
				// that: 3 steps give 3600, 7 steps give 3900.
				HOKEN_IF(nWork <= 5);
				{
					SET_NUM(ref nCdL2, 3300 + (100 * nWork));
				}
				HOKEN_ELSE();
				{
					SET_NUM(ref nCdL2, 3900);
				}
				HOKEN_END_IF();
				// Points are the TEN_FUKUGOU_KAIGO2 base plus one step rate per half-hour step,
				// and the step count is not capped here as it is for the code.
				SET_NUM(ref nCdL, SBLBase.HokenDefined.TEN_FUKUGOU_KAIGO2() + (nCdLKajiten * nWork));
			}
			HOKEN_END_IF();

			ADD(ref nCdL2, nHiddenNumber);

			// nCdLKajiten is reused: from here it holds the found record for logic 5434, not a
			// point rate.
			nCdLKajiten = SBL_SEARCH_1_BY_LC(
				rec,
				5434,
				6,
				0, 0, 0, 0, 0, 0, 0, 0, 0
			);


			nOyaSeishint = SBL_SEARCH_1_BY_LC(
				rec,
				5435,
				6,
				0, 0, 0, 0, 0, 0, 0, 0, 0
			);
			nShogaishat = SBL_SEARCH_1_BY_LC(
				rec,
				5436,
				6,
				0, 0, 0, 0, 0, 0, 0, 0, 0
			);
			nSpecial = SBL_SEARCH_1_BY_LC(
				rec,
				5437,
				6,
				0, 0, 0, 0, 0, 0, 0, 0, 0
			);

			// Each adjustment scales nCdL through R4SHA5NYU and adds to nCdL2, and they run in
			// this order, so the multipliers compound: 5437 and 5436 both found give nCdL × 0.95,
			// then × 2.
			HOKEN_IF(HOKEN_EXIST(nSpecial));
			SET_NUM(ref nCdL, R4SHA5NYU(nCdL * 0.95));
			ADD(ref nCdL2, 20);
			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(nShogaishat));
			SET_NUM(ref nCdL, R4SHA5NYU(nCdL * 2));
			ADD(ref nCdL2, 20);
			HOKEN_ELSE();
			ADD(ref nCdL2, 10);
			HOKEN_END_IF();


			// Only one of these three applies: 5435 takes precedence over 5434, and with neither
			// the code still gets 1.
			HOKEN_IF(HOKEN_EXIST(nOyaSeishint));
			SET_NUM(ref nCdL, R4SHA5NYU(nCdL * 1.5));
			ADD(ref nCdL2, 3);
			HOKEN_ELSE_IF(HOKEN_EXIST(nCdLKajiten));
			SET_NUM(ref nCdL, R4SHA5NYU(nCdL * 1.25));
			ADD(ref nCdL2, 2);
			HOKEN_ELSE();
			ADD(ref nCdL2, 1);
			HOKEN_END_IF();

			HOKEN_IF(nCdL != 0);
			{
				// Worked code for 1 hour with no related records: 3300 + 10 + 1 + 110000 = 113311.
				ADD(ref nCdL2, 110000);
				SET_HOKEN_KU_DENCD(rec, nCdL2);
				SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, nCdL);
			}
			HOKEN_ELSE();
			{	//表示用に状態設定を忘れずに
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
		}

	}
}
