/*
 * Computes the bundled score for blood chemistry tests in CalcHP_Core. It counts the current
 * record's items for this logic three ways (two filter flags and no filter), chooses a count and
 * an insurance status from the settings, and writes one total through MAKE_TOTAL_MARUME. The total
 * uses the tier for 10 or more, 8 to 9 or 5 to 7 items, or the plain summed points below five.
 * Records routed to the public-funding branch have the share already taken by a matching
 * public-funding total subtracted first. Check51Hoken feeds both that routing and the deferred
 * call. The static recalcrec carries a record index between calls, so a record left without a
 * public-funding total can be run through this logic again by RedirectLogicHP.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 村名　HP対応　血液化学検査まるめ
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("c55a21fd-ec48-408a-b1c0-093d19c371a4")]
	[AutomationProxy(false)]
	#region ロジック
	/************************************ HP村名

	【ロジック名】
	血液化学検査まるめ

	【ロジック処理内容】
	1.項目数に応じてまるめ点数を算定する
	   ・10項目以上
	   ・8項目以上9項目以下
	   ・5項目以上7項目以下
	   ・上記以外は合計点数
	2.保険の異なるレセがある場合は、差し引いた点数で算定する
	3.入院中の場合は、初回加算を確認する

	【出力先】
	①ロジック

	【優先順位】
	無し

	************************************/
	#endregion
	public class SBL1062HP : SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// Static, so one value is shared by every instance and call; -1 means no record is
		/// waiting. It is set from lec_kou in the public-funding branch and is cleared after
		/// RedirectLogicHP uses it at the end of CalcHP_Core.
		/// </summary>
		private static int recalcrec = -1;

		#region メンバ
		private             string[]    MyLogic             = new string[] { "0-1062" };
		private             string[]    MyReadPast          = new string[0];
        private short    MySBPhase           = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		#region Public Property
		#endregion
		public SBL1062HP():base()
		{
		}
		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}
		public override string[]  ReadPast()
		{
			return MyReadPast;
		}
		public override void  Init(object[]  oVT)
		{

		    base.Init(oVT);
		}
		public override long  STARTDATE()
		{
            return base.STARTDATE();
		}
		public override long  ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short  SBPhase()
		{
			return MySBPhase;
		}
		public override void  CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf )
        {

		    base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);


        }

		/// <summary>
		/// Returns false at once when HO_FLAG() is off or the record is composite (KENSA_MARUME2).
		/// Otherwise it judges the records a search for this logic puts into up to ten slots, and a
		/// -1 slot ends the scan with false.
		/// </summary>
		private bool Check51Hoken(int rec, uint logic)
		{
			if (HO_FLAG() == false)
			{
				return false;
			}

			if (KENSA_MARUME2(rec) == true)
			{
				return false;
			}

			Array arrHokenREC = new int[10];
			SBL_SEARCH_BY_LC(rec, (uint)logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref arrHokenREC);

			// Records are judged in order, and the first decisive one wins. With
			// SBL_NOKETSUEKI_51BUN 0, hobetu 51 or 38 gives true; with it 1, the same hobetu gives
			// false. In every other case, when SBL_KETSUEKI_USEKOUHI is 1, a public-funding record
			// gives true.
			foreach(int r in arrHokenREC)
			{
				if (r == -1)
				{
					return false;
				}
				else if (HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 0)
				{
					//点数特掲の場合は、100%返す
					if (GET_HOBETU(r) == 51 || GET_HOBETU(r) == 38)
					{
						return true;
					}
				}
				else if (HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 1)
				{
					//51の場合は、国保以外を返す。
					if (GET_HOBETU(r) == 51 || GET_HOBETU(r) == 38)
					{
						return false;
					}

				}

				//公費対象の場合は、お返しする。
				if (HokenDefined.GS.SBL_KETSUEKI_USEKOUHI == 1)
				{
					if (HOKEN_HOUBETSU_IsKouhi(r) != 0 || HOKEN_HOUBETSU_IsKenKouhi(r) != 0)
					{
						return true;
					}
				}
			}

			arrHokenREC = null;

			// Reached only when all ten slots were filled and none decided.
			return false;
		}

		protected override void CalcHP_Core() 
        {
			int		wHoken_Status	= 0;
		    int		kijyun_ten	=	0;
		    float	StandTensu	=	0;
		    int		NaraKokuTensu	=	0;
		    int		KouhiKakOya	=	0;

			// In DPC data mode 2, while the deferred-call phase runs, the record's result for 992
			// is read, and the whole calculation is skipped if it carries HO_MUKOU.
			if (HokenDefined.GB01.GB_G_DPCDataMode == 2 && HokenDefined.HC07.CurrentPhaseInDeferCall == 1)
			{
				int iHokenAbort = this.GETRONRIKEKKA(rec, 992);

				if ((iHokenAbort & HokenDefined.HO_MUKOU) != 0)
				{
					return;
				}
			}

            int rec1 = rec;
            int beforkijyunTen = 0;
            int nextkijyunTen = 0;
            int nextkijyunTen2 = 0;
            float beforTotalTensu = 0;
            float nextTotalTensu = 0;
            float nextTotalTensu2 = 0;

            // The three counts differ only in the last flag: before* uses R_SAME_HOKEN2, next*
            // uses none, and next*2 uses R_SAME_HOKEN3. Each yields an item count (kijyunTen) and
            // summed points (TotalTensu). Composite records search with mode 6 instead of 5.
            this.SBL_COUNT_SUM_LC_MARUME(rec1, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2, out beforkijyunTen, out beforTotalTensu);

			rec1 = rec;
			this.SBL_COUNT_SUM_LC_MARUME(rec1, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, 0,out nextkijyunTen, out nextTotalTensu);

			rec1 = rec;
			this.SBL_COUNT_SUM_LC_MARUME(rec1, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, out nextkijyunTen2, out nextTotalTensu2);

			// Computed once, because the status choice, the outer branch condition and the
			// deferred call all read it.
			bool Check51 = Check51Hoken(rec, logic);

			if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && !MARUME_SHUHOKEN())
			{

				// Late-phase rule: status R_SAME_HOKEN and the filtered count stay, unless, for a
				// non-composite record, CheckHokenChigai is not 1 and is either other than 0 and
				// 2, or the unfiltered and R_SAME_HOKEN3 counts agree. In that case the unfiltered
				// count is adopted with status 0.
				wHoken_Status = HokenDefined.R_SAME_HOKEN;

				//※複合体は対象外とする
				if (((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2)
						|| nextkijyunTen == nextkijyunTen2)
						&& CheckHokenChigai(rec) != 1
						&& KENSA_MARUME2(rec) == false) //複合体ではない
				{
					// When the filtered and unfiltered counts differ and Check51 holds, a
					// public-funding record stops here without writing a total.
					if (Check51 == true && beforkijyunTen != nextkijyunTen)
					{
						if (HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
						{
							return;
						}
					}
					wHoken_Status = 0;
					beforkijyunTen = nextkijyunTen;
					beforTotalTensu = nextTotalTensu;

				}
			}
			else
			{
				//51 or 公費の場合は適用しない
				if ((HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 1 || HokenDefined.GS.SBL_KETSUEKI_USEKOUHI == 0) //51対応 or 公費使用しない
						&& KENSA_MARUME2(rec) == false/*複合体ではない*/)
				{
					// Only a difference between the filtered and unfiltered counts can stop the
					// record here: hobetu 51 or 38 under SBL_NOKETSUEKI_51BUN 1, or a
					// public-funding record under SBL_KETSUEKI_USEKOUHI 0. Otherwise the
					// unfiltered count is adopted with status 0.
					if (beforkijyunTen != nextkijyunTen)
					{
						//51の場合は、保険組合以外を返す。
						if (HokenDefined.GS.SBL_NOKETSUEKI_51BUN == 1
								&& (GET_HOBETU(rec) == 51 || GET_HOBETU(rec) == 38))
						{
							return;
						}
						//公費使用の場合は、公費以外を返す。
						
						if (HokenDefined.GS.SBL_KETSUEKI_USEKOUHI == 0)
						{
							if (HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
							{
								return;
							}
						}
					}
				    beforkijyunTen = nextkijyunTen;
				    beforTotalTensu = nextTotalTensu;
				    wHoken_Status = 0;
				}
				else
				{
					// Any other setting keeps the R_SAME_HOKEN2-filtered count and passes that
					// same flag as the status to MAKE_TOTAL_MARUME.
					wHoken_Status = HokenDefined.R_SAME_HOKEN2;
				}
			}

			// For non-composite records, MARUME_SHUHOKEN overrides both paths above: the
			// R_SAME_HOKEN3 count replaces the chosen one. Before that, it stops a record whose
			// chosen count differs from it and for which HOKEN_HOUBETSU_IsKenKouhi is nonzero.
			if (MARUME_SHUHOKEN())
			{
				if (KENSA_MARUME2(rec) == false)
				{
					if (beforkijyunTen != nextkijyunTen2 
							&& HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
					{
						return;
					}
					wHoken_Status = 0;
					beforkijyunTen = nextkijyunTen2;
					beforTotalTensu = nextTotalTensu2;

				}
			}
			//--------------------------------

			this.HOKEN_IF(!(beforkijyunTen != nextkijyunTen
					&& Check51 == true
					&& (!MARUME_SHUHOKEN() || KENSA_MARUME2(rec) || beforkijyunTen == nextkijyunTen2)
					&& !(HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1
						&& ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) || nextkijyunTen == nextkijyunTen2)
						&& CheckHokenChigai(rec) != 1)));

			// The outer HOKEN_IF above takes this general branch unless four things hold together:
			// the chosen count differs from the unfiltered one, Check51 holds, the MARUME_SHUHOKEN
			// case allows it (composite, or chosen count equal to the R_SAME_HOKEN3 count), and
			// the late-phase exemption does not apply. Those records go to the public-funding
			// branch below.
			HOKEN_IF(beforkijyunTen >= 10);
				// The algorithm's hoken location is pointed at this record's hoken record before
				// the total is made, and it is compared again afterwards.
				this.SET_ALGO_HOKEN_LOC(this.GET_HOKEN_REC(rec));

                // The total is flagged R_1SHOHOU for composite records and R_1RAIIN otherwise,
                // ORed with the chosen status. It is priced by GETTEN with 1 and
                // TEN_KETUEKIKAGAKU1(), and the returned rec1 is the total record that the
                // item-count text goes on.
                rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | wHoken_Status), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen, GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));

				// If making the total moved the hoken location, the algorithm record is reset to
				// the record found for that location and rec is reloaded from REC(), so the add-on
				// check below works on that record.
				if (HOKEN_LOC() != this.GET_HOKEN_REC(rec))
				{
					this.SET_ALGO_REC(this.SRCH_HOKEN_LOC(rec));
					rec = REC();
				}

			    // Stamps the item-count text with the 10-or-more range. The lower tiers pass their
			    // own ranges, and -1, -1 marks the plain sum.
			    KENSAKOUMOKUNUMSTR_IJYOU(rec1, 10);

                //入院日加算チェック
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
                // Inside the date range, an existing 5339 record on an inpatient record is checked
                // by SANTEI_CK at its master points. If none exists, the record is inpatient,
                // auto-insert is on and a second search finds none either, InsertKo is called with
                // rec and rec + 1.
                rec1 = SBL_SEARCH_1_BY_LC(rec, 5339, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(rec1) && hoken[rec1].IS_NYUIN());
                SANTEI_CK(HokenDefined.R_NYUINBI, 1, new uint[]{ 5339, 0 }, hoken[rec1].MASTER_TEN());
                HOKEN_ELSE_IF(HOKEN_NOT_EXIST(rec1) && hoken[rec].IS_NYUIN() && HokenDefined.GS.SBL_KETSUEKI_KASAN_AUTOINSERT == 1 && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5339, 2, -1, 0, 0, 0, 0, 0, 0, 0, 0)));		
                if (HO_FLAG())
                {
                    HokenDefined.HC07.InsertKo(PHALGO_STRUCT(), rec, rec + 1, 5339, 71, 2601, 0);
                }
				HOKEN_END_IF();

			HOKEN_END_IF();
			HOKEN_ELSE_IF (beforkijyunTen >= 8);

             rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | wHoken_Status), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen , GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
		        KENSAKOUMOKUNUMSTR_HANI(rec1, 8, 9);
			HOKEN_ELSE_IF (beforkijyunTen >= 5);

			    rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | wHoken_Status), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen, GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
			    KENSAKOUMOKUNUMSTR_HANI(rec1, 5, 7);
			HOKEN_ELSE ();

                rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | wHoken_Status), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen, beforTotalTensu);
			    KENSAKOUMOKUNUMSTR_HANI(rec1, -1, -1);

			HOKEN_END_IF ();

			// Records on this general branch that have Check51 and are not under MARUME_SHUHOKEN
			// queue a DeferCall for this logic, only when HO_FLAG() is on.
			if (HO_FLAG())
			{
				if (Check51 == true && !MARUME_SHUHOKEN())
				{
					HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 18139, 1);
				}
			}
			//----------------------------------
			//公費の場合
			//----------------------------------
			HOKEN_ELSE();
				// Public-funding branch. Only public-funding records go on. The points for the
				// chosen count's tier become kijyun_ten, and the existing totals for this logic
				// are then walked to find a public-funding one.
				int wHokenHen = -1;
				int wHokenIppan = -1;
				uint nREC2 = 0;

				HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0);

				HOKEN_IF (beforkijyunTen >= 10);
				SET_NUM(ref kijyun_ten, GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));
				HOKEN_ELSE_IF (beforkijyunTen >= 8);
				SET_NUM(ref kijyun_ten, GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
				HOKEN_ELSE_IF (beforkijyunTen >= 5);
				SET_NUM(ref kijyun_ten,  GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
				HOKEN_ELSE ();
				SET_NUM(ref kijyun_ten, beforTotalTensu);
				HOKEN_END_IF ();
				//公費分の取得
				int nREC = -1;
                SET_NUM(ref nREC, SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
				HOKEN_IF(HOKEN_EXIST(nREC));
				//重複チェック用の変数に基本料の点数を退避
				SET_NUM(ref nREC2, (uint)GET_NUM_HOKEN(nREC, hokenLab.HL_TEN));
				while(HOKEN_EXIST(nREC))
				{
					if (hoken[nREC].IS_TOTAL() == 0)
					{
						nREC = SBL_SEARCH_1_BY_LC(nREC, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
					}
					else
					{
						if ((uint)GET_NUM_HOKEN(nREC, hokenLab.HL_TEN) != nREC2)
						{
							break;
						}
						else
						{
							HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(nREC) != 0 || HOKEN_HOUBETSU_IsKenKouhi(nREC) != 0);
							SET_NUM(ref wHokenHen, nREC);
							HOKEN_END_IF();
						}
						nREC = SBL_SEARCH_1_BY_LC(nREC, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
					}
				}
				HOKEN_END_IF();

                //公費の記録がなければ、基準点数とする
                HOKEN_IF(HOKEN_NOT_EXIST(wHokenHen) || ((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) != 0));
                SET_NUM(ref StandTensu, kijyun_ten);
				HOKEN_END_IF();
				HOKEN_ELSE();
				int lec_kou = -1;
				// Otherwise the public-funding share is priced from the items outside the filtered
				// count. For example, next 12 and before 7 gives 5, which is the 5 to 7 tier.
				// Below five, the walk is repeated: the share is taken from the public-funding
				// total's HL_BIKOU_NISSUU, or, if none turns up, rec is kept in lec_kou and
				// recalcrec.
				HOKEN_IF(nextkijyunTen - beforkijyunTen >= 10);
				SET_NUM(ref KouhiKakOya, GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));
				HOKEN_ELSE_IF(nextkijyunTen - beforkijyunTen >= 8);
				SET_NUM(ref KouhiKakOya, GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
				HOKEN_ELSE_IF(nextkijyunTen - beforkijyunTen >= 5);
				SET_NUM(ref KouhiKakOya, GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
				HOKEN_ELSE();

				wHokenHen = -1;
				wHokenIppan = -1;
				nREC2 = 0;
				nREC = -1;
                SET_NUM(ref nREC, SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));

				HOKEN_IF(HOKEN_EXIST (nREC));
				{
					SET_NUM(ref nREC2, (uint)GET_NUM_HOKEN(nREC, hokenLab.HL_TEN));
					while(HOKEN_EXIST(nREC))
					{
						if (hoken[nREC].IS_TOTAL() == 0)
						{
							nREC = SBL_SEARCH_1_BY_LC (nREC , logic , 8 , 1 , 0 , 0 , 32 , 0 , 0 , 0 , 0 , 0); 
						}
						else
						{
							if ((uint)GET_NUM_HOKEN(nREC, hokenLab.HL_TEN) != nREC2)
							{
								break;
							}
							else
							{
								HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(nREC) != 0 || HOKEN_HOUBETSU_IsKenKouhi(nREC) != 0);
								SET_NUM(ref wHokenHen, nREC);
								HOKEN_ELSE();
								SET_NUM(ref wHokenIppan, nREC);
								HOKEN_END_IF();
							}
							nREC = SBL_SEARCH_1_BY_LC (nREC , logic , 8 , 1 , 0 , 0 , 32 , 0 , 0 , 0 , 0 , 0); 
						}
					}
				}
				HOKEN_END_IF ();

				HOKEN_IF (HOKEN_NOT_EXIST(wHokenHen));
				{
                    SET_NUM(ref lec_kou, rec);

                    SET_NUM(ref recalcrec, lec_kou);

				}
				HOKEN_ELSE();
				SET_NUM(ref KouhiKakOya, (int)GET_NUM_HOKEN(wHokenHen, hokenLab.HL_BIKOU_NISSUU));
				SET_NUM(ref recalcrec, -1);
				HOKEN_END_IF();

				HOKEN_END_IF ();

				// The base is repriced from the unfiltered count, not the chosen one. With next 12
				// and before 7, StandTensu is the 10-or-more tier points minus the 5 to 7 tier
				// points.
				HOKEN_IF (nextkijyunTen >= 10);
				SET_NUM(ref kijyun_ten, GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1()));
				HOKEN_ELSE_IF (nextkijyunTen >= 8);
				SET_NUM(ref kijyun_ten,  GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2()));
				HOKEN_ELSE_IF (nextkijyunTen >= 5);
				SET_NUM(ref kijyun_ten, GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3()));
				HOKEN_ELSE();
                SET_NUM(ref kijyun_ten, nextTotalTensu);
				HOKEN_END_IF ();
				//基準点数 - 公費分
                SET_NUM(ref StandTensu, kijyun_ten - KouhiKakOya);
				HOKEN_END_IF ();

				// A total is written only when no recalculation record was set and the difference
				// is nonzero. It is flagged R_SAME_HOKEN2 and carries the chosen count with
				// StandTensu as its points.
				HOKEN_IF(HOKEN_NOT_EXIST(lec_kou) && StandTensu != 0);
				HOKEN_IF (nextkijyunTen >= 10);
				// NaraKokuTensu becomes 1 only when no total for this logic exists yet, so the
				// item-count text is stamped on the new total only when it is the first one.
				HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SET_NUM(ref NaraKokuTensu,1);
				HOKEN_END_IF();
                rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen, StandTensu);
                HOKEN_IF(!(NaraKokuTensu == 0));
                  KENSAKOUMOKUNUMSTR_IJYOU(rec1, 10);
				HOKEN_END_IF ();

			    //入院日加算チェック

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
                // The same inpatient add-on check as the general branch, but a missing add-on is
                // made through MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2, priced by GETTEN_CODE.
                rec1 = SBL_SEARCH_1_BY_LC(rec, 5339, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(rec1) && hoken[rec1].IS_NYUIN());
                SANTEI_CK(HokenDefined.R_NYUINBI, 1, new uint[]{ 5339, 0 }, hoken[rec1].MASTER_TEN());
                HOKEN_ELSE_IF(HOKEN_NOT_EXIST(rec1) && hoken[rec].IS_NYUIN() && HokenDefined.GS.SBL_KETSUEKI_KASAN_AUTOINSERT == 1);
                /*入院分に血液化学検査初回加算(入院中)追加*/
                HokenDefined.HC04.MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, 5339, RET_HO_FLAG(), HokenDefined.R_NYUINBI, 71, 2601, "血液化学検査初回加算(入院中)", (int)GETTEN_CODE(71, 2601, 0, 20));
				HOKEN_END_IF();

				HOKEN_END_IF();
				HOKEN_ELSE_IF (nextkijyunTen >= 8);
				HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
				SET_NUM(ref NaraKokuTensu, 1);
				HOKEN_END_IF();
				rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen, StandTensu);
				HOKEN_IF(!(NaraKokuTensu == 0));
				KENSAKOUMOKUNUMSTR_HANI(rec1, 8, 9);
				HOKEN_END_IF ();
				HOKEN_ELSE_IF (nextkijyunTen >= 5);
				HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
				SET_NUM(ref NaraKokuTensu, 1);
				HOKEN_END_IF();
				rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen, StandTensu);
				HOKEN_IF(!(NaraKokuTensu == 0));
				KENSAKOUMOKUNUMSTR_HANI(rec1, 5, 7);
				HOKEN_END_IF ();
				HOKEN_ELSE ();
				HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
				SET_NUM(ref NaraKokuTensu, 1);
				HOKEN_END_IF();
				rec1 = MAKE_TOTAL_MARUME(((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN2), new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, beforkijyunTen, StandTensu);
				HOKEN_IF(!(NaraKokuTensu == 0));
				KENSAKOUMOKUNUMSTR_HANI(rec1, -1, -1);
				HOKEN_END_IF ();
				HOKEN_END_IF ();

			// A zero difference writes no total; instead rec is marked total_no_taishou when
			// HO_FLAG() is on.
			HOKEN_ELSE_IF(HOKEN_NOT_EXIST (lec_kou) && StandTensu == 0);
                if (HO_FLAG())
                {
                    hoken[rec].status.total_no_taishou = 1;
                }
			HOKEN_END_IF ();


			// When MI_SBL_IS_VALID rejects rec, the existing total (searched with
			// R_MUKOU_MUSHI_REC) has its item-count text re-stamped with the range for the
			// unfiltered count.
			HOKEN_IF(!HokenDefined.SBLF.MI_SBL_IS_VALID(PHALGO_STRUCT(), rec));
			{
				rec1 = SBL_SEARCH_1_BY_CODE_AND_LC (rec , HokenDefined.CM_KASAN , HokenDefined.TOTAL_KENSA1_BASE , -1 ,logic , KENSA_MARUME2(rec) ? 6 : 5 , 0 , 0 , 0 , 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
				HOKEN_IF(HOKEN_EXIST(rec1));
				HOKEN_IF(nextkijyunTen >= 10);
				KENSAKOUMOKUNUMSTR_IJYOU(rec1, 10);
				HOKEN_ELSE_IF(nextkijyunTen >= 8);
				KENSAKOUMOKUNUMSTR_HANI(rec1, 8, 9);
				HOKEN_ELSE_IF(nextkijyunTen >= 5);
				KENSAKOUMOKUNUMSTR_HANI(rec1, 5, 7);
				HOKEN_ELSE();
				KENSAKOUMOKUNUMSTR_HANI(rec1, -1, -1);
				HOKEN_END_IF ();
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

		    //
		    //再計算必要の場合
		    //
			HOKEN_IF(HOKEN_EXIST (recalcrec));
				HOKEN_IF(recalcrec != rec);
				if (HO_FLAG())
				{
					RedirectLogicHP(PHALGO_STRUCT(), recalcrec, (int)logic, (int)logic);
				}
				SET_NUM(ref recalcrec, -1);
				HOKEN_END_IF();
			HOKEN_ELSE();
				HOKEN_IF(HOKEN_EXIST (lec_kou));
				SET_NUM(ref recalcrec, lec_kou);
				HOKEN_END_IF();
			HOKEN_END_IF();

		HOKEN_END_IF();
		}
	}
}
