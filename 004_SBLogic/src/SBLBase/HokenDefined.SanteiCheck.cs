///****************************************************************************
//	●タイトル	      ：保険ロジック定義ヘッダ
//	●クラス	        ：HokenDefined
//	●クラス概要     ：	他のロジック定義クラスの基本クラス
//	●機能説明       ：
//                    ・SBL従来関数
///****************************************************************************
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLBase
{
	/*****************************************************************************
	このクラスは、「保険ロジック」定義クラス（IHokenDefined）の
	ＳＢＬパターンの基本クラスです。
	保険適用に使用する保険情報を構造体「CHokenPtr」で取得し
	・保険情報の基本チェック
	・保険の優先を行うカプセルのような機能をもっています。
	*/
	public abstract partial class HokenDefined
	{
		#region プロテクト関数
		/// <summary>保険ロジック定義３②で使用する４ビット対応ロジック評価共通関数</summary>
		/// <param name="rec">レセプト配列の場所</param>
		/// <param name="unit">レセプト年月度区分</param>
		/// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="count">許容回数 複数指定する場合は | で指定する</param>
		/// <param name="logic">ロジックナンバー(構造体)</param>
		/// <param name="point">評価番号(日数、一部負担区分他指定時に評価)</param>
		/// <param name="option">評価オプション（現時点は R_MUKOU_MUSHIREC 固定）</param>
		/// <param name="dencd">電算コード</param>
        protected void SBL_SANTEI_CK_LOGIC4B_Core(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, LogicPair logic, int point, int option, int dencd)
		///<summary>****************************************************************************
		///	●機  能  ：	ﾛｼﾞｯｸのパターンA,ﾊﾟﾀｰﾝCを評価する
		///	●解  説  ：	保険構造体に存在しているレセプトのロジックとあるレセプトのロジックを
		///             比較し同一かどうかチェックを行う。  
		///             同一の場合その保険構造体に対しての制御を行う。 
		///             日数優先
		///                日数ならば最優先の日数を採用、他の日数計算の場合を除く 
		///                標準ロジックに使用  この機能は無効回数制御のみ使われる
		///	***************************************************************************</summary>
		{
			//名称マスタ取得
			int pHalgo = PHALGO_STRUCT();

			//保険情報処理チェック
			if (HO_FLAG() == false)
			{
				// When HO_FLAG() is false the method returns before searching, so no receipt's
				// logic result is read or written.
				return;
			}
            else
            {
                // j counts the matched receipts that were still valid when visited. Once j reaches
                // count, every later match in Buffs is marked invalid. With count 2 and three
                // valid matches, the first two are evaluated and the third gets HO_MUKOU |
                // HO_HYOUKA.
                int j = 0;  // 無効カウンタ

				// Buffs has H1604_TEN Int32 slots and is filled by reference by the search below.
				// The loop treats a negative entry as the end of the list.
				Array Buffs = Array.CreateInstance(typeof(Int32) ,H1604_TEN);
				// hoken is used only through its indexer, which takes a receipt position such as
				// rec or board_rec.
				CHokenPtr hoken = new CHokenPtr();
                // The caller's option always gets R_MUKOU_MUSHI_REC added before the search, and
                // only the LogicNum part of the LogicPair is used to find matching receipts.
                SBL_SEARCH_BY_LC(rec, logic.LogicNum, unit, start, start_edge, end, end_edge, option | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref Buffs);

                // The order of positions in Buffs decides which matches use up count first,
                // because j only rises as valid entries are met.
                for (int i = 0; i < Buffs.Length ; i++)	// 検索開始からレセプトのチェック
				{
					int board_rec = (int)Buffs.GetValue(i);
                    // The first negative entry stops the scan, so any slots after it are ignored.
                    if (board_rec<0) break;
                    // When the matched receipt reports HOKEN_UNIT.HOHDL_ONLY and its main insurer
                    // handle differs from that of rec, it is skipped: it is neither counted nor
                    // given a logic result.
                    if (CheckHokenChigai(board_rec) == (int)SailBoatLib.HOKEN_UNIT.HOHDL_ONLY && GetMainHohandle(rec) != GetMainHohandle(board_rec))
                    {
                         continue;  // 保険者番号が一致しない場合は評価不要
                    }
                    // When the matched receipt reports HOKEN_UNIT.KO_ONLY, it is skipped unless
                    // its id_ko equals that of rec.
                    if ((CheckHokenChigai(board_rec) == (int)SailBoatLib.HOKEN_UNIT.KO_ONLY && (hoken[rec].id_ko != hoken[board_rec].id_ko)))
                    {
                        continue;   // 枝番が一致しない場合も評価不要
                    }
                    
                    // The R_GAIRAI_REC bit in option keeps only receipts whose IS_GAIRAI() is
                    // true, and the R_NYUIN_REC bit below keeps only those whose IS_NYUIN() is
                    // true. If both bits are set, a receipt must pass both tests.
                    if ((option & R_GAIRAI_REC) != 0 && hoken[board_rec].IS_GAIRAI() == false)
                    {
                        continue;
                    }
                    if ((option & R_NYUIN_REC) != 0 && hoken[board_rec].IS_NYUIN() == false)
                    {
                        continue;
                    }
                    // ここまで一致

                    int result = SBLF.MI_SBL_GET_RONRI_KEKKA(pHalgo, board_rec, logic.LogicNum);
                    // The receipt's earlier result for this logic is kept in result and then reset
                    // to 0, so the branches below start from a cleared value. The check at the end
                    // of the loop writes result back if nothing new was stored.
                    HC07.MI_SETRONRIKEKKA(pHalgo, board_rec, 1, board_rec, (int)logic.LogicNum, 0);


                    // Once j has reached count the receipt becomes invalid. With count 0, every
                    // match that passes the filters is invalidated.
                    if (j >= count)	// 無効レセプトになる
                    {
                        // If the earlier result has any HO_YUMU_MA bit set, the invalid flags are
                        // written with MI_SETRONRIKEKKA. Otherwise they are written with
                        // MI_SBL_SET_VALIDATION.
                        if ((result & HO_YUMU_MA) != 0)
                            HC07.MI_SETRONRIKEKKA(pHalgo, board_rec, 1, board_rec, (int)logic.LogicNum, HO_MUKOU | HO_HYOUKA);
                        else
                            SBLF.MI_SBL_SET_VALIDATION(pHalgo, board_rec, logic.LogicNum, HO_MUKOU | HO_HYOUKA);
                    }
                    else	// 評価を続行・優先になる
                    {
                        // A nonzero point is used as the evaluation value. When point is 0, the
                        // branch below takes the value from the receipt's own id_sum or id_14
                        // instead.
                        if (point != 0)
                        {
                            // Validity is checked after the result was cleared above, and j rises
                            // only when MI_SBL_IS_VALID reports true at this moment.
                            if (SBLF.MI_SBL_IS_VALID(pHalgo, board_rec) == true)
                                j++;

                            // A receipt with a nonzero id_sum is only marked HO_YUKOU | HO_HYOUKA.
                            // Only receipts whose id_sum is 0 are scored with point.
                            if (hoken[board_rec].id_sum != 0) // すでにロジックで評価されているレセプト
                                SBLF.MI_SBL_SET_VALIDATION(pHalgo, board_rec, logic.LogicNum, HO_YUKOU | HO_HYOUKA);
                            else
                                SBLF.MI_SBL_SANTEI(pHalgo, board_rec, board_rec, logic.LogicNum, point, 1);  // 優先・日数を評価する

                            // A nonzero dencd is stored in ku_dencd as uint. SBL_SANTEI_CK_LOGIC4B
                            // passes 0, so it never changes that field.
                            if (dencd != 0)
                                hoken[board_rec].ku_dencd = (uint)dencd;
                        }
                        else
                        {
                            // With point 0, the value given to MI_SBL_SANTEI is id_sum when it is
                            // nonzero and id_14 otherwise. Both the checked receipt and the
                            // reference receipt are passed as board_rec.
                            if (SBLF.MI_SBL_IS_VALID(pHalgo, board_rec) == true)
                                j++;

                            if (hoken[board_rec].id_sum != 0) // すでにロジックで評価されているレセプト
                                SBLF.MI_SBL_SANTEI(pHalgo, board_rec, board_rec, logic.LogicNum, (int)hoken[board_rec].id_sum, 1);
                            else
                                SBLF.MI_SBL_SANTEI(pHalgo, board_rec, board_rec, logic.LogicNum, (int)hoken[board_rec].id_14, 1);  // 優先・14点評価では0が返ってしまっているため、変更する
                        }
                    }

                    // If the logic result is still 0 after the branches above, the result saved
                    // before the reset is restored, so such a receipt keeps its previous state.
                    if (SBLF.MI_SBL_GET_RONRI_KEKKA(pHalgo, board_rec, logic.LogicNum) == 0)
                        HC07.MI_SETRONRIKEKKA(pHalgo, board_rec, 1, board_rec, (int)logic.LogicNum, result);
                    
                }
                // Buffs is dropped here; nothing after the loop reads it.
                Buffs = null;
            }
		}


		/// <summary>保険ロジック定義３②で使用する４ビット対応ロジック評価共通関数</summary>
		/// <param name="rec">対応をとるレセプト番号</param>
		/// <param name="unit">レセプト年月度区分</param>
		/// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="count">許容回数 複数指定する場合は | で指定する</param>
		/// <param name="logic">ロジックナンバー(構造体)</param>
		/// <param name="point">評価番号(日数、一部負担区分他指定時に評価)</param>
		protected void SBL_SANTEI_CK_LOGIC4B(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, LogicPair logic, int point)
		{
			// Forwards to the core with option 0 and dencd 0, so the search uses only
			// R_MUKOU_MUSHI_REC and ku_dencd is left untouched.
			SBL_SANTEI_CK_LOGIC4B_Core(rec, unit, start, start_edge, end, end_edge, count, logic, point, 0,0);
		}



		/// <summary>保険ロジック定義３②で使用する５ビット対応ロジック評価共通関数</summary>
		/// <param name="Rec">対応をとるレセプト番号</param>
		/// <param name="logic_ct">レセプト年月度区分</param>
		/// <param name="mask1">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="mask2">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="mask3">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="mask4">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="hogosha">許容回数 複数指定する場合は | で指定する</param>
		/// <param name="logics">ロジックナンバー(構造体)</param>
		/// <param name="Santei_Ten">評価番号(日数、一部負担区分他指定時に評価)</param>
		protected void SBL_SANTEI_CK(int Rec, int logic_ct, int mask1, int mask2, int mask3, int mask4, int hogosha, uint logics, int Santei_Ten)
		{
			// Arguments are passed by position: logic_ct as the period unit, mask1 to mask4 as
			// start, start edge, end and end edge, hogosha as count and Santei_Ten as point,
			// followed by option 0 and dencd 0.
			SBL_SANTEI_CK_Core(Rec, logic_ct, mask1, mask2, mask3, mask4, hogosha, logics, Santei_Ten, 0,0);
		}


		/// <summary>
		/// Same forwarding as SBL_SANTEI_CK, except that the caller's dencd is passed on instead of
		/// 0.
		/// </summary>
		protected void SBL_SANTEI_CK_DENCD(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic, int point, int dencd)
		{
            SBL_SANTEI_CK_Core(rec, unit, start, start_edge, end, end_edge, count, logic, point, 0, dencd);
		}

		/// <summary>合わせ部位対応ロジック評価共通関数</summary>
		/// <param name="rec">対応をとるレセプト番号</param>
		/// <param name="unit">レセプト年月度区分</param>
		/// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="count">許容回数 複数指定する場合は | で指定する</param>
		/// <param name="logic">ロジックナンバー(構造体)</param>
		/// <param name="point">評価番号(日数、一部負担区分他指定時に評価)</param>
		protected void SBL_SANTEI_CK_WITH_BUI(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic, int point)
		{
                // Passes R_SAME_BUI as the option, with dencd 0.
                SBL_SANTEI_CK_Core(rec, unit, start, start_edge, end, end_edge, count, logic, point, R_SAME_BUI,0);
		}

		/// <summary>日医コード用ロジック評価共通関数</summary>
		/// <param name="rec">対応をとるレセプト番号</param>
		/// <param name="unit">レセプト年月度区分</param>
		/// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="count">許容回数 複数指定する場合は | で指定する</param>
		/// <param name="logic">ロジックナンバー(構造体)</param>
		/// <param name="point">評価番号(日数、一部負担区分他指定時に評価)</param>
		/// <param name="option">評価オプション（現時点は R_MUKOU_MUSHIREC 固定）</param>
        protected void SBL_SANTEI_CODE_CK_Core(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic, int id3, int ncode, int point, int option)
		{
			//名称マスタ取得
			int pHalgo = PHALGO_STRUCT();

			//保険情報処理チェック
			if (HO_FLAG() == false)
			{
				// Without the insurance processing flag the method returns before searching.
				return;
			}
            // As in the LogicPair variant, j counts matches that were still valid when visited,
            // and entries met after j reaches count are invalidated.
            int j = 0;  // 無効カウンタ

			// Buffs is filled by reference by the code search and is read until its first negative
			// entry.
			Array Buffs = Array.CreateInstance(typeof(Int32) ,H1604_TEN);
			CHokenPtr hoken = new CHokenPtr();
			// The search is driven by id3 and ncode, with -1 as the third key, and
			// R_MUKOU_MUSHI_REC is always added to option.
			SBL_SEARCH_BY_CODE(rec, id3, ncode, -1, unit, start, start_edge, end, end_edge, option | R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref Buffs);

			for (int i = 0; i < Buffs.Length ; i++)	// 検索開始からレセプトのチェック
			{
				int board_rec = (int)Buffs.GetValue(i);
                // A negative position ends the scan.
                if (board_rec < 0) break;
                // For a KO_ONLY receipt, a match whose id_ko differs from that of rec is skipped
                // without being counted or marked.
                if (CheckHokenChigai(board_rec) == (int)SailBoatLib.HOKEN_UNIT.KO_ONLY && (hoken[rec].id_ko != hoken[board_rec].id_ko))
                {
                    continue;
                }
                // The insurer-handle skip applies only when option has neither R_SAME_HOKEN nor
                // R_SAME_HOKEN3. SBL_SANTEI_CODE_CK_SAME_RECEPT passes R_SAME_HOKEN3, so it
                // evaluates HOHDL_ONLY receipts even when their main handles differ. Unlike the
                // LogicPair variant, there is no outpatient or inpatient filter here and no save
                // and restore of the earlier result.
                if (CheckHokenChigai(board_rec) == (int)SailBoatLib.HOKEN_UNIT.HOHDL_ONLY && 
                    (GetMainHohandle(rec) != GetMainHohandle(board_rec)) && 
                    ((option & (R_SAME_HOKEN | R_SAME_HOKEN3))==0))
                {
                     continue;  // 保険者番号が一致しない場合は評価不要
                }

                // Once count is reached, invalid flags are always written through
                // MI_SBL_SET_VALIDATION; there is no HO_YUMU_MA branch here.
                if (j >= count)	// 無効レセプトになる
				{
					SBLF.MI_SBL_SET_VALIDATION(pHalgo, board_rec, logic, HO_MUKOU | HO_HYOUKA);
				}
				else	// 評価を続行・優先になる
				{
					// A nonzero point is used as the score, and rec is passed as the reference
					// receipt where the LogicPair variant passes board_rec.
					if(point!=0)
                    {
                        if (SBLF.MI_SBL_IS_VALID(pHalgo, board_rec) == true)
                            j++;

                        if (hoken[board_rec].id_sum != 0) // すでにロジックで評価されているレセプト
                            SBLF.MI_SBL_SET_VALIDATION(pHalgo, board_rec, logic, HO_YUKOU | HO_HYOUKA);
                        else
                            SBLF.MI_SBL_SANTEI(pHalgo, board_rec, rec, logic, point, 1);  // 優先・日数を評価する
                    }
                    else
                    {
                        // j rises only for receipts that are valid before this receipt is scored
                        // or marked.
                        if (SBLF.MI_SBL_IS_VALID(pHalgo, board_rec) == true)
                            j++;

                        if (hoken[board_rec].id_sum != 0) // すでにロジックで評価されているレセプト
                            SBLF.MI_SBL_SANTEI(pHalgo, board_rec, rec, logic, (int)hoken[board_rec].id_sum, 1);
                        else if (hoken[board_rec].status.total_no_taishou == 0)
                            SBLF.MI_SBL_SANTEI(pHalgo, board_rec, rec, logic, (int)hoken[board_rec].id_14, 1);  // 優先・14点評価では0が返ってしまっているため、変更する
                        else

                            SBLF.MI_SBL_SET_VALIDATION(pHalgo, board_rec, logic, HO_YUKOU | HO_HYOUKA);
                    }
				}
			}
            // Buffs is not used after the loop.
            Buffs = null;
		}
        /// <summary>
        /// Plain code variant: option 0, so the insurer-handle skip stays active.
        /// </summary>
        protected void SBL_SANTEI_CODE_CK(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic, int id3, int ncode, int point)
        {
            SBL_SANTEI_CODE_CK_Core(rec, unit, start, start_edge, end, end_edge, count, logic, id3, ncode, point,0);
        }
        /// <summary>日医コード用ロジック評価共通関数(合わせ部位)</summary>
        /// <param name="rec">対応をとるレセプト番号</param>
        /// <param name="unit">レセプト年月度区分</param>
        /// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
        /// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
        /// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
        /// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
        /// <param name="count">許容回数 複数指定する場合は | で指定する</param>
        /// <param name="logic">ロジックナンバー(構造体)</param>
        /// <param name="point">評価番号(日数、一部負担区分他指定時に評価)</param>
        protected void SBL_SANTEI_CODE_CK_WITH_BUI(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic, int id3, int ncode, int point)
        {
            // R_SAME_BUI is passed as the option. In this method's own filters it does not lift
            // the insurer-handle skip; it is only passed on to the search.
            SBL_SANTEI_CODE_CK_Core(rec, unit, start, start_edge, end, end_edge, count, logic, id3, ncode, point, R_SAME_BUI);
        }
        /// <summary>日医コード用ロジック評価共通関数(同一受診のみ)</summary>
        /// <param name="rec">対応をとるレセプト番号</param>
        /// <param name="unit">レセプト年月度区分</param>
        /// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
        /// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
        /// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
        /// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
        /// <param name="count">許容回数 複数指定する場合は | で指定する</param>
        /// <param name="logic">ロジックナンバー(構造体)</param>
        /// <param name="point">評価番号(日数、一部負担区分他指定時に評価)</param>
        protected void SBL_SANTEI_CODE_CK_SAME_RECEPT(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic, int id3, int ncode, int point)
        {
            // R_SAME_HOKEN3 turns off the HOHDL_ONLY insurer-handle skip in the core. The id_ko
            // check for KO_ONLY receipts still applies.
            SBL_SANTEI_CODE_CK_Core(rec, unit, start, start_edge, end, end_edge, count, logic, id3, ncode, point, R_SAME_HOKEN3);
        }

		/// <summary>レセプトの並び順を比較するメソッド</summary>
		/// <param name="HI_TEN_LOC">比較するレセプト番号の配列</param>
		/// <param name="flag">検索フラグ(HALGO_BY_ID_SUM | HALGO_NO_ID_CHECK)</param>
		/// <param name="index1">比較する配列位置１</param>
		/// <param name="index2">比較する配列位置２</param>
		/// <returns>位置を交換するかどうかの判定結果</returns>
		protected bool SBL_YUKOU_HI_TEN_COMPARE(ref Array HI_TEN_LOC, int flag, int index1, int index2)
		{
			// Returns true when the receipt at index1 should come before the one at index2. The
			// selection sort in SBL_YUKOU_HI_TEN_LC_CORE uses it to order matches before groups
			// are counted.
			CHokenPtr hoken = new CHokenPtr();
			// Only the HALGO_NO_ID_CHECK and HALGO_BY_ID_SUM bits of flag are looked at. If both
			// are set, the id_sum ordering wins because it is tested first.
			int no_id_check = flag & HALGO_NO_ID_CHECK;
			int byidsum = flag & HALGO_BY_ID_SUM;

			if(byidsum!=0)
			{
				// id_sum ordering: a larger id_sum comes first. Ties fall through to smaller id_3,
				// then id_3_5, id_9 and id_6.
				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_sum > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_sum) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_sum < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_sum) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3_5 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3_5) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3_5 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3_5) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_9 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_9) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_9 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_9) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_6 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_6) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_6 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_6) return false;
			}
			else if (no_id_check != 0)
			{
				// With HALGO_NO_ID_CHECK, only id_14 is compared, and a larger id_14 comes first.
				// For example, with id_14 values of 30 at index1 and 20 at index2, the result is
				// true.
				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_14 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_14) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_14 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_14) return false;
			}
			else
			{
				// Default ordering: a larger id_14 comes first, then ties are broken by smaller
				// id_3, id_3_5, id_9 and id_6, as in the id_sum branch.
				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_14 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_14) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_14 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_14) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3_5 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3_5) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_3_5 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_3_5) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_9 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_9) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_9 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_9) return false;

				if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_6 < hoken[(int)HI_TEN_LOC.GetValue(index2)].id_6) return true;
				else if (hoken[(int)HI_TEN_LOC.GetValue(index1)].id_6 > hoken[(int)HI_TEN_LOC.GetValue(index2)].id_6) return false;
			}

			// A full tie is broken by the smaller receipt position, so two distinct positions
			// never both compare true against each other.
			if ((int)HI_TEN_LOC.GetValue(index1) < (int)HI_TEN_LOC.GetValue(index2)) return true;
			return false;
		}

		/// <summary>
		/// Both arrays are read as lists ending at the first 0. The result is true when both are
		/// empty or when they share any nonzero value: for example, {3,5,0} and {5,0} give true,
		/// while {3,0} and {0} give false.
		/// </summary>
		protected bool SBL_IsSameBui(Array group1, Array group2)
		{
			// Two receipts with no parts recorded count as the same part.
			if ((int)group1.GetValue(0) == 0 && (int)group2.GetValue(0) == 0)
			{
				return true;
			}

			// If only one list is empty, one of the loops never runs, so the method returns false.
			for(int i = 0; (int)group1.GetValue(i) != 0; i++)
			{
				for (int j = 0; (int)group2.GetValue(j) != 0; j++)
				{
					if ((int)group1.GetValue(i) == (int)group2.GetValue(j))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>部位検査用の配列を取得する</summary>
		/// <param name="loc">検索対象レセプト番号</param>
		public Array GetBui(int loc)
		{
			// Collects part values for the receipt at loc, ending them with a 0 as SBL_IsSameBui
			// expects.
			CHokenPtr hoken = new CHokenPtr();
			// board_group holds MAX_BUI_BUF slots and starts as all zeros. At most MAX_BUI_BUF - 1
			// values are stored, so the last slot stays 0 as the terminator.
			Array board_group = Array.CreateInstance(typeof(Int32), MAX_BUI_BUF);
 
			int bui_num = hoken[loc].id_4;
			uint comeh_no = hoken[loc].comeh_no;
			int bui_count = 0;

			// The scan starts at loc and stops at the first entry whose id_4 or comeh_no differs
			// from that of loc, or when the range from MI_SBL_GET_RANGE is reached.
			for (int  i = loc; hoken[i].id_4 == bui_num && hoken[i].comeh_no == comeh_no && i < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
			{
				// Only entries whose id_9 equals ID_BUI contribute their id_6 value. Extra part
				// entries beyond the capacity are silently ignored.
				if(hoken[i].id_9 == ID_BUI && bui_count < MAX_BUI_BUF - 1)
				{
					   board_group.SetValue((int)hoken[i].id_6, bui_count++);
				}
			}
			return board_group;
		}
		/// <summary>保険ロジック定義１｀で使用するロジック共通関数</summary>
		/// <param name="rec">最優先評価するレセプト番号</param>
		///	<param name="period_unit">PERIOD_MONTH(レセプト年月) or PERIOD_YEAR(レセプト年度)</param>
		/// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="option">評価オプション（R_SEIGOKEN|R_SAME_HOKEN|R_NYUIN_REC OR R_GAIRA_REC,R_HAITOU_ONLY,R_REC_GEN,R_GAIRAI_YO_ONLY）</param>
		/// <param name="logic">ロジックナンバー(構造体)</param>
		/// <param name="count">許容回数</param>
		protected void SBL_YUKOU_HI_TEN_LC_LOGIC4B(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, LogicPair logic, int count)
		{
			// Forwards every argument unchanged to SBL_YUKOU_HI_TEN_LC_CORE_4B.
			SBL_YUKOU_HI_TEN_LC_CORE_4B(rec, period_unit, start, start_edge, end, end_edge, option, logic, count);
		}
		protected void SBL_YUKOU_HI_TEN_LC_WITH_BUI_4B(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, LogicPair logic, int count)
		{
			// HALGO_BUI_CHECK is carried inside count rather than as a separate argument.
			SBL_YUKOU_HI_TEN_LC_CORE_4B(rec, period_unit, start, start_edge, end, end_edge, option, logic, count | HALGO_BUI_CHECK);
		}
		#endregion

		#region その他の関数
		/// <summary>4桁ロジック対応ロジック共通関数</summary>
		/// <param name="rec">最優先評価するレセプト番号</param>
		///	<param name="period_unit">PERIOD_MONTH(レセプト年月) or PERIOD_YEAR(レセプト年度)</param>
		/// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="option">評価オプション（R_SAME_HOKEN|R_NYUIN_REC OR R_GAIRA_REC,R_HAITOU_ONLY,R_REC_GEN,R_GAIRAI_YO_ONLY|R_SEIGOKEN）</param>
		/// <param name="logic">ロジックナンバー</param>
		/// <param name="count">許容回数</param>
		protected void SBL_YUKOU_HI_TEN_LC(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint logic, int count)
		{
			// Forwards unchanged to the core, where flag bits in count are split off from the
			// allowed number.
			SBL_YUKOU_HI_TEN_LC_CORE(rec, period_unit, start, start_edge, end, end_edge, option, logic, count);
		}
		protected void SBL_YUKOU_HI_TEN_LC(int rec, SailBoatLib.SearchPeriod period_unit, uint logic, int count)
		{
            // SearchPeriod overload: start, both edges, end and option are all 0, and no flag bits
            // are added to count.
            SBL_YUKOU_HI_TEN_LC_CORE(rec, (int)period_unit, 0, 0, 0, 0, 0, logic, count);
		}
		protected void SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint logic, int count)
		{
			// HALGO_NO_ID_CHECK makes the core sort by id_14 alone and start a new group at every
			// step after the first. With count 1, only the first receipt after sorting stays
			// valid.
			SBL_YUKOU_HI_TEN_LC_CORE(rec, period_unit, start, start_edge, end, end_edge, option, logic, count | HALGO_NO_ID_CHECK);
		}
		protected void SBL_YUKOU_HI_TEN_LC_BY_ID_SUM(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint logic, int count)
		{
			// HALGO_BY_ID_SUM makes the core drop matches whose id_sum is 0 and sort by id_sum
			// first.
			SBL_YUKOU_HI_TEN_LC_CORE(rec, period_unit, start, start_edge, end, end_edge, option, logic, count | HALGO_BY_ID_SUM);
		}
		protected void SBL_YUKOU_HI_TEN_LC_WITH_BUI(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint logic, int count)
		{
			// HALGO_BUI_CHECK makes the core keep only matches that share a part value with rec,
			// or that, like rec, have no part values at all.
			SBL_YUKOU_HI_TEN_LC_CORE(rec, period_unit, start, start_edge, end, end_edge, option, logic, count | HALGO_BUI_CHECK);
		}

		/// <summary>
		/// Two receipts count as the same insurance when their id_ko values are equal, or when
		/// either receipt's nonzero id_hohdl[1] or id_hohdl[2] equals the other's id_ko.
		/// </summary>
		private bool IsSameHoken3(CHokenPtr hoken, int rec, int loc)
		{
			bool ret = false;
			// A NOT_EXIST position on either side gives false before hoken is indexed.
			if (rec == NOT_EXIST) { return false; }
			if (loc == NOT_EXIST) { return false; }
			// Positions below 0 or above MI_SBL_GET_RANGE also give false.
			if (rec < 0 || rec > SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT())) { return false; }
			if (loc < 0 || loc > SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT())) { return false; }
			// 保険者情報が同じ
			if (hoken[rec].id_ko == hoken[loc].id_ko) ret = TRUE;
			if (hoken[rec].id_hohdl[1] != 0 && hoken[rec].id_hohdl[1] == hoken[loc].id_ko) ret = TRUE;
			if (hoken[rec].id_hohdl[2] != 0 && hoken[rec].id_hohdl[2] == hoken[loc].id_ko) ret = TRUE;
			if (hoken[loc].id_hohdl[1] != 0 && hoken[loc].id_hohdl[1] == hoken[rec].id_ko) ret = TRUE;
			if (hoken[loc].id_hohdl[2] != 0 && hoken[loc].id_hohdl[2] == hoken[rec].id_ko) ret = TRUE;

			// ret starts false and is only ever set to TRUE, so any single matching rule is
			// enough.
			return ret;
		}
		/// <summary>保険ロジック定義１｀で使用するロジック共通関数</summary>
		/// <param name="rec">最優先評価するレセプト番号</param>
		///	<param name="period_unit">PERIOD_MONTH(レセプト年月) or PERIOD_YEAR(レセプト年度)</param>
		/// <param name="start">レセプト年月（相対期間指定：期間の始まり、レセ年月または、レセ年度にも対応する）</param>
		/// <param name="start_edge">（将来の拡張用）相対期間の始まりの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="end">レセプト年月（相対期間指定：期間の終り、レセ年月）</param>
		/// <param name="end_edge">（将来の拡張用）相対期間の終りの境界が開いているか閉じているか指定する。( 0:閉じている 1:開いている)</param>
		/// <param name="option">評価オプション（R_SEIGOKEN|R_SAME_HOKEN|R_NYUIN_REC OR R_GAIRA_REC,R_HAITOU_ONLY,R_REC_GEN,R_GAIRAI_YO_ONLY）</param>
		/// <param name="logic">ロジックナンバー(構造体)</param>
		/// <param name="count">許容回数</param>
        protected void SBL_YUKOU_HI_TEN_LC_CORE(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint logic, int count)
		{
            // When RET_HO_FLAG() is 0 the method returns before anything is searched or marked.
            if (RET_HO_FLAG() == 0)
            {
                return;
            }
            CHokenPtr hoken = new CHokenPtr();
			// g_num is the group number of the sorted receipt being marked. It starts at 0, so
			// receipts whose group number stays below count are valid.
			int g_num = 0, j = 0;
			Array Buffs = Array.CreateInstance(typeof(Int32) ,H1604_TEN);
			int k = 0;
            // Each flag bit is read and then cleared from count. After the four bits are removed,
            // count holds only the allowed number of groups.
            int no_hoken_check = count & HALGO_NO_HOKEN_CHECK;
            count &= ~(HALGO_NO_HOKEN_CHECK);

            // Unless HALGO_NO_HOKEN_CHECK is set, a nonzero CheckHokenChigai(rec) adds
            // R_SAME_HOKEN3 to the search option.
            if (no_hoken_check == 0 && this.CheckHokenChigai(rec) != 0)
            {
                option |= (R_SAME_HOKEN3);
            }

			int no_id_check = count & HALGO_NO_ID_CHECK;
			count &= ~(HALGO_NO_ID_CHECK);
            int by_id_sum = count & HALGO_BY_ID_SUM;
			count &= ~(HALGO_BY_ID_SUM);

			// bui holds rec's part values and bbui is reused for each match. Both are
			// zero-terminated lists for SBL_IsSameBui.
			Array bui = Array.CreateInstance(typeof(Int32), MAX_BUI_BUF);
			Array bbui = Array.CreateInstance(typeof(Int32), MAX_BUI_BUF);
			int use_bui = count & HALGO_BUI_CHECK;
			count &= ~(HALGO_BUI_CHECK);

			// rec's part values are gathered from consecutive entries sharing its id_4. Unlike
			// GetBui, comeh_no is not compared here.
			if (use_bui != 0)
			{
                int bui_num = hoken[rec].id_4;
				int bui_count = 0;

				for (int i = rec; hoken[i].id_4 == bui_num ; i++)
				{
					if(hoken[i].id_9 == ID_BUI && bui_count < MAX_BUI_BUF - 1)
					{
						bui.SetValue((int)hoken[i].id_6, bui_count++);
					}
				}
			}

            // With HALGO_BY_ID_SUM, rec's current result gets HO_PRITY_8 | COV_PRITY(7) added only
            // if HO_PRITY_8 is not yet set, and processing then continues.
            if (by_id_sum != 0)
            {
                int result = HC04.MI_GETRONRIKEKKA(PHALGO_STRUCT(), rec, this.RET_HO_FLAG(), rec, logic);
                if ((result & HO_PRITY_8) == 0)
                {
                    SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), rec, logic, result | HO_PRITY_8 | COV_PRITY(7));
                }
            }
            else if (hoken[rec].id_14 == 0f)
            {
                int result = HC04.MI_GETRONRIKEKKA(PHALGO_STRUCT(), rec, this.RET_HO_FLAG(), rec, logic);
                SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), rec, logic, result | HO_PRITY_8 | COV_PRITY(7));
                return;
            }
			// テーブル中の対応レセプトを探す
            j = SBL_SEARCH_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, 0, 0, 0, 0, ref Buffs);
			// dttc starts at the match count and drops by one for each match excluded below.
			int dttc = j;

			for(int i = 0; i < j; i ++)
			{
				bool del = false;
				int bb_hoken_loc = (int)Buffs.GetValue(i);

                // A match is excluded when HALGO_BY_ID_SUM is set and its id_sum is 0, and always
                // when its id_14 is 0.
                if (by_id_sum != 0 && hoken[bb_hoken_loc].id_sum == 0)
                    del = true;
                if (hoken[bb_hoken_loc].id_14 == 0f)
                    del = true;
                    
                // すでに無効なレセプト
				if((HC02.MI_CK_HOKEN_REC_STATUS_WOLOGIC(PHALGO_STRUCT(), rec, bb_hoken_loc, logic) & HO_MUKOU) != 0)
				{
					del = true;
				}

				// Unless HALGO_NO_HOKEN_CHECK is set, a rec with CheckHokenChigai 0 excludes
				// matches with a nonzero value that IsSameHoken3 does not tie to rec.
				if(no_hoken_check == 0)
				{
                    // 自レセが本人の場合、家族の評価はしない
                    if (CheckHokenChigai(rec) == 0 && CheckHokenChigai(bb_hoken_loc) != 0
                        && !IsSameHoken3(hoken, rec, bb_hoken_loc))
                    {
                        del = true;
                    }
				}

				// bbui is zeroed up to its first 0 to clear the previous match's values, then
				// refilled from this match's entries that share its id_4.
				if (use_bui != 0)
				{
					// 部位が一致するかチェックの必要がある場合は一致しないレセプトを削除対象とマークする
					for(int l = 0; ((int)bbui.GetValue(l)) != 0 ;l++)
					{
						bbui.SetValue(0, l);
					}
                    int bb_bui_num = hoken[bb_hoken_loc].id_4;
                    int bb_bui_count = 0;
					
                    for (int l = bb_hoken_loc; hoken[l].id_4 == bb_bui_num ; l++)
					{
						if(hoken[l].id_9 == ID_BUI && bb_bui_count < MAX_BUI_BUF - 1)
						{
							bbui.SetValue((int)hoken[l].id_6, bb_bui_count++);
						}
					}
					// Matches sharing no part value with rec are excluded. If both rec and the
					// match have no part values, the match is kept.
					if(SBL_IsSameBui(bui, bbui) == false)
					{
						del = true;
					}
				}
				// Excluded entries become -1 in Buffs; they are squeezed out in the next loop.
				if(del == true)
				{
					Buffs.SetValue(-1, i);
					dttc--;
				}
			}
			// DUMMYの削除(間詰め処理)
			for (int i = 0; i < j; i ++)
			{
				if((int)Buffs.GetValue(i) == -1)
				{
					for(int l = j - 1; l > i ; l--)
					{
						if((int)Buffs.GetValue(l) != -1)
						{
							Buffs.SetValue(Buffs.GetValue(l), i);
							Buffs.SetValue(-1, l);
							break;
						}
					}
				}
			}

			// From here on j is the number of surviving matches, all packed at the front of Buffs.
			j = dttc;

			// Selection sort: for each i, l tracks the entry among i to j-1 that
			// SBL_YUKOU_HI_TEN_COMPARE ranks first, and that entry is swapped into slot i.
			for (int i = 0 ; i < j - 1 ; i ++)
			{
				int l = i;
				for (int k1 = i + 1 ; k1 < j ; k1 ++)
				{
					// Only the HALGO_NO_ID_CHECK and HALGO_BY_ID_SUM bits are passed, so the part
					// and insurance flags do not affect the order.
					if(SBL_YUKOU_HI_TEN_COMPARE(ref Buffs, no_id_check | by_id_sum, k1,l) == true)
					{
						l = k1;
					}
				}
				int loc = (int)Buffs.GetValue(l);
				Buffs.SetValue((int)Buffs.GetValue(i),l);
				Buffs.SetValue(loc, i);
			}

			// Marks the sorted matches in order and counts groups as it goes.
			for (k = 0 ; k < j ; k ++)
			{
				// 保険優先を加味した新しい順序を求めてみる
				ArrayList rec_loc = new ArrayList();
				// rec_loc lists positions from MI_GET_HOKEN_REC up to and including the first 0.
				// It is rebuilt on every pass, before this receipt's validation is written.
				rec_loc.Add(HC07.MI_GET_HOKEN_REC(PHALGO_STRUCT(),0));
				for (int i = 1; (int)(rec_loc[i-1]) != 0 ; i++)
				{
					rec_loc.Add(HC07.MI_GET_HOKEN_REC(PHALGO_STRUCT(), i));
				}
                // After the first entry, g_num rises when id_9 or id_6 differs from the previous
                // entry, when HALGO_NO_ID_CHECK is set, or when id_3 or id_3_5 differs while both
                // entries have an id_9 of 0. With count 1, two sorted entries that are equal in
                // all these fields share group 0 and are both valid.
                if (k != 0)
                {
                    if ((hoken[(int)Buffs.GetValue(k)].id_3 != hoken[(int)Buffs.GetValue(k - 1)].id_3 &&
                        hoken[(int)Buffs.GetValue(k)].id_9 == 0 &&
                        hoken[(int)Buffs.GetValue(k - 1)].id_9 == 0) ||
                        (hoken[(int)Buffs.GetValue(k)].id_3_5 != hoken[(int)Buffs.GetValue(k - 1)].id_3_5 &&
                        hoken[(int)Buffs.GetValue(k)].id_9 == 0 &&
                        hoken[(int)Buffs.GetValue(k - 1)].id_9 == 0) ||
                        (hoken[(int)Buffs.GetValue(k)].id_9 != hoken[(int)Buffs.GetValue(k - 1)].id_9 ||
                        hoken[(int)Buffs.GetValue(k)].id_6 != hoken[(int)Buffs.GetValue(k - 1)].id_6 ||
                        no_id_check != 0 ))
                        g_num++;
                }

                // Receipts with g_num below count get HO_YUKOU | HO_HYOUKA | HO_PRITY_8, and the
                // rest get HO_MUKOU | HO_HYOUKA | HO_PRITY_8.
                SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), (int)Buffs.GetValue(k), logic, (g_num<count)? HO_YUKOU | HO_HYOUKA | HO_PRITY_8: HO_MUKOU | HO_HYOUKA | HO_PRITY_8);
				// ロジックによっては再度保険配列の再編を必要とするので、その場合は再編処理を行う場所
                SBL_HOKEN_Update_Locations(ref rec, rec_loc);
                SBL_HOKEN_Update_Locations(ref Buffs, ref j, rec_loc);
			}
            // Buffs is not read after the marking loop.
            Buffs = null;
        }

        /// <summary>
        /// Returns the first logic in the array for which a one-result search on rec finds a
        /// position other than -1, or 0 when none does. A 0 entry is still searched before it ends
        /// the scan, and an array without a 0 is scanned to its end.
        /// </summary>
        private uint GetThisLogic(int rec, uint[] logics)
        {
            for (int i = 0; i < logics.GetLength(0); i++)
            {
                if (SBL_SEARCH_1_BY_LC(rec, logics[i], 8, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
                {
                    return logics[i];
                }
                if (logics[i] == 0)
                {
                    break;
                }
            }
            return 0;
        }
        /// <summary>
        /// レセプト調査（使用したロジック調査付き）
        /// </summary>
        /// <param name="rec">レセ位置</param>
        /// <param name="period_unit">調査開始期間区分</param>
        /// <param name="start">開始年月</param>
        /// <param name="start_edge">開始年月境界条件</param>
        /// <param name="end">終了年月</param>
        /// <param name="end_edge">終了年月境界条件</param>
        /// <param name="option">オプション関数</param>
        /// <param name="logic">ロジックナンバー</param>
        /// <param name="count">回数</param>
        protected void SBL_YUKOU_HI_TEN_LC_ARRAY(int rec, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint[] logic,  int count)
        {
            // Forwards to the overload that takes an extra argument, passing null for it.
            SBL_YUKOU_HI_TEN_LC_ARRAY(rec, period_unit, start, start_edge, end, end_edge, option, logic, null, count);
        }

		#endregion
	}
}
