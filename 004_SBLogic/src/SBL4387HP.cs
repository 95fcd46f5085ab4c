/*
 * Prices one record under logic 4387 from its treatment time and the care level from
 * GET_YOUKAIGO_KUBUN. A two-level table picks a base code SetCd and points nCdL. Inside the
 * H15_START_DATE to KEISAN_END_DATE calculation range, records for logics 5475, 5476 and 5477 can
 * add extension points or switch to a reduced code with 70% points. A nonzero nCdL is booked with
 * the code SetCd + 150000; otherwise a warning may be issued and the record is marked HO_MUKOU.
 * nKatamari records which lookup failed, so the warning can pick its text.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	///リハビリ総合計画書(介護報酬)
	/// </summary>
	[AutomationProxy(false), Guid("cf559372-1b64-4bf3-ab31-6c294fbb7d41"), ClassInterface(ClassInterfaceType.None)]
	public class SBL4387HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		//■ロジック番号設定
		private String[] MyLogic = { "0-4387" };
		//■先頭へ戻る設定
		private String[] MyReadPast = { };
		//■【実施期間】【適用期間】からレコードを受けて取って処理をする設定
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4387HP()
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
			int nCdL, nCdL2, nWork, nFukuCnt, nKasanCnt;
			// Stays 0 unless the table lookup fails; it then holds ERR_YOUKAIGO_KUBUN_MASHI or
			// ERR_JIKAN_RANGE_OVER, which selects the warning text.
			int nKatamari = 0;
			string sShochiJYK = null;

			nCdL = nCdL2 = nFukuCnt = nWork = nKasanCnt = 0;

			// nWork holds the care level here, not a count.
			nWork = GET_YOUKAIGO_KUBUN(rec);
			int SetCd = 0;

			// Time bands are half-open, so exactly 3 hours falls in the 3-to-4 band. In SetCd the
			// second digit follows the time band (1 to 4) and the third follows the level group
			// (support, levels 1–2, levels 3–5). An unmatched level, or a time under 2 or from 8
			// up, leaves nCdL at 0.
			HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 2 && hoken[rec].SHOCHI_JIKAN() < 3);
			{//2時間以上3時間未満
				HOKEN_IF(nWork == HokenDefined.YOUKAIGO_SHIEN);
				{
					SET_NUM(ref SetCd, 2111);
					SET_NUM(ref nCdL, KAIGO_TEN(196, 169));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_1 || nWork == HokenDefined.YOUKAIGO_2);
				{
					SET_NUM(ref SetCd, 2121);
					SET_NUM(ref nCdL, KAIGO_TEN(232, 215));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_3 || nWork == HokenDefined.YOUKAIGO_4 || nWork == HokenDefined.YOUKAIGO_5);
				{
					SET_NUM(ref SetCd, 2131); //要介護3,4,5
					SET_NUM(ref nCdL, KAIGO_TEN(323, 316));
				}
				HOKEN_ELSE();
				{
					SET_NUM(ref nKatamari, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 3 && hoken[rec].SHOCHI_JIKAN() < 4);
			{//3時間以上4時間未満
				HOKEN_IF(nWork == HokenDefined.YOUKAIGO_SHIEN);
				{
					SET_NUM(ref SetCd, 2211);
					SET_NUM(ref nCdL, KAIGO_TEN(280, 241));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_1 || nWork == HokenDefined.YOUKAIGO_2);
				{
					SET_NUM(ref SetCd, 2221);
					SET_NUM(ref nCdL, KAIGO_TEN(331, 307));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_3 || nWork == HokenDefined.YOUKAIGO_4 || nWork == HokenDefined.YOUKAIGO_5);
				{
					SET_NUM(ref SetCd, 2231); //要介護3,4,5
					SET_NUM(ref nCdL, KAIGO_TEN(462, 452));
				}
				HOKEN_ELSE();
				{
					SET_NUM(ref nKatamari, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 4 && hoken[rec].SHOCHI_JIKAN() < 6);
			{//4時間以上6時間未満
				HOKEN_IF(nWork == HokenDefined.YOUKAIGO_SHIEN);
				{
					SET_NUM(ref SetCd, 2311);
					SET_NUM(ref nCdL, KAIGO_TEN(400, 344));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_1 || nWork == HokenDefined.YOUKAIGO_2);
				{
					SET_NUM(ref SetCd, 2321);
					SET_NUM(ref nCdL, KAIGO_TEN(473, 438));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_3 || nWork == HokenDefined.YOUKAIGO_4 || nWork == HokenDefined.YOUKAIGO_5);
				{
					SET_NUM(ref SetCd, 2331); //要介護3,4,5
					SET_NUM(ref nCdL, KAIGO_TEN(660, 645));
				}
				HOKEN_ELSE();
				{
					SET_NUM(ref nKatamari, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 6 && hoken[rec].SHOCHI_JIKAN() < 8);
			{//6時間以上8時間未満
				HOKEN_IF(nWork == HokenDefined.YOUKAIGO_SHIEN);
				{
					SET_NUM(ref SetCd, 2411);
					SET_NUM(ref nCdL, KAIGO_TEN(560, 482));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_1 || nWork == HokenDefined.YOUKAIGO_2);
				{
					SET_NUM(ref SetCd, 2421);
					SET_NUM(ref nCdL, KAIGO_TEN(662, 614));
				}
				HOKEN_ELSE_IF(nWork == HokenDefined.YOUKAIGO_3 || nWork == HokenDefined.YOUKAIGO_4 || nWork == HokenDefined.YOUKAIGO_5);
				{
					SET_NUM(ref SetCd, 2431); //要介護3,4,5
					SET_NUM(ref nCdL, KAIGO_TEN(924, 903));
				}
				HOKEN_ELSE();
				{
					SET_NUM(ref nKatamari, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE();
			{
				SET_NUM(ref nKatamari, HokenDefined.ERR_JIKAN_RANGE_OVER);
			}
			HOKEN_END_IF();

			// Outside this range all adjustments are skipped and the table values are used
			// unchanged.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
			{ //報酬改定日以前計算対象外
				nCdL2 = SBL_SEARCH_1_BY_LC(
					rec,
					5475,
					5,
					0, 0, 0, 0, 0, 0, 0, 0, 0
				);

				// The extension applies only when rec has 6 to 8 hours, and it adds the time of
				// the 5475 record. 7 + 2 = 9 gives SetCd + 200 and 100 points; 7 + 1 = 8 gives +
				// 100 and 50 points; under 8 adds nothing.
				HOKEN_IF(HOKEN_EXIST(nCdL2) && hoken[rec].SHOCHI_JIKAN() >= 6 && hoken[rec].SHOCHI_JIKAN() < 8);
				{
					HOKEN_IF(hoken[rec].SHOCHI_JIKAN() + hoken[nCdL2].SHOCHI_JIKAN() >= 9);
					{
						ADD(ref SetCd, 200);
						SET_NUM(ref nKasanCnt, 100);
					}
					HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() + hoken[nCdL2].SHOCHI_JIKAN() >= 8);
					{
						ADD(ref SetCd, 100);
						SET_NUM(ref nKasanCnt, 50);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();

				nFukuCnt = SBL_SEARCH_1_BY_LC(
					rec,
					5476,
					5,
					0, 0, 0, 0, 0, 0, 0, 0, 0
				);
				nCdL2 = SBL_SEARCH_1_BY_LC(
					rec,
					5477,
					5,
					0, 0, 0, 0, 0, 0, 0, 0, 0
				);
				HOKEN_IF(HOKEN_EXIST(nFukuCnt));
				{
					// SetCd is an int, so this is integer division: 2421 becomes (2421 - 1100) /
					// 10 + 8000 = 8132, and 2621 after an extension becomes 8152. 5476 takes
					// precedence over 5477; the 5477 branch also needs logic 4386 or 4387 and adds
					// 9000 instead.
					SET_NUM(ref SetCd, (SetCd - 1100) / 10 + 8000);
					SET_NUM(ref nCdL, R4SHA5NYU(nCdL * 0.7));
				}
				HOKEN_ELSE_IF(HOKEN_EXIST(nCdL2) && (logic == 4386 || logic == 4387));
				{
					SET_NUM(ref SetCd, (SetCd - 1100) / 10 + 9000);
					SET_NUM(ref nCdL, R4SHA5NYU(nCdL * 0.7));
				}
				HOKEN_END_IF();

				// Extension points are added after the 70% reduction, so they are never reduced.
				ADD(ref nCdL, nKasanCnt);
			}
			HOKEN_END_IF();

			HOKEN_IF(nCdL != 0);
			{
				// Example: 2421 with no adjustments becomes 152421.
				ADD(ref SetCd, 150000);
				SET_HOKEN_KU_DENCD(rec, SetCd);
				SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, nCdL);
			}
			HOKEN_ELSE();
			{
				//診療報酬算定警告メッセージ「算定なし」対応
				if (HokenDefined.Hoken7Mode)
				{
					// The warning is issued only when HOKEN_GAI is 0, either HO_FLAG is off or the
					// logic result for rec is 0, and hoken mode 0 reads as 1.
					bool bCheck = hoken[rec].HOKEN_GAI() == 0
						&& (!HO_FLAG() || HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) == 0)
						&& (byte)GET_NUM_hoken_mode(0) == 1;

					HOKEN_IF(bCheck);
					{
						// A time outside 2 to 8 hours picks halgo20_tmpstr3b; an unmatched care
						// level, or any other zero-points case, picks halgo20_tmpstr4.
						HOKEN_IF(nKatamari == HokenDefined.ERR_JIKAN_RANGE_OVER);
						{
							SET_NUM(ref sShochiJYK, HokenDefined.halgo20_tmpstr3b);
						}
						HOKEN_ELSE();
						{
							SET_NUM(ref sShochiJYK, HokenDefined.halgo20_tmpstr4);
						}
						HOKEN_END_IF();
						OUT_WARNINGMSG(sShochiJYK);
					}
					HOKEN_END_IF();
				}

				//表示用に状態設定を忘れずに
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
		}
	}
}
