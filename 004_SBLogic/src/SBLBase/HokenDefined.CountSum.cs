//========================================================================================
//
//			社保判定処理
//          スーパークラス
//========================================================================================
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;

namespace SBLBase
{
	public abstract partial class HokenDefined
	{

        /// <summary>
        /// Marks the result of logic for record rec as evaluated at priority 1 and stores it back.
        /// It does nothing if rec is negative or the stored result is -1. The stored value keeps
        /// the current result's bits outside MASK_PRITY, then adds HO_HYOUKA and COV_PRITY(1). When
        /// HO_FLAG() is set, state replaces the kept bits, so state only takes effect under
        /// HO_FLAG().
        /// </summary>
        protected void SBL_JYOUTAI_KETUSTEI(int rec, uint logic, int state)
        {
            int phalgo_struct = PHALGO_STRUCT();

            // A negative rec returns before any result is read or written.
            if (rec < 0) return;

            int nResult = SBLF.MI_SBL_GET_RONRI_KEKKA(phalgo_struct, rec, logic);

            // & binds tighter than |, so this is (nResult & ~MASK_PRITY) | HO_HYOUKA |
            // COV_PRITY(1). Only the priority field is replaced, and every other bit of the
            // current result survives.
            int nSet = nResult & (~MASK_PRITY) | HO_HYOUKA | COV_PRITY(1);

            if (HO_FLAG())
            {
                nSet = state | HO_HYOUKA | COV_PRITY(1);
            }

            // A result of -1 from MI_SBL_GET_RONRI_KEKKA means nothing is written, and the nSet
            // computed from it is discarded.
            if (nResult != -1)
            {
                SBLF.MI_SBL_SET_VALIDATION(phalgo_struct, rec, logic, nSet);
            }
        }

        /// <summary>
        /// 確定条件の確認
        /// </summary>
        /// <param name="phalgo_struct"></param>
        /// <param name="rec"></param>
        /// <param name="mode"></param>
        /// <param name="logic_location"></param>
        /// <param name="logic"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="start_cvisit"></param>
        /// <param name="end_cvisit"></param>
        /// <param name="search_size"></param>
        /// <param name="HaniCount"></param>
        /// <param name="HaniLocation"></param>
        /// <param name="MatchedBuiCount"></param>
        /// <param name="MatchedBuiKoLocations"></param>
        /// <returns>対象レセであればtrue、それ以外はfalse</returns>
		protected bool SBL_COUNT_SUM_LC_Check_Condition
			(int phalgo_struct, int rec, int mode,
			 int logic_location, uint[] logic, int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 int start_cvisit, int end_cvisit, int search_size,
			 int HaniCount, Array HaniLocation,
			 int MatchedBuiCount, Array MatchedBuiKoLocations
			 )
		{
			// Decides whether candidate record logic_location counts toward rec's total. Each
			// check below can only reject, so the candidate passes only if it survives every
			// enabled one: the start and end bounds, the flags on newin_day and id_sum, validity,
			// the mode test on id_9, the bui match list and the R_SAME_* comparisons with rec. The
			// range itself arrives as HaniCount and HaniLocation. CHokenPtr is indexed by record
			// location to read each record's fields.
			CHokenPtr p_hoken_ptr = new CHokenPtr();
						

			// 2007.04.16 番号が指定されていたら...
			if (start_cvisit == 0)
			{
				// 日付による検索で(start, end の範囲)なら
				if (logic_location < (int)HaniLocation.GetValue(0))
					return false;
			}
			else
			{
				// 一致しないなら
				if ( p_hoken_ptr[logic_location].comeh_no < start_cvisit)
					return false;
			}

			// With end_cvisit 0, the upper bound is the last of the HaniCount range locations, and
			// an empty range (HaniCount 0) rejects everything. The lower bound above likewise uses
			// the first range location when start_cvisit is 0. A nonzero visit bound is compared
			// with comeh_no instead. Example: range locations {5, 9, 14}, HaniCount 3, no visit
			// bounds: candidate 7 passes both tests even though it is not listed, while 3 and 20
			// fail.
			if (end_cvisit == 0)
			{
				// 日付による検索で(start, end の範囲)なら
				if (HaniCount == 0 || logic_location > (int)HaniLocation.GetValue(HaniCount -1))
					return false;
			}
			else
			{
				// 一致しないなら
				if (p_hoken_ptr[logic_location].comeh_no > end_cvisit)
					return false;
			}

			// R_NYUIN_REC keeps only records with nonzero newin_day and R_GAIRAI_REC keeps only
			// those with zero newin_day, so setting both rejects every candidate.
			if ((option & R_NYUIN_REC) != 0)
			{
				if (p_hoken_ptr[logic_location].newin_day == 0)
					return false;
			}
			if ((option & R_GAIRAI_REC) != 0)
			{
				if (p_hoken_ptr[logic_location].newin_day != 0)
					return false;
			}
			// R_WITHOUT_ID_SUM_0 drops records whose id_sum is 0.
			if ((option & R_WITHOUT_ID_SUM_0) != 0)
			{
				if (p_hoken_ptr[logic_location].id_sum == 0)
					return false;
			}
			// Without R_MUKOU_MUSHI_REC, any record that MI_SBL_IS_VALID reports as invalid is
			// dropped. Setting the flag keeps such records.
			if ((option & R_MUKOU_MUSHI_REC) == 0)
			{
				// 無効（除外）レセを対象としない
				if (!SBLF.MI_SBL_IS_VALID(phalgo_struct, logic_location))
					return false;
			}

			// 2007.06.19 拡張
			byte id_9 = p_hoken_ptr[logic_location].id_9;
			// The three nested tests reject only when all of them hold. A record is therefore kept
			// if any one of these is true: mode & 2 is set and id_9 is nonzero and not CM_KASAN;
			// mode & 1 is set and id_9 is 0; the C_S_KUSURI_OVERNAI bit is set and id_9 lies in
			// KUSURI_MIN..KUSURI_MAX or in KENSA_ZAI..ZAITAKU_ZAI. With mode 0, every record is
			// rejected.
			if (((mode & 2) == 0)
				|| (id_9 == 0)
				|| (id_9 == CM_KASAN))
			{
				if (((mode & 1) == 0)
					|| (id_9 != 0))
				{
					if (((mode & C_S_KUSURI_OVERNAI) == 0)
						|| ((id_9 < KUSURI_MIN || id_9 > KUSURI_MAX)
							&& (id_9 < KENSA_ZAI || id_9 > ZAITAKU_ZAI)))
					{
						return false;
					}
				}
			}
			// R_SAME_BUI keeps the candidate only if it appears among the first MatchedBuiCount
			// entries of MatchedBuiKoLocations. A count of 0 rejects every candidate.
			if ((option & R_SAME_BUI) != 0)
			{
				// 部位情報の一致
				bool bBuiHit = false;
				for (int j = 0; (bBuiHit == false) && (j < MatchedBuiCount); j++)
				{
					if (logic_location == (int)MatchedBuiKoLocations.GetValue(j))
					{
						bBuiHit = true;
						break;
					}
				}
				if (bBuiHit == false)
					return false;
			}

			// R_SAME_HOKEN compares id_ko when Hoken7Mode is set and id_hogai otherwise.
			if ((option & R_SAME_HOKEN) != 0)
			{
                if (Hoken7Mode)
                {
                    if (p_hoken_ptr[rec].id_ko != p_hoken_ptr[logic_location].id_ko)
                    {
                        return false;
                    }
                }
                else
                {
                    // だいたいここの処理
                    if (p_hoken_ptr[rec].id_hogai != p_hoken_ptr[logic_location].id_hogai)
                    {
                        return false;
                    }
                }
			}
 			// R_SAME_HOKEN2 compares id_ko regardless of Hoken7Mode.
 			if ((option & R_SAME_HOKEN2) != 0)
			{
                if (p_hoken_ptr[rec].id_ko != p_hoken_ptr[logic_location].id_ko)
				{
					return false;
				}
			}
			// R_SAME_HOKEN3 accepts if the two id_ko values match. It also accepts if either
			// record's id_hohdl[1] or id_hohdl[2] is nonzero and equals the other record's id_ko.
			// id_hohdl[0] is not consulted, and a zero slot never matches.
			if ((option & R_SAME_HOKEN3) != 0)
			{      // ２つのどちらかの主保険又は併用保険で一致
				bool hanteiFlg = false; // 組み合わせが成立しているか
				if (p_hoken_ptr[rec].id_ko == p_hoken_ptr[logic_location].id_ko)
				{
					hanteiFlg = true;
				}
				if ((p_hoken_ptr[rec].id_hohdl[1] != 0)
					&& (p_hoken_ptr[rec].id_hohdl[1] == p_hoken_ptr[logic_location].id_ko)
					)
				{
					hanteiFlg = true;
				}
				if ((p_hoken_ptr[rec].id_hohdl[2] != 0)
					&& (p_hoken_ptr[rec].id_hohdl[2] == p_hoken_ptr[logic_location].id_ko)
					)
				{
					hanteiFlg = true;
				}
				if ((p_hoken_ptr[logic_location].id_hohdl[1] != 0)
					&& (p_hoken_ptr[logic_location].id_hohdl[1] == p_hoken_ptr[rec].id_ko)
					)
				{
					hanteiFlg = true;
				}
				if ((p_hoken_ptr[logic_location].id_hohdl[2] != 0)
					&& (p_hoken_ptr[logic_location].id_hohdl[2] == p_hoken_ptr[rec].id_ko)
					)
				{
					hanteiFlg = true;
				}
				if (hanteiFlg == false)
				{
					return false;
				}
			}
			// This flag and the two after it require rec and the candidate to share doctor,
			// byouin_no and shinryouka respectively.
			if ((option & R_SAME_DOCTOR) != 0)
			{
				if (p_hoken_ptr[rec].doctor != p_hoken_ptr[logic_location].doctor)
					return false;
			}
			if ((option & R_SAME_BYOUIN) != 0)
			{
				if (p_hoken_ptr[rec].byouin_no != p_hoken_ptr[logic_location].byouin_no)
					return false;
			}
			if ((option & R_SAME_SHINRYOUKA) != 0)
			{
				if (p_hoken_ptr[rec].shinryouka != p_hoken_ptr[logic_location].shinryouka)
					return false;
			}
			// Reached only when no enabled check rejected the candidate.
			return true;

		}
		//---------------------------------------------------------
		// 指数表記で有効数字6桁に丸める
		public double CovDouble4(double fnum)
		{
            // The e5 format writes one digit before the point and five after, which is six
            // significant digits. Parsing that text back gives the rounded value. Example:
            // 123.4567 formats as 1.23457e+002 and parses to 123.457; 0.1234567 becomes 0.123457.
            // Both Format and TryParse use the current culture, so the decimal separator written
            // is the one read back.
            string y = string.Format("{0:e5}", fnum);
            double z;

            if (double.TryParse(y, out z))
            {
                return z;
            }
            else
            {
                // If the formatted text cannot be parsed back, the input is returned unrounded.
                return fnum;
            }
		}
        /// <summary>
        /// 総点数を数える
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="start_cvisit"></param>
        /// <param name="end_cvisit"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="comehno_count"></param>
        /// <param name="days_count"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_DOUBLE_Core
			(int rec, uint [] logic, int mode, int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 int start_cvisit, int end_cvisit,
			 out int count,   out double sum,
			 out int comehno_count, out int days_count)
		{
			// Counts the records that pass SBL_COUNT_SUM_LC_Check_Condition and sums their id_14
			// in double. Three searches feed the loop. The period-range search supplies the
			// bounds. A second search with fixed arguments supplies the candidates that are
			// iterated. For R_SAME_BUI, a third search supplies the bui match list. The return
			// value equals count.
			double tmp_sum = 0;
			int  phalgo_struct = PHALGO_STRUCT();
			// H1604_TEN sizes every search buffer here, and the same value is passed on as
			// search_size.
			int search_size = H1604_TEN;
			
			
			// The outs are zeroed first so that an early return reports zero for all four.
			count = 0;
			sum   = 0;
			comehno_count = 0;
			days_count    = 0;

			// These lists hold the comeh_no values and day keys already counted. Contains is a
			// linear scan over them.
			ArrayList comeh_hash = new ArrayList();
			ArrayList date_hash  = new ArrayList();
			

			CHokenPtr p_hoken_ptr = new CHokenPtr();

			Array location_ary = Array.CreateInstance(typeof(int), search_size);			
				
			// Range search over the caller's period with no option bits. Its count and locations
			// become HaniCount and HaniLocation in the condition check.
			int hanweigyou_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
									   start, start_edge, end, end_edge,
									   0, 0, 0, 0, 0,
									   ref location_ary);
			// With no range hits and no visit bounds, nothing can pass, so the method returns
			// early. If only start_cvisit is given, the loop still runs. With an empty range, the
			// end check then rejects every candidate because end_cvisit is 0.
			if (hanweigyou_count == 0 && start_cvisit == 0 && end_cvisit == 0)
			{
				return 0;
			}

			// 部位情報あり?
			Array buizu_yes_ary = Array.CreateInstance(typeof(int), search_size);			
			// The candidate list comes from a search with period_unit 0, the fixed arguments shown
			// and no option bits, independent of the caller's period. The period limit is applied
			// afterwards through the range locations.
			int buizu_yes_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, 0,
									   0, 16, 0, C_S_KUSURI_OVERNAI, 0, 0, 0, 0, 0,
									   ref buizu_yes_ary);
			int matched_bui_count = 0;

			Array matched_bui_locations = Array.CreateInstance(typeof(int), search_size);

			// The bui list is built only when R_SAME_BUI is requested, and that search adds
			// R_MUKOU_MUSHI_REC and R_SAME_BUI to the caller's option. Otherwise the count stays
			// 0, which is harmless because the condition check reads the list only under
			// R_SAME_BUI.
			if ((option & R_SAME_BUI) != 0)
			{
				// 部位情報の対象になる検索
					matched_bui_count =
						SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
											   start, start_edge, end, end_edge,
											   (option | R_MUKOU_MUSHI_REC | R_SAME_BUI),
											   0, 0, 0, 0, ref matched_bui_locations);
			}
	
			for (int i = 0; i < buizu_yes_count; i++)
			{
				int logic_location = (int)buizu_yes_ary.GetValue(i);
				// The same range list, bui list and option go into every check; only
				// logic_location changes between iterations.
				if (SBL_COUNT_SUM_LC_Check_Condition
					(phalgo_struct, rec, mode, logic_location,
					 logic, period_unit, start, start_edge, end, end_edge,
					 option, start_cvisit, end_cvisit, search_size,
					 hanweigyou_count, location_ary,
					 matched_bui_count, matched_bui_locations
					 )
					)
				{
					count++;

					// A GS.SBL_ROUND_TENCONVERSION value of 1 rounds each id_14 to six significant
					// digits through CovDouble4. Any other value uses HC07.MI_CovDouble2. Rounding
					// is applied per record, before adding.
					if (GS.SBL_ROUND_TENCONVERSION == 1)
					{
						tmp_sum += CovDouble4(p_hoken_ptr[logic_location].id_14);
					}
					else
					{
                        tmp_sum += HC07.MI_CovDouble2((double)(p_hoken_ptr[logic_location].id_14));
					}

					// comehno_count is the number of distinct comeh_no values among the counted
					// records.
					if (!comeh_hash.Contains(p_hoken_ptr[logic_location].comeh_no))
					{
						comeh_hash.Add(p_hoken_ptr[logic_location].comeh_no);
						comehno_count++;
					}

					// The day key clears the low three bits of comeh_no, so values differing only
					// in those bits count once. Example: 0x20, 0x23 and 0x27 share key 0x20 and
					// add one day; 0x28 adds a second day.
					if (!date_hash.Contains((p_hoken_ptr[logic_location].comeh_no & 0xfffffff8)))
					{    // 日件数取得
						date_hash.Add((p_hoken_ptr[logic_location].comeh_no & 0xfffffff8));
						days_count++;		
					}

				}

            }
				

			// 配列廃棄
			location_ary		 = null;
			buizu_yes_ary		 = null;
			matched_bui_locations = null;

			// sum is assigned only here, so an early return leaves it at 0.
			sum = tmp_sum;
			return count;
		}
		//---------------------------------------------------------


        /// <summary>
        /// 小数桁数を考慮して総点を数える
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="start_cvisit"></param>
        /// <param name="end_cvisit"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="comehno_count"></param>
        /// <param name="days_count"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_DECIMAL_Core
			(int rec, uint [] logic, int mode, int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 int start_cvisit, int end_cvisit,
			 out int count, out decimal sum,
			 out int comehno_count, out int days_count)
		{
			// Same flow as SBL_COUNT_SUM_LC_DOUBLE_Core, but the sum is kept in decimal. Every
			// id_14 goes through CovDecimal, with no GS.SBL_ROUND_TENCONVERSION switch.
			decimal tmp_sum		 = 0;
			int	 phalgo_struct = PHALGO_STRUCT(); 
			int search_size	   = H1604_TEN;
			
			
			count = 0;
			sum   = 0;
			comehno_count = 0;
			days_count    = 0;

			ArrayList comeh_hash = new ArrayList();
			ArrayList date_hash  = new ArrayList();
			

			CHokenPtr p_hoken_ptr = new CHokenPtr();

			Array location_ary = Array.CreateInstance(typeof(int), search_size);			
				
			int hanweigyou_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
									   start, start_edge, end, end_edge,
									   0, 0, 0, 0, 0,
									   ref location_ary);
			// Early exit when the range search finds nothing and no visit bounds are given. This
			// leaves count, sum and both visit counts at 0.
			if (hanweigyou_count == 0 && start_cvisit == 0 && end_cvisit == 0)
			{
				return 0;
			}

			// 部位情報あり?
			Array buizu_yes_ary = Array.CreateInstance(typeof(int), search_size);			
			// Candidates come from the period-independent search; the caller's period is enforced
			// later through location_ary.
			int buizu_yes_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, 0,
									   0, 16, 0, C_S_KUSURI_OVERNAI, 0, 0, 0, 0, 0,
									   ref buizu_yes_ary);
			Array matched_bui_ko_ary   = null;
			int   matched_bui_ko_count = 0;

			matched_bui_ko_ary = Array.CreateInstance(typeof(int), search_size);

			// The bui list is filled only for R_SAME_BUI, using the caller's option plus
			// R_MUKOU_MUSHI_REC and R_SAME_BUI.
			if ((option & R_SAME_BUI) != 0)
			{
				// 部位情報の対象になる検索
					matched_bui_ko_count =
						SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
											   start, start_edge, end, end_edge,
											   (option | R_MUKOU_MUSHI_REC | R_SAME_BUI),
											   0, 0, 0, 0, ref matched_bui_ko_ary);
			}
	
			for (int i = 0; i < buizu_yes_count; i++)
			{
				int logic_location = (int)buizu_yes_ary.GetValue(i);
				if (SBL_COUNT_SUM_LC_Check_Condition
					(phalgo_struct, rec, mode,
					 logic_location, logic, period_unit,
					 start, start_edge, end, end_edge, option,
					 start_cvisit, end_cvisit, search_size,
					 hanweigyou_count, location_ary,
					 matched_bui_ko_count, matched_bui_ko_ary
					 )
					)
				{
					count++;

					// 少数第三位で四捨五入すると（第4位で切り捨て）問題があるので統一
					tmp_sum += CovDecimal(p_hoken_ptr[logic_location].id_14);

					// Distinct comeh_no values and distinct day keys (low three bits cleared) are
					// tallied exactly as in the double version.
					if (!comeh_hash.Contains(p_hoken_ptr[logic_location].comeh_no))
					{
						comeh_hash.Add(p_hoken_ptr[logic_location].comeh_no);
						comehno_count++;
					}
					
					if (!date_hash.Contains(p_hoken_ptr[logic_location].comeh_no & 0xfffffff8))
					{    // 日件数取得
						date_hash.Add(p_hoken_ptr[logic_location].comeh_no & 0xfffffff8);
						days_count++;		
					}
				}
			}
			
			// 配列廃棄
			location_ary		 = null;
			buizu_yes_ary		 = null;
			matched_bui_ko_ary = null;

			sum = tmp_sum;
			return count;
		}
		//---------------------------------------------------------

        /// <summary>
        /// 点数を文字列で取得する
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algo_ret_ho_flag"></param>
        /// <param name="ucID3"></param>
        /// <param name="uiNCode"></param>
        /// <param name="ucSeq"></param>
        /// <param name="fDefaultTen"></param>
        /// <returns></returns>
		private string GETTEN_CODE_STR(int AlgoHandle, int AlgoRec, int Algo_ret_ho_flag, byte ucID3,
			uint uiNCode, byte ucSeq, decimal fDefaultTen) 
		{
			// Passes the arguments straight to HC02.MI_GETTEN_CODE_TEXT. The decimal default is
			// narrowed to float, so any digits beyond float precision are lost before the call.
			return HC02.MI_GETTEN_CODE_TEXT(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3,
				uiNCode, ucSeq, (float)fDefaultTen);
		}

		/// <summary>
		/// Gets a code's point value as a decimal. It first tries the text form, parsed with
		/// decimal.Parse in the current culture. If that fails, it falls back to the float form
		/// from HC02.MI_GETTEN_CODE run through CovDecimal. bNoSBDecimal is instance state: after
		/// the first failure of the text route, every later call on this instance goes straight to
		/// the float route.
		/// </summary>
		private decimal GETTEN_CODE_DECIMAL(int AlgoHandle, int AlgoRec, int Algo_ret_ho_flag, byte ucID3,
			uint uiNCode, byte ucSeq, decimal fDefaultTen) 
		{
			if (this.bNoSBDecimal)
			{
				return CovDecimal(HC02.MI_GETTEN_CODE(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3,
					uiNCode, ucSeq, (float)fDefaultTen));
			}

			try
			{
				string str = this.GETTEN_CODE_STR(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3,
					uiNCode, ucSeq, fDefaultTen);
				return decimal.Parse(str);
			}
			catch
			{
				// Any exception, whether from the text call or from parsing, sets the flag before
				// the fallback value is returned.
				this.bNoSBDecimal = true;
				return CovDecimal(HC02.MI_GETTEN_CODE(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3,
					uiNCode, ucSeq, (float)fDefaultTen));
			}
		}

        /// <summary>
        /// 小数桁数を考慮する新方式
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="start_cvisit"></param>
        /// <param name="end_cvisit"></param>
        /// <param name="oya_id3"></param>
        /// <param name="oya_ncode"></param>
        /// <param name="reigai_logic"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="comehno_count"></param>
        /// <param name="days_count"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_DECIMAL2_Core
			(int rec, uint [] logic, int mode, int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 int start_cvisit, int end_cvisit,
			 int [] oya_id3, int[] oya_ncode, uint [] reigai_logic,
			 out int count, out decimal sum,
			 out int comehno_count, out int days_count)
		{
			// Extends the decimal count with two optional filters and a per-record point
			// recalculation. oya_id3/oya_ncode and reigai_logic may each be null, which turns the
			// matching filter off. A candidate skipped by either filter is not counted, not
			// summed, and not added to the visit or day counts.
			decimal tmp_sum		 = 0;
			int	 phalgo_struct = PHALGO_STRUCT(); 
			int search_size	   = H1604_TEN;
			
			
			count = 0;
			sum   = 0;
			comehno_count = 0;
			days_count    = 0;

			ArrayList comeh_hash = new ArrayList();
			ArrayList date_hash  = new ArrayList();
			
			CHokenPtr p_hoken_ptr = new CHokenPtr();

			Array location_ary = Array.CreateInstance(typeof(int), search_size);			
				
			int hanweigyou_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
									   start, start_edge, end, end_edge,
									   0, 0, 0, 0, 0,
									   ref location_ary);
			if (hanweigyou_count == 0 && start_cvisit == 0 && end_cvisit == 0)
			{
				return 0;
			}

			// 部位情報あり?
			Array buizu_yes_ary = Array.CreateInstance(typeof(int), search_size);			
			int buizu_yes_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, 0,
									   0, 16, 0, C_S_KUSURI_OVERNAI, 0, 0, 0, 0, 0,
									   ref buizu_yes_ary);
			
			Array matched_bui_ko_ary   = null;
			int   matched_bui_ko_count = 0;

			matched_bui_ko_ary = Array.CreateInstance(typeof(int), search_size);

			if ((option & R_SAME_BUI) != 0)
			{
				// 部位情報の対象になる検索
					matched_bui_ko_count =
						SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
											   start, start_edge, end, end_edge,
											   (option | R_MUKOU_MUSHI_REC | R_SAME_BUI),
											   0, 0, 0, 0, ref matched_bui_ko_ary);
			}
	
			for (int i = 0; i < buizu_yes_count; i++)
			{
				int logic_location = (int)buizu_yes_ary.GetValue(i);
				// 第一関連コードが属する親レセを対象とする
				if (oya_id3 != null)
				{
					// oya_id3 is scanned up to its length or its first 0 entry, and oya_ncode is
					// read at the same index, so it must be at least as long as that scanned
					// prefix. The candidate is kept when one pair equals its GET_OYA_ID3() and
					// GET_OYA_NCODE().
					bool daiichi_kanren_hit = false;
                    p_hoken_ptr[rec].OYA_ID3();
                    p_hoken_ptr[rec].OYA_NCODE();
					for (int j = 0;
						j < oya_id3.Length && oya_id3[j] != 0;
						j++)
					{
						if (oya_id3[j] == p_hoken_ptr[logic_location].GET_OYA_ID3()
							&& oya_ncode[j] == p_hoken_ptr[logic_location].GET_OYA_NCODE())
						{
							daiichi_kanren_hit = true;
							break;
						}
					}
					// A candidate with no matching pair is skipped before the condition check.
					if (!daiichi_kanren_hit)
					{
						continue;
					}
				}

				// 例外傷病名があれば、点数計算しない
				if (reigai_logic != null)
				{
					// reigai_logic is scanned up to its first 0 entry. If SBL_SEARCH_1_BY_LC finds
					// any entry on the candidate itself (a result other than -1), the candidate is
					// skipped entirely.
					bool reigai_logic_hit = false;
					for (int j = 0;
						j < reigai_logic.Length && (reigai_logic[j] != 0);
						j++)
					{
						if (SBL_SEARCH_1_BY_LC(logic_location, reigai_logic[j], 8, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
						{
							reigai_logic_hit = true;
							break;
						}
					}
					if (reigai_logic_hit)
					{
						continue;
					}
				}

				if (SBL_COUNT_SUM_LC_Check_Condition
					(phalgo_struct, rec, mode,
					 logic_location, logic, period_unit,
					 start, start_edge, end, end_edge, option,
					 start_cvisit, end_cvisit, search_size,
					 hanweigyou_count, location_ary,
					 matched_bui_ko_count, matched_bui_ko_ary
					 )
					)
				{
					// count is incremented before the point lookup, so a record whose lookup falls
					// back is still counted. The plain CovDouble3(id_14) path is taken when the
					// candidate carries any code in the 0-terminated list, when status.sample_yaku
					// is nonzero, or when id_14 is 0. Otherwise the point is recomputed in the
					// else branch.
					count++;
					// 小数桁数を取得する為点数ポイントで再計算をする
                    if ((SBL_SEARCH_1_BY_LC_ARRAY(logic_location, new uint[] { 19102, 19114, 19115, 19116, 19117, 19118, 19119, 19120, 19121, 19122, 19123, 19124, 19125, 19126, 0 }
                    , 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1) ||
						(p_hoken_ptr[logic_location].status.sample_yaku != 0) ||
						(p_hoken_ptr[logic_location].id_14 == 0) )
						tmp_sum += (decimal)(double)CovDouble3(p_hoken_ptr[logic_location].id_14);
					else
					{
						decimal fTenEx;
						decimal fPoint;
						// The lookup key is the candidate's SHOCHI_ID3, SHOCHI_NCODE and
						// SHOCHI_SEQ.
						byte ucID3 = p_hoken_ptr[logic_location].SHOCHI_ID3();
						uint uiNCode = (uint)p_hoken_ptr[logic_location].SHOCHI_NCODE();
						byte ucSeq = p_hoken_ptr[logic_location].SHOCHI_SEQ();
						// The lookup default is id_14 / id_11 * 10, or 0 when id_11 is 0 so that
						// no division by zero occurs. The arithmetic is done in the fields' own
						// types and only the result is converted to decimal.
						fPoint = (p_hoken_ptr[logic_location].id_11 == 0) ? 0 : (decimal)(p_hoken_ptr[logic_location].id_14 / p_hoken_ptr[logic_location].id_11 * 10);
                        // 2008.09.17 tenex も普通に計算
                        fTenEx = GETTEN_CODE_DECIMAL(phalgo_struct, logic_location, this.RET_HO_FLAG(), ucID3, uiNCode, ucSeq,
								fPoint);

						// A negative lookup result falls back to CovDouble3(id_14). Otherwise the
						// looked-up value is divided by H1604_TEN and multiplied by
						// CovDecimal(id_11). Example: a lookup of 3 × H1604_TEN with
						// CovDecimal(id_11) equal to 2 adds 6.
						if (fTenEx < 0)
							tmp_sum += (decimal)(double)CovDouble3(p_hoken_ptr[logic_location].id_14); // エラーの場合、小数点3位以下を丸める
						else
							// 2006.10.11 小数桁数に応じて実際の総点と調整
							tmp_sum += ((fTenEx / (decimal)H1604_TEN) * CovDecimal(p_hoken_ptr[logic_location].id_11));
					}

					// Distinct visit and day tallies as in the other cores; filtered-out
					// candidates never reach here.
					if (! comeh_hash.Contains(p_hoken_ptr[logic_location].comeh_no))
					{
						comeh_hash.Add(p_hoken_ptr[logic_location].comeh_no);
						comehno_count++;
					}
					
					if (! date_hash.Contains(p_hoken_ptr[logic_location].comeh_no & 0xfffffff8))
					{    // 日件数取得
						date_hash.Add(p_hoken_ptr[logic_location].comeh_no & 0xfffffff8);
						days_count++;		
					}

                }
				
			}
			
			// 配列廃棄
			location_ary		 = null;
			buizu_yes_ary		 = null;
			matched_bui_ko_ary = null;

			// The early return above leaves sum at 0.
			sum = tmp_sum;
			return count;
		}
		//---------------------------------------------------------


        /// <summary>
        /// 小数桁数を考慮しない方式
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="start_cvisit"></param>
        /// <param name="end_cvisit"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="comehno_count"></param>
        /// <param name="days_count"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_Core
			(int rec, uint[] logic, int mode, int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 int start_cvisit, int end_cvisit,
			 out int count, out float sum,
			 out int comehno_count, out int days_count)
		{
			// SailBoatLibのバグ回避。処理速度特価のため実際の計算はdoubleで実行する
			double tmp_sum = 0;

			// Float-result variant. Each id_14 is rounded with HC07.MI_CovDouble2 and summed in
			// double, and the total is narrowed to float only once at the end.
			int phalgo_struct = PHALGO_STRUCT();
			int search_size = H1604_TEN;

			count = 0;
			sum = 0;
			comehno_count = 0;
			days_count = 0;

			ArrayList comeh_hash = new ArrayList();
			ArrayList date_hash = new ArrayList();


			CHokenPtr p_hoken_ptr = new CHokenPtr();

			Array location_ary = Array.CreateInstance(typeof(int), search_size);

			int hanweigyou_count =
			SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
			start, start_edge, end, end_edge,
			0, 0, 0, 0, 0,
			ref location_ary);
			// Early exit when neither the range nor a visit bound can admit any record.
			if (hanweigyou_count == 0 && start_cvisit == 0 && end_cvisit == 0)
			{
				return 0;
			}

			// 部位情報あり?
			Array buizu_yes_ary = Array.CreateInstance(typeof(int), search_size);
			// Candidates come from the period-independent search; the period is enforced through
			// location_ary in the condition check.
			int buizu_yes_count =
			SBL_SEARCH_BY_LC_ARRAY(rec, logic, 0,
			0, 16, 0, C_S_KUSURI_OVERNAI, 0, 0, 0, 0, 0,
			ref buizu_yes_ary);
		
			Array matched_bui_ko_ary = null;
			int matched_bui_ko_count = 0;

			matched_bui_ko_ary = Array.CreateInstance(typeof(int), search_size);

			// The bui list is searched only for R_SAME_BUI.
			if ((option & R_SAME_BUI) != 0)
			{
				// 部位情報の対象になる検索
				matched_bui_ko_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
				start, start_edge, end, end_edge,
				(option | R_MUKOU_MUSHI_REC | R_SAME_BUI),
				0, 0, 0, 0, ref matched_bui_ko_ary);
			}

			for (int i = 0; i < buizu_yes_count; i++)
			{
				int logic_location = (int)buizu_yes_ary.GetValue(i);
				if (SBL_COUNT_SUM_LC_Check_Condition
				(phalgo_struct, rec, mode,
				logic_location, logic, period_unit,
				start, start_edge, end, end_edge, option,
				start_cvisit, end_cvisit, search_size,
				hanweigyou_count, location_ary,
				matched_bui_ko_count, matched_bui_ko_ary
				)
				)
				{
					count++;

					// Unlike SBL_COUNT_SUM_LC_DOUBLE_Core, this always uses MI_CovDouble2,
					// whatever GS.SBL_ROUND_TENCONVERSION is.
					tmp_sum += HC07.MI_CovDouble2((double)(p_hoken_ptr[logic_location].id_14));

					if (!comeh_hash.Contains(p_hoken_ptr[logic_location].comeh_no))
					{
						comeh_hash.Add(p_hoken_ptr[logic_location].comeh_no);
						comehno_count++;
					}

					if (!date_hash.Contains((p_hoken_ptr[logic_location].comeh_no & 0xfffffff8)))
					{    // 日件数取得
						date_hash.Add((p_hoken_ptr[logic_location].comeh_no & 0xfffffff8));
						days_count++;
					}
				}

			}

			// 配列廃棄
			location_ary		 = null;
			buizu_yes_ary		 = null;
			matched_bui_ko_ary = null;

			// The single float conversion; a total beyond float precision loses its low digits
			// here.
			sum = (float)tmp_sum;
			return count;
		}

        /// <summary>
        /// SBL_COUNT_SUM_LC_Coreの無効レセも対象とする版
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="start_cvisit"></param>
        /// <param name="end_cvisit"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="comehno_count"></param>
        /// <param name="days_count"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_Core2( int rec, uint [] logic, int mode,  int period_unit,
			  int start, int start_edge, int end, int end_edge, int option,
			  int start_cvisit, int end_cvisit,
			  out  int count, out float sum,
			  out int comehno_count, out int days_count )
		{
			// SailBoatLibのバグ回避。処理速度特価のため実際の計算はdoubleで実行する
			double tmp_sum = 0;

			// Same as SBL_COUNT_SUM_LC_Core, except that the range search and the candidate search
			// both receive R_MUKOU_MUSHI_REC. The condition check still uses the caller's option.
			// Unless the caller also sets R_MUKOU_MUSHI_REC, records failing MI_SBL_IS_VALID are
			// still rejected there.
			int phalgo_struct = PHALGO_STRUCT();
			int search_size = H1604_TEN;

			count = 0;
			sum = 0;
			comehno_count = 0;
			days_count = 0;

			ArrayList comeh_hash = new ArrayList();
			ArrayList date_hash = new ArrayList();


			CHokenPtr p_hoken_ptr = new CHokenPtr();

			Array location_ary = Array.CreateInstance(typeof(int), search_size);

			// R_MUKOU_MUSHI_REC takes the option position that SBL_COUNT_SUM_LC_Core fills with 0.
			int hanweigyou_count =
			SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
			start, start_edge, end, end_edge,
			R_MUKOU_MUSHI_REC, 0, 0, 0, 0,
			ref location_ary);
			if (hanweigyou_count == 0 && start_cvisit == 0 && end_cvisit == 0)
			{
				return 0;
			}

			// 部位情報あり?
			Array buizu_yes_ary = Array.CreateInstance(typeof(int), search_size);
			// The candidate search gets the same flag in the same position.
			int buizu_yes_count =
			SBL_SEARCH_BY_LC_ARRAY(rec, logic, 0,
			0, 16, 0, C_S_KUSURI_OVERNAI, R_MUKOU_MUSHI_REC, 0, 0, 0, 0,
			ref buizu_yes_ary);
		
			Array matched_bui_ko_ary = null;
			int matched_bui_ko_count = 0;

			matched_bui_ko_ary = Array.CreateInstance(typeof(int), search_size);

			if ((option & R_SAME_BUI) != 0)
			{
				// 部位情報の対象になる検索
				matched_bui_ko_count =
				SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit,
				start, start_edge, end, end_edge,
				(option | R_MUKOU_MUSHI_REC | R_SAME_BUI),
				0, 0, 0, 0, ref matched_bui_ko_ary);
			}

			for (int i = 0; i < buizu_yes_count; i++)
			{
				int logic_location = (int)buizu_yes_ary.GetValue(i);
				if (SBL_COUNT_SUM_LC_Check_Condition
				(phalgo_struct, rec, mode,
				logic_location, logic, period_unit,
				start, start_edge, end, end_edge, option,
				start_cvisit, end_cvisit, search_size,
				hanweigyou_count, location_ary,
				matched_bui_ko_count, matched_bui_ko_ary
				)
				)
				{
					count++;

					// Per-record MI_CovDouble2 rounding, accumulated in double as in
					// SBL_COUNT_SUM_LC_Core.
					tmp_sum += HC07.MI_CovDouble2((double)(p_hoken_ptr[logic_location].id_14));

					if (!comeh_hash.Contains(p_hoken_ptr[logic_location].comeh_no))
					{
						comeh_hash.Add(p_hoken_ptr[logic_location].comeh_no);
						comehno_count++;
					}

					if (!date_hash.Contains((p_hoken_ptr[logic_location].comeh_no & 0xfffffff8)))
					{    // 日件数取得
						date_hash.Add((p_hoken_ptr[logic_location].comeh_no & 0xfffffff8));
						days_count++;
					}
				}

			}

			// 配列廃棄
			location_ary		 = null;
			buizu_yes_ary		 = null;
			matched_bui_ko_ary = null;

			// The total is narrowed to float only here.
			sum = (float)tmp_sum;
			return count;
		}
		
        /// <summary>
        /// 総数、総点を数える
        /// </summary>
        /// <param name="rec">レセ番号</param>
        /// <param name="logic">ロジック配列</param>
        /// <param name="mode">モード　s_or, s_and</param>
        /// <param name="period_unit">範囲の単位</param>
        /// <param name="start">範囲の始まり</param>
        /// <param name="start_edge">a(after), e(end)</param>
        /// <param name="end">範囲の終わり</param>
        /// <param name="end_edge">a(after), e(end)</param>
        /// <param name="option">加算のカウント, 部位情報の一致, 対象の包括</param>
        /// <param name="count">件数</param>
        /// <param name="sum">総点</param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC
			(int rec, uint [] logic, int mode,  int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 out int count, out float sum)
		{
			// Without HO_FLAG(), the method returns 0 with count and sum at 0. Otherwise it runs
			// SBL_COUNT_SUM_LC_Core with both visit bounds 0, so only the period range limits
			// records. The visit and day counts both go into one discarded variable.
			count = 0;
			sum   = 0;
            if (HO_FLAG())
            {
                int comeh = 0;

                SBL_COUNT_SUM_LC_Core
                    (rec, logic, mode, period_unit, start, start_edge, end, end_edge, option, 0, 0,
                     out count, out sum, out comeh, out comeh);
            }
            return count;
        }

		protected int SBL_COUNT_SUM_LC2( int rec, uint []logic, int mode,  int period_unit,
			  int start, int start_edge, int end, int end_edge, int option,
			  out  int count, out float sum )
		{

			// Same as SBL_COUNT_SUM_LC, but routed through SBL_COUNT_SUM_LC_Core2, whose searches
			// pass R_MUKOU_MUSHI_REC.
			count = 0;
			sum = 0;
			if(HO_FLAG())
			{
				int comeh;
			
				{
					SBL_COUNT_SUM_LC_Core2(rec, logic, mode, period_unit,
					start, start_edge, end, end_edge, option, 0, 0,
					out count, out sum, out comeh, out  comeh);
				}	
			}
			return(count);
		}
		//---------------------------------------------------------
		protected int SBL_COUNT_SUM_LC_DOUBLE( int rec, uint [] logic, int mode,  int period_unit,
			  int start, int start_edge, int end, int end_edge, int option,
			  out  int count, out double sum )
		{

			// Double-sum wrapper over SBL_COUNT_SUM_LC_DOUBLE_Core. Per-record rounding there
			// follows GS.SBL_ROUND_TENCONVERSION. Everything stays 0 without HO_FLAG().
			count = 0;
			sum = 0;
			if(HO_FLAG())
			{
				int comeh;
			
				{
					SBL_COUNT_SUM_LC_DOUBLE_Core(rec, logic, mode, period_unit,
					start, start_edge, end, end_edge, option, 0, 0,
					out count, out sum, out comeh, out  comeh);
				}	
			}
			return (count);
		}
        /// <summary>
        /// 総点を整数に丸める（0より大きく1未満の場合は1）
        /// </summary>
        /// <param name="SUM">総点</param>
        /// <returns></returns>
        public decimal TOUCH_TOUYAKU_RYOU_DECIMAL(decimal SUM)
        {
            decimal workSum;

            // Values strictly between 0 and 1 become 1, so a small positive total never rounds
            // down to 0.
            if (0 < SUM && SUM < 1)
            {
                workSum = 1;
            }
            else
            {
                // Adding 0.49999999 (49999999 at scale 8) and truncating toward zero with the int
                // cast rounds up only when the fraction reaches 0.50000001. Examples: 2.5 gives 2,
                // 2.50000001 gives 3, 0 gives 0, and -1.2 gives 0. A value outside the int range
                // makes the cast throw OverflowException.
                workSum = (int)(SUM + new decimal(49999999, 0, 0, false, 8));
            }

            return workSum;
        }
		// 案件873対応
		// 総数、総点を数える（総点の四捨五入せず）、ロジック配列最大１１件
        /// <summary>
        /// 総数、総点を数える（総点の四捨五入せず）、ロジック配列最大１１件
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="yaku_sum"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_DECIMAL
			(int rec, uint []logic, int mode,  int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 out  int count, out decimal sum, out decimal yaku_sum)
		{
			// Without HO_FLAG(), all three outputs stay 0. Otherwise the unrounded decimal sum
			// comes from SBL_COUNT_SUM_LC_DECIMAL_Core, and yaku_sum is that sum rounded by
			// TOUCH_TOUYAKU_RYOU_DECIMAL.
			count = 0;
			sum   = 0;
			yaku_sum = 0;

            if (HO_FLAG())
            {
                int comeh;

                SBL_COUNT_SUM_LC_DECIMAL_Core(rec, logic, mode, period_unit,
                start, start_edge, end, end_edge, option, 0, 0,
                out count, out sum, out comeh, out  comeh);
                yaku_sum = TOUCH_TOUYAKU_RYOU_DECIMAL(sum);
            }

			return(count);
		}
        /// <summary>
        /// 総数、総点を数える（総点の四捨五入せず）、ロジック配列最大１１件
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="yaku_sum"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_DECIMAL2
			(int rec, uint []logic, int mode,  int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 out  int count, out decimal sum, out decimal yaku_sum)
		{
			// Same outputs as SBL_COUNT_SUM_LC_DECIMAL, but the sum uses the per-record point
			// recalculation of SBL_COUNT_SUM_LC_DECIMAL2_Core. Both optional filters are off
			// (null).
			count = 0;
			sum   = 0;
			yaku_sum = 0;
			if(HO_FLAG())
			{
				int comeh;
			
				{
					SBL_COUNT_SUM_LC_DECIMAL2_Core(rec, logic, mode, period_unit,
					start, start_edge, end, end_edge, option, 0, 0,
					null, null, null,
					out count, out sum, out comeh, out  comeh);
					yaku_sum = TOUCH_TOUYAKU_RYOU_DECIMAL(sum);
				}	
			}
			return(count);

		}

        /// <summary>
        /// 総数、総点を数える（総点の四捨五入せず）、ロジック配列最大１１件
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="reigai_logic">例外傷病名</param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="yaku_sum"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_DECIMAL_REIGAI
			(int rec, uint []logic, uint [] reigai_logic, int mode,  int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 out  int count, out decimal sum, out decimal yaku_sum)
		{
			// Passes reigai_logic so that candidates carrying any listed logic code are skipped.
			// The parent filter stays off.
			count = 0;
			sum   = 0;
			yaku_sum = 0;
			if(HO_FLAG())
			{
				int comeh;
			
				{
					SBL_COUNT_SUM_LC_DECIMAL2_Core(rec, logic, mode, period_unit,
					start, start_edge, end, end_edge, option, 0, 0,
					null, null, reigai_logic,
					out count, out sum, out comeh, out  comeh);
					yaku_sum = TOUCH_TOUYAKU_RYOU_DECIMAL(sum);
				}	
			}
			return(count);

		}
        /// <summary>
        /// 総数、総点を数える（総点の四捨五入せず）、ロジック配列最大１１件
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic">ロジック配列</param>
        /// <param name="oya_id3"></param>
        /// <param name="oya_ncode">第一関連コード</param>
        /// <param name="mode"></param>
        /// <param name="period_unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="option"></param>
        /// <param name="count"></param>
        /// <param name="sum"></param>
        /// <param name="yaku_sum"></param>
        /// <returns></returns>
		protected int SBL_COUNT_SUM_LC_DECIMAL_SAMEPARENT
			(int rec, uint []logic, int [] oya_id3, int [] oya_ncode, int mode,  int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 out  int count, out decimal sum, out decimal yaku_sum)
		{
			// Passes oya_id3 and oya_ncode so that only candidates whose GET_OYA_ID3/GET_OYA_NCODE
			// pair is listed are counted. The exception filter stays off.
			count = 0;
			sum   = 0;
			yaku_sum = 0;
			if(HO_FLAG())
			{
				int comeh;
			
				{
					SBL_COUNT_SUM_LC_DECIMAL2_Core(rec, logic, mode, period_unit,
					start, start_edge, end, end_edge, option, 0, 0,
					oya_id3, oya_ncode, null,
					out count, out sum, out comeh, out  comeh);
					yaku_sum = TOUCH_TOUYAKU_RYOU_DECIMAL(sum);
				}	
			}
			return(count);

		}
		//------------------------------------------------------------------------
		// 来院日数で検索
		protected int SBL_COUNT_SUM_LC_COMEH_DAYS
			( int rec, uint [] logic, int mode,  int period_unit,
			 int start, int start_edge, int end, int end_edge, int option,
			 int start_cvisit, int end_cvisit, // 明細書の来院区分データで区間を数える
			 out  int count, out float sum, out int comehno_count, out int days_count)
		{
			// Unlike SBL_COUNT_SUM_LC, the visit bounds and the distinct visit and day counts
			// reach the caller. A nonzero start_cvisit or end_cvisit replaces that side of the
			// range bound with a comeh_no comparison.
			count = 0;
			sum   = 0;
			comehno_count = 0;
			days_count = 0;
			if (HO_FLAG())
			{
				SBL_COUNT_SUM_LC_Core(rec, logic, mode, period_unit,
					start, start_edge, end, end_edge, option, start_cvisit, end_cvisit,
					out count, out sum, out comehno_count, out days_count);
			}
			return(count);
		}
		// 20030615集団適用除外チェック
		// 集団適用除外をチェックしない組み合わせチェック。あえてSB暗号見ないで
		protected int SBL_COUNT_SUM_LC_COMEH_DAYS2( int rec, uint [] logic, int mode,  int period_unit,
			  int start, int start_edge, int end, int end_edge, int option,
			  int start_cvisit, int end_cvisit, // 明細書の来院区分データで区間を数える
			  out int count, out float sum, out int comehno_count, out int days_count)
		{
			// SBL_COUNT_SUM_LC_Core2 counterpart of SBL_COUNT_SUM_LC_COMEH_DAYS, with the same
			// visit bounds and counts.
			count = 0;
			sum   = 0;
			comehno_count = 0;
			days_count = 0;
			if(HO_FLAG())
			{
				 SBL_COUNT_SUM_LC_Core2(rec, logic, mode, period_unit,
				start, start_edge, end, end_edge, option, start_cvisit, end_cvisit,
				out count, out sum, out comehno_count, out days_count);
			}
			return(count);
		}
		//---------------------------------------------------------
		protected bool UGAI_ONLY(int rec)
		{
			// Both branches return false, so the result is false for every rec; rec is never read.
			if(HO_FLAG())
				return(false);
			return(false);
		}
		//---------------------------------------------------------
        /// <summary>
        /// 算定する
        /// </summary>
        /// <param name="h_loc"></param>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        /// <param name="point"></param>
        /// <param name="prity"></param>
		protected void SBL_SANTEI	(int h_loc, int rec, uint logic, int point, int prity)
		{
			// Applies MI_SBL_SANTEI from h_loc to rec, but only under HO_FLAG() and gated by
			// CheckHokenChigai(h_loc). A result of 0 always applies. A result of 1 requires equal
			// id_ko on both records. A result of 2 requires equal GetMainHohandle. Any other value
			// applies nothing.
			int phalgo_struct = PHALGO_STRUCT();
			CHokenPtr p_hoken_ptr = new CHokenPtr();

            if (HO_FLAG())
            {
                if (CheckHokenChigai(h_loc) == 0
                    || (CheckHokenChigai(h_loc) == 1 && p_hoken_ptr[h_loc].id_ko == p_hoken_ptr[rec].id_ko)
                    || (CheckHokenChigai(h_loc) == 2 && GetMainHohandle(h_loc) == GetMainHohandle(rec)))
                {
                    SBLF.MI_SBL_SANTEI(phalgo_struct, h_loc, rec, logic, point, prity);
                }
			}
		}
		//---------------------------------------------------------
		/// <summary>
		/// 範囲内の対象レセを算定する
		/// </summary>
        /// <param name="rec"></param>
        /// <param name="unit"></param>
        /// <param name="start"></param>
        /// <param name="start_edge"></param>
        /// <param name="end"></param>
        /// <param name="end_edge"></param>
        /// <param name="count"></param>
        /// <param name="logic"></param>
        /// <param name="point"></param>
        /// <param name="option"></param>
        /// <param name="dencd"></param>
		protected void SBL_SANTEI_CK_Core
			(int	rec, int unit, int start, int start_edge, int end, int end_edge, int count,
			uint logic, int point, int option, int dencd)
		{
			// Walks the records found for logic in the given range, in result order. The first
			// count valid ones that pass the filters get the santei, and the later ones are marked
			// HO_MUKOU | HO_HYOUKA. The search always adds R_MUKOU_MUSHI_REC to option. Nothing
			// happens without HO_FLAG().
			int phalgo_struct = PHALGO_STRUCT();

            if (HO_FLAG())
            {
                {
                    // i counts the valid records already given the santei. Records that
                    // MI_SBL_IS_VALID rejects are still processed but do not use up count.
                    int i = 0;
					Array SearchResult = System.Array.CreateInstance(typeof(int), H1604_TEN);
					CHokenPtr p_hoken_ptr = new CHokenPtr();

                    SBL_SEARCH_BY_LC(rec, logic, unit, start, start_edge, end, end_edge,
						option | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref SearchResult);

                    foreach (int Search in SearchResult)
                    {
						// The result list is read only up to its first negative entry.
						if (Search < 0)
							break;

                        // 再算定なし
						if (CheckHokenChigai(Search) != 2 || GetMainHohandle(rec) == GetMainHohandle(Search) || IsSameHokenHokenshaBango(rec, Search))
						{
							// Together with the check above: when CheckHokenChigai(Search) is 2
							// the main hohandle must match rec's, and when it is 1 the id_ko must
							// match. In both cases IsSameHokenHokenshaBango(rec, Search) is also
							// accepted.
							if (CheckHokenChigai(Search) != 1 || p_hoken_ptr[rec].id_ko == p_hoken_ptr[Search].id_ko || IsSameHokenHokenshaBango(rec, Search))
							{
								// When set, R_GAIRAI_REC requires IS_GAIRAI() and R_NYUIN_REC
								// requires IS_NYUIN() on the found record.
								if ((option & R_GAIRAI_REC) == 0 || p_hoken_ptr[Search].IS_GAIRAI())
								{
									if ((option & R_NYUIN_REC) == 0 || p_hoken_ptr[Search].IS_NYUIN())
									{
										{
											// Records with status.okikae_no_taishou equal to 1 are
											// left untouched. For the others, the old result is
											// saved and the stored one is cleared to 0 before
											// processing. If it is still 0 afterwards, the saved
											// value is written back, so a record the branches
											// leave at 0 keeps its previous result.
											if (p_hoken_ptr[Search].status.okikae_no_taishou != 1)
											{
												// 後で元に戻す為に先に取得する。
												int nOldLogicKekka = SBLF.MI_SBL_GET_RONRI_KEKKA(phalgo_struct, Search, logic);
												
												((SailBoatLib.IMCINF07)HC07).MI_SETRONRIKEKKA(phalgo_struct, Search, 1, Search,
                                                    (int)logic, 0);

												// Example with count 2 and three valid passing
												// records: the first two are processed, with i
												// becoming 1 and then 2. The third sees i == 2 and
												// is marked invalid. A count of 0 marks every
												// record.
												if (i >= count)//2012.07.09 ようやく判明した SBL_SANTEI_CKは１算定までの内容を処理するはずでは？？
												{
													// If the saved result had a HO_YUMU_MA bit, the
													// invalid mark is written with MI_SETRONRIKEKKA;
													// otherwise it is written with
													// MI_SBL_SET_VALIDATION.
													if ((nOldLogicKekka & HO_YUMU_MA) != 0)
													{
														((SailBoatLib.IMCINF07)HC07).MI_SETRONRIKEKKA(phalgo_struct, Search, 1, Search,
                                                            (int)logic, HO_MUKOU | HO_HYOUKA);
													}
													else
													{
														SBLF.MI_SBL_SET_VALIDATION(phalgo_struct, Search, logic, HO_MUKOU | HO_HYOUKA);
													}
												}
												else
												{
													// With a nonzero point, a record with nonzero id_sum
													// is only marked HO_YUKOU | HO_HYOUKA. One with
													// id_sum 0 gets the santei with point at priority 1.
													// A nonzero dencd is then stored in ku_dencd.
													if (point != 0)
													{
														if (SBLF.MI_SBL_IS_VALID(phalgo_struct, Search))
														{
															i++;
														}
														if (p_hoken_ptr[Search].id_sum != 0)
														{
															SBLF.MI_SBL_SET_VALIDATION(phalgo_struct, Search, logic, HO_YUKOU | HO_HYOUKA);
														}
														else
														{
															SBLF.MI_SBL_SANTEI(phalgo_struct, Search, Search, logic, point, 1);
														}
														if (dencd != 0)
														{
															p_hoken_ptr[Search].ku_dencd = (uint)dencd;
														}
													}
													else
													{
														// With point 0, the record's own points are used:
														// id_14 when id_sum is 0, otherwise id_sum. dencd is
														// not written in this branch.
														if (SBLF.MI_SBL_IS_VALID(phalgo_struct, Search))
														{
															i++;
														}
														if (p_hoken_ptr[Search].id_sum == 0)
														{
															SBLF.MI_SBL_SANTEI(phalgo_struct, Search, Search, logic, (int)p_hoken_ptr[Search].id_14, 1);
														}
														else
														{
															SBLF.MI_SBL_SANTEI(phalgo_struct, Search, Search, logic, (int)p_hoken_ptr[Search].id_sum, 1);
														}
													}
												}
												// 復元
												if (SBLF.MI_SBL_GET_RONRI_KEKKA(phalgo_struct, Search, logic) == 0)
												{
													((SailBoatLib.IMCINF07)HC07).MI_SETRONRIKEKKA(phalgo_struct, Search, 1, Search, (int)logic, nOldLogicKekka);
												}
											}
										}
									}
								}
							}
						}
                    }
                    SearchResult = null;
                }
            }
		}
	}
}
