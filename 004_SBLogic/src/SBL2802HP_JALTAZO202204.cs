/*
 * Applies logics 2802 and 2803, plus 18683 as the deferred form of 2803, to the record `rec` in
 * the `hoken` array. Under DPC data mode 2, a 2803 call is handed to HC07 as 18683 and nothing
 * else runs. For 2802, HO_MUKOU is passed to MI_SETRONRIKEKKA for both the current logic and 5520,
 * provided the 5520 search finds a record. For the other logics it finds an earlier 4115 record
 * and takes a reference date from it. It then checks whether `rec` is the first record with its
 * ID3 and NCODE within seven days before that date. Values built by GetComehFromDate are the
 * common scale for every date comparison.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2802HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these strings into the UInt32 list that GetLogicsHP returns; 18683 is
        /// the number CalcHP_Core passes to DeferCall.
        /// </summary>
        [ComVisible(false)] string[] MyLogic = { "0-2802", "0-2803", "0-18683" };//条件フォルダ内のロジック番号
        /// <summary>
        /// Returned as is by ReadPast; each entry is one comma-separated string, the first naming
        /// 2803 and the second 2802.
        /// </summary>
        [ComVisible(false)] string[] MyReadPast = new string[] { "2803,週,2,0,2802,0,0,0,1", "2802,月,1,0,2802,0,0,0,1" };//初回参照条件

        /// <summary>
        /// Returned by SBPhase; nothing in this class changes it.
        /// </summary>
        [ComVisible(false)] short MySBPhase = SBPHASE_DEFAULT;

        #region GetLogics
        //ロジックリストを返す関数（１条件に複数ロジックがあるため）
        //※コンストラクタは４条件作成ツールが使用するので実装しないこと
        public override UInt32[] GetLogicsHP()
        {
		    return ParseMyLogic(MyLogic);
        }
        #endregion

        public override string[] ReadPast()
        {
            // 現時点ではこの条件ではなにも返していない
            // 条件タイプ毎の分類の不具合により条件機能カタログ(SBNYU.MDB)の再読み込みが必要かチェック
            // NULLを返すとチェックしない。
            return MyReadPast;
        }

        #region READ処理
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 条件を作用する段階を返す
        /// </summary>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        #endregion


        #region CALC処理
        //ロジックが返栄時は呼ばれます。
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Only delegates to the base; the rule itself is in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 指定された年、月、日を７日前の日付に置き換える
        /// </summary>
        private void Set7DaysBefore(ref int[] ymd)
        {
            // Builds a yyyyMMdd string, for example {2022, 4, 3} becomes "20220403"; d4 and d2 pad
            // with zeros so the fixed Substring offsets below line up.
            string ymdStr = ymd[0].ToString("d4") + ymd[1].ToString("d2") + ymd[2].ToString("d2");
            // The result is read back at the same fixed offsets, so it has to keep the eight-digit
            // year-month-day form.
            ymdStr = SBLBase.DgLCalendar.SubtractDay(7, ymdStr);
            ymd[0] = int.Parse(ymdStr.Substring(0, 4));
            ymd[1] = int.Parse(ymdStr.Substring(4, 2));
            ymd[2] = int.Parse(ymdStr.Substring(6, 2));
        }
        /// <summary>
        /// 指定された年、月、日からcomeh_noに相当する値を返す
        /// </summary>
        private UInt32 GetComehFromDate(int[] ymd)
        {
            // Each month takes a block of 256 and each day adds 8, counted from January 1985;
            // since day*8 is at most 248, values keep calendar order across month ends. Example:
            // 2022-04-10 gives (37*12+3)*256 + 80 = 114432 + 80 = 114512, always a multiple of 8.
            return (UInt32)(((ymd[0] - 1985) * 12 + ymd[1] - 1) * 256 + ymd[2] * 8);
        }

        protected override void CalcHP_Core()
        {
            // ipkMae, ipkAto and ipkSubete hold indexes into hoken, or NOT_EXIST after a failed
            // search, and are reused for different searches below.
            int ipkMae = -1;

            int ipkAto = -1;
            int ipkSubete = -1;

            // Year, month and day of the reference date, with a four-digit year as Set7DaysBefore
            // and GetComehFromDate expect.
            int[] MyDate = new int[3];

            // DPCデータモードが2の場合、2803は18683として後で呼び出す
            if(logic == 2803 && ((IGBINF01)GB01).GB_G_DPCDataMode == 2)
            {
                ((IMCINF07)HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18683, 1);
                return;
            }
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are method calls, not C# blocks, so C#
            // executes every statement between them; where a step must be skipped outright the
            // code adds a native if on HO_FLAG().
            HOKEN_IF(logic == 2802);
                // 指導管理レコードを取得
                SET_NUM(ref ipkAto,SBL_SEARCH_1_BY_LC(rec, 5520, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                HOKEN_IF(HOKEN_EXIST(ipkAto));
                    // Both calls are guarded by HO_FLAG() directly rather than relying only on the
                    // HOKEN_IF above.
                    if(HO_FLAG()) ((IMCINF07)HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, (int)logic, HO_MUKOU);
                    if(HO_FLAG()) ((IMCINF07)HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, 5520, HO_MUKOU);

                HOKEN_END_IF();
            HOKEN_ELSE();

                    // Stores rec's hoken location; the repositioning step near the end compares
                    // HOKEN_LOC() with GET_HOKEN_REC(rec).
                    SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

                // 夜間・早朝・休日の再診料がないかをチェック
                    SET_NUM(ref ipkMae,SBL_SEARCH_1_BY_LC(rec, 4115, 3, 0, 0, 2, 144, 0, 0, 0, 0, 0));

					uint chomon = 0;
					uint saiteki = 0;
					SET_NUM(ref chomon,hoken[ipkMae].comeh_no);
					SET_NUM(ref saiteki, hoken[rec].comeh_no);
					// Clearing the low three bits of both values leaves whole-day values in the
					// same units GetComehFromDate produces.
					SET_NUM(ref chomon, chomon - chomon%8);
					SET_NUM(ref saiteki, saiteki - saiteki%8);

					HOKEN_IF((saiteki - chomon)%8 > 8);
						SET_NUM(ref ipkMae, (int)HokenDefined.NOT_EXIST);
					HOKEN_END_IF();

                // 同月内に再診行為があるかチェック
                    HOKEN_IF(HOKEN_NOT_EXIST(ipkMae));
                        // This search passes -2 and R_MUKOU_MUSHI_REC; if no 5520 record follows
                        // its result, it is repeated without R_MUKOU_MUSHI_REC.
                        SET_NUM(ref ipkMae, SBL_SEARCH_1_BY_LC(rec, 4115, 3, -2, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)); // 再診
                        SET_NUM(ref ipkAto, SBL_SEARCH_1_BY_LC(ipkMae, 5520, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)); // 指導管理
                        HOKEN_IF(HOKEN_NOT_EXIST(ipkAto));
                            SET_NUM(ref ipkMae, SBL_SEARCH_1_BY_LC(rec, 4115, 3, -2, 0, 0, 0, 0, 0, 0, 0, 0)); // 救急のみで再診
                        HOKEN_END_IF();

						chomon = 0;
						SET_NUM(ref chomon,hoken[ipkMae].comeh_no);
						SET_NUM(ref chomon, chomon - chomon%8);
						HOKEN_IF((chomon-saiteki)%8 > 8);
							SET_NUM(ref ipkMae, (int)HokenDefined.NOT_EXIST);
						HOKEN_END_IF();

                    HOKEN_END_IF();

                    // These three searches use plain assignment, so they run and overwrite the
                    // variables whatever the HOKEN_IF state is.
                    ipkAto = SBL_SEARCH_1_BY_LC(rec, 5895, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0); // 夜間
                    ipkSubete = SBL_SEARCH_1_BY_LC(rec, 16387, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0); // 救急
                    int ipkJikan = SBL_SEARCH_1_BY_LC(rec, 16388, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0); // 時間帯
                    // Proceeds only with an earlier record in ipkMae and none of the three records
                    // just searched for.
                    HOKEN_IF(HOKEN_EXIST(ipkMae) && HOKEN_NOT_EXIST(ipkAto) && HOKEN_NOT_EXIST(ipkSubete) && HOKEN_NOT_EXIST(ipkJikan));
                        // 指導管理レコードを取得
                            SET_NUM(ref ipkAto, SBL_SEARCH_1_BY_LC(ipkMae, 5520, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                        // 指導管理の年月日（もしくは再診の年月日）で算定範囲の検索
                        HOKEN_IF(HOKEN_EXIST(ipkAto));
                            // Fills MyDate from the period found for ipkAto.
                            CHECK_KIKANNAI_GETKIKAN(R_1SHOHOU, ipkAto, ref MyDate);
                        HOKEN_ELSE();
                            SET_NUM(ref MyDate[0], (int)hoken[ipkMae].year);
                            // year in hoken is kept as an offset from 1900, so 122 becomes 2022.
                            SET_NUM(ref MyDate[0], MyDate[0] + 1900);
                            SET_NUM(ref MyDate[1], (int)hoken[ipkMae].month);
                            SET_NUM(ref MyDate[2], (int)hoken[ipkMae].day);
                        HOKEN_END_IF();

                        // ７日前以降の同一行為を検索
                        if(HO_FLAG())
						{
							UInt32 limitBefor = 0;
							UInt32 loopEnd = 0;
							chomon = 0;
							// loopEnd is the last value on the reference day, since +7 covers
							// every low-three-bit variant; reference 2022-04-10 gives 114512 + 7 =
							// 114519.
							loopEnd = GetComehFromDate(MyDate) + 7;
							// MyDate is overwritten here, so loopEnd has to be computed first.
							Set7DaysBefore(ref MyDate);
							// Seven days before 2022-04-10 is 2022-04-03, giving (37*12+3)*256 +
							// 24 = 114456.
							limitBefor = GetComehFromDate(MyDate);
							// chomon holds rec's unmasked comeh_no, tested against the window
							// limitBefor..loopEnd.
							chomon = hoken[rec].comeh_no; // 基準レコード
                            // Starts from the first record with rec's ID3 and NCODE found by an
                            // R_2WEEK_B search.
                            ipkMae = ((IMCINF07)HC07).MI_cm_check_id3ncode(PHALGO_STRUCT(), rec, R_2WEEK_B, (UInt32)hoken[rec].SHOCHI_ID3(), (UInt32)hoken[rec].SHOCHI_NCODE(), 0);
                            // Walks forward with R_AFTER and stops at the first match dated
                            // limitBefor or later, at rec itself, or when no record remains.
                            while(HOKEN_EXIST(ipkMae) && ipkMae != rec)
							{
								if(hoken[ipkMae].comeh_no >= limitBefor) break; // 打切り
								ipkMae = ((IMCINF07)HC07).MI_cm_check_id3ncode(PHALGO_STRUCT(), ipkMae, R_AFTER, (UInt32)hoken[rec].SHOCHI_ID3(), (UInt32)hoken[rec].SHOCHI_NCODE(), 0);
							}
                            // No other matching record lies between limitBefor and rec, so rec is
                            // treated as the first in the window.
                            HOKEN_IF(HOKEN_NOT_EXIST(ipkMae) || ipkMae == rec);

								// With the 2022-04-10 reference, rec qualifies for comeh_no 114456
								// through 114519.
								HOKEN_IF(chomon >= limitBefor && chomon <= loopEnd);
									// ID3 87 to 89 get a recomputed ten passed to SBL_SANTEI; any
									// other ID3 is set to HO_MUKOU in the HOKEN_ELSE branch.
									HOKEN_IF(hoken[rec].SHOCHI_ID3() >= 87 && hoken[rec].SHOCHI_ID3() <= 89);
										int id_sum = 0;
										SET_NUM(ref id_sum, (int) hoken[rec].id_sum);
										int ten = 0;
										HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1112, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1113, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
											// ten is id_sum less the two GETTEN amounts for 1113;
											// for example, id_sum 500 with GETTEN results 200 and
											// 150 leaves 150.
											SET_NUM(ref ten, (int)(id_sum - (
												GETTEN(rec, 1113, 88, 1037, 2, TEN_TANJUNSATUEI(IsDigitalSatsuei(rec))) + 
												GETTEN(rec, 1113, 88, 1037, 1, TEN_TANJUNSINDAN1()))));

										HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1114, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
											if(HO_FLAG())SET_NUM(ref ten, (double)(id_sum - GETTEN(rec, 1114, 89, 1000, 2, TEN_TANJUNSATUEI(IsDigitalSatsuei(rec)))));
										HOKEN_ELSE();
											// With neither 1112, 1113 nor 1114 found, only the
											// master points are taken off: id_sum 300 and
											// MASTER_TEN 300 give 0.
											SET_NUM(ref ten, id_sum - hoken[rec].MASTER_TEN());
										HOKEN_END_IF();

										SBL_SANTEI(rec, rec, logic, ten, 1);
										// A ten of zero or less, as in the previous example, also
										// sets the 5625 and 1698 records found from rec to
										// HO_MUKOU.
										HOKEN_IF(ten <= 0);
											ipkSubete = SBL_SEARCH_1_BY_LC(rec, 5625, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
											HOKEN_IF(HOKEN_EXIST(ipkSubete));
												SBL_JYOUTAI_KETUSTEI(ipkSubete ,5625, HO_MUKOU);
											HOKEN_END_IF();
											ipkSubete = SBL_SEARCH_1_BY_LC(rec, 1698, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
											HOKEN_IF(HOKEN_EXIST(ipkSubete));
												SBL_JYOUTAI_KETUSTEI(ipkSubete ,1698, HO_MUKOU);
											HOKEN_END_IF();
										HOKEN_END_IF();
									HOKEN_ELSE();
										SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
										// If the current hoken location differs from rec's, the
										// algorithm record is moved and rec reloaded from REC() so
										// later reads use the new record.
										if(HO_FLAG() && HOKEN_LOC() != GET_HOKEN_REC(rec))
										{
											SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
											rec = REC();
										}
									HOKEN_END_IF();
								HOKEN_END_IF();
							// Reached when the walk stopped at another record with the same ID3
							// and NCODE dated limitBefor or later.
							HOKEN_ELSE();

								HOKEN_IF(chomon >= limitBefor && chomon <= loopEnd);
									SET_NUM(ref chomon, hoken[ipkMae].comeh_no);
									HOKEN_IF(chomon < limitBefor); // 打ち切り日より前
										SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
									HOKEN_END_IF();
								HOKEN_END_IF();

							HOKEN_END_IF();

						}
                    HOKEN_END_IF();
            HOKEN_END_IF();//HOKEN_IF(logic == 2802);
        }
        #endregion


        }
}
