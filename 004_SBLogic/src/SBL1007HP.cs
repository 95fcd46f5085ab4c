/*
 * Runs the receipt check for logic 1007. It tells the caller which logic and past-receipt entries
 * it needs. CalcHP_Core chooses the point value and count rule for the current record and marks
 * the logic when a medicine-group check fails. In Hoken7Mode it may first insert a start-date
 * record, and SearchAndSetKaishibi looks up a date and writes it once CHECK_USER confirms.
 * Branching goes through HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF pairs read back by HO_FLAG(), so their
 * nesting and order are part of the logic.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using SBLBase;
using System.Collections.Generic;

namespace SBLogic
{
    /// <summary>
    /// 特定薬剤治療管理
    /// </summary>
    [Guid("5de91f2d-f465-4fd7-9aae-de957a99f637")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1007HP : SBLBaseHP, ISBLogicHP
    {
        #region private変数

        /// <summary>
        /// The single entry that GetLogicsHP hands to ParseMyLogic to build the UInt32 logic list
        /// this class answers for.
        /// </summary>
        private string[] MyLogic = { "0-1007", };
        /// <summary>
        /// Returned unchanged by SBPhase and never reassigned in this class.
        /// </summary>
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        #endregion

        //--------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------
        ///<summary>
        ///コンストラクタ
        ///</summary>

        public SBL1007HP()
            : base()
        { }

        // ISBLogicHP メンバ

        //--------------------------------------------------------
        // 使用するロジックの一覧を呼び出し側に返す
        //--------------------------------------------------------
        ///<summary>
        ///使用するロジックの一覧を呼び出し側に返す
        ///</summary>
        ///<returns>
        ///ロジックの一覧</returns>

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //--------------------------------------------------------
        // 過去レセ読込で使用するメソッド
        // 当該レセから過去日数分遡った範囲を対象。
        // レセコンで指定されている取捨範囲を越えて読み込めないので注意！
        // 例えば、6ヶ月前レセ → 取捨範囲（診療年月１３～、対象年月１３～）
        //         7ヶ月前レセ（取り捨てられる為、td変換で読み込まれない）
        //         8ヶ月前レセ（取り捨てられる為、td変換で読み込まれない）
        //         ・・・
        //    の様に３年前まで絞りこまれている（本データ作成時はレセコンのマスタ値を使用）
        //--------------------------------------------------------
        ///<summary>
        ///        過去レセ読込で使用するメソッド
        /// 当該レセから過去日数分遡った範囲を対象。
        /// レセコンで指定されている取捨範囲を越えて読み込めないので注意！
        /// 例えば、6ヶ月前レセ → 取捨範囲（診療年月１３～、対象年月１３～）
        ///         7ヶ月前レセ（取り捨てられる為、td変換で読み込まれない）
        ///         8ヶ月前レセ（取り捨てられる為、td変換で読み込まれない）
        ///         ・・・
        ///    の様に３年前まで絞りこまれている（本データ作成時はレセコンのマスタ値を使用）
        ///</summary>

        public override string[] ReadPast()
        {
            // With this setting at 1 the 16300 entry is left out and the 1007 entry carries 0
            // instead of 12 in its third field. SearchAndSetKaishibi, the method here that
            // searches logic 16300, returns false before searching when the same setting is 1.
            if (SBLBase.HokenDefined.GS.SBL_TOKUTEIYAKUZAI_NOINSERT == 1)
            {
                // Entries 16301 to 16314 are the fourteen groups that the loop at the end of
                // CalcHP_Core checks.
                return new string[] { "1007,月,0,1,1007,0,0,0,1", "1007,月,0,1,16301,0,0,0,1", "1007,月,0,1,16302,0,0,0,1", "1007,月,0,1,16303,0,0,0,1", "1007,月,0,1,16304,0,0,0,1", "1007,月,0,1,16305,0,0,0,1", "1007,月,0,1,16306,0,0,0,1", "1007,月,0,1,16307,0,0,0,1", "1007,月,0,1,16308,0,0,0,1", "1007,月,0,1,16309,0,0,0,1", "1007,月,0,1,16310,0,0,0,1", "1007,月,0,1,16311,0,0,0,1", "1007,月,0,1,16312,0,0,0,1", "1007,月,0,1,16313,0,0,0,1", "1007,月,0,1,16314,0,0,0,1" };
            }

            // Default list: 1007 and 16300 carry 12 in the third field where every other entry
            // carries 0. Logic 16300 is the one SearchAndSetKaishibi searches for.
            return new string[] { "1007,月,12,1,1007,0,0,0,1", "1007,月,12,1,16300,0,0,0,1", "1007,月,0,1,16301,0,0,0,1", "1007,月,0,1,16302,0,0,0,1", "1007,月,0,1,16303,0,0,0,1", "1007,月,0,1,16304,0,0,0,1", "1007,月,0,1,16305,0,0,0,1", "1007,月,0,1,16306,0,0,0,1", "1007,月,0,1,16307,0,0,0,1", "1007,月,0,1,16308,0,0,0,1", "1007,月,0,1,16309,0,0,0,1", "1007,月,0,1,16310,0,0,0,1", "1007,月,0,1,16311,0,0,0,1", "1007,月,0,1,16312,0,0,0,1", "1007,月,0,1,16313,0,0,0,1", "1007,月,0,1,16314,0,0,0,1" };
        }

        //--------------------------------------------------------
        // HPチェック呼出から算定対象ロジック判断処理までの仲介的な処理
        //--------------------------------------------------------
        ///<summary>
        ///HPチェック呼出から算定対象ロジック判断処理までの仲介的な処理
        ///</summary>

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        // 基本属性のメソッドはオーバーライドが必須

        //--------------------------------------------------------
        // 算定開始年月日を返すメソッド
        //--------------------------------------------------------
        ///<summary>
        /// 算定開始年月日を返すメソッド
        ///</summary>
        /// <returns>算定開始年月日</returns>

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //--------------------------------------------------------
        // 算定終了年月日を返すメソッド
        //--------------------------------------------------------
        ///<summary>
        /// 算定終了年月日を返すメソッド
        ///</summary>
        /// <returns>算定終了年月日</returns>

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //--------------------------------------------------------
        // SB診療区分を返すメソッド
        //--------------------------------------------------------
        ///<summary>
        /// SB診療区分を返すメソッド
        ///</summary>
        /// <returns>SB診療区分</returns>

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        //--------------------------------------------------------
        // HPチェック（伝票単位）
        //--------------------------------------------------------
        ///<summary>
        /// HPチェック（伝票単位）
        /// </summary>
        /// <param name="AlgoHandle">アルゴへのインターフェイス</param>
        /// <param name="AlgoRec">呼び出し時の注目レコードの位置</param>
        /// <param name="Algologic">それぞれのロジックのトップレコードの位置</param>
        /// <param name="Algo_Hoken_if_buf">HOKEN_IFのどの深さのチェックを行っているか</param>

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //--------------------------------------------------------
        // HPチェック（伝票単位）の本処理
        //--------------------------------------------------------
        //    1                    10                   20                   30                   40                   50                   60                   70                   80          
        //2345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
        ///<summary>
        /// HPチェック
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 変数宣言
            Int32 algoLogic = 0;
            // Location of the start-date record. KASAN_AND_SETLOC_LOGIC sets it when one is
            // inserted, and the search before the main check reads it again.
            Int32 algoMedHokenRec = 0;
            int existRec = 0;
            // Date read from an existing start-date record. It stays 0 when none is found and goes
            // to SearchAndSetKaishibi as the date to compare against; bit 0 of dateFlag decides
            // whether that record counts as present.
            int kaishiYear = 0, kaishiMonth = 0, kaishiDay = 0, dateFlag = 0;

            #region [10]特定薬剤治療管理料開始日付即時挿入
            // Section [10] runs only in Hoken7Mode. Its two HOKEN_IF calls nest and are closed by
            // the two HOKEN_END_IF calls at the end of the section.
            if (SBLBase.HokenDefined.Hoken7Mode)
            {
                // A start date is inserted only when all three hold: the current record is not
                // itself TOKUTEIYAKU with NCODE 1, no logic-6147 record is found, and id_hogai is
                // 0.
                HOKEN_IF((hoken[rec].SHOCHI_ID3() != SBLBase.HokenDefined.TOKUTEIYAKU || hoken[rec].SHOCHI_NCODE() != 1)
                         && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6147, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                         && hoken[rec].id_hogai == 0);
                // An existing start-date record makes the inner HOKEN_IF false, so no second one
                // is inserted.
                existRec = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC);
                Array usedArray = new int[5];
                int dummy = 0;

                // HO_FLAG() reports the outer HOKEN_IF outcome, so the date lookup runs only when
                // the insert condition holds.
                if (HO_FLAG())
                {
                    dummy = SBL_SEARCH_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 7, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref usedArray);
                    if (dummy > 0)
                    {
                        ((SailBoatLib.IMCINF07)(HokenDefined.HC07)).GetDate(PHALGO_STRUCT(), (int)usedArray.GetValue(0), out kaishiYear, out kaishiMonth, out kaishiDay, out dateFlag);
                        // Bit 0 set on the found date sets existRec to -1, so HOKEN_NOT_EXIST
                        // below is true and a new start-date record is inserted despite the
                        // existing one. For example, dateFlag 3 takes this path and dateFlag 2
                        // does not.
                        if ((dateFlag & 1) == 1)
                        {
                            existRec = -1;
                        }
                    }
                    usedArray = null;
                }

                HOKEN_IF(HOKEN_NOT_EXIST(existRec));
                if (HO_FLAG())
                {
                    // Adds an ID_SUUJI_SHUSHOKU record and stores its location in algoMedHokenRec
                    // for the calls that follow.
                    KASAN_AND_SETLOC_LOGIC(SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref algoMedHokenRec, 992);
                    if (HO_FLAG())
                    {
                        // rec is re-read from REC() after the insert, before hoken is indexed with
                        // it again.
                        rec = REC();
                        hoken[algoMedHokenRec].status.make_de_tukurareta = 1;
                    }

                    // True means the date was kept or written. On false the new record only gets
                    // the TANNI_JIKOKU unit and its label text.
                    if (SearchAndSetKaishibi(algoMedHokenRec, kaishiYear, kaishiMonth, kaishiDay) == false)
                    {
                        SET_SUUJI_SHUSHOKU(algoMedHokenRec,
                                            SBLBase.HokenDefined.TANNI_JIKOKU,
                                            "特定薬剤治療管理料開始日");
                    }
                }
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            #endregion

            // Main check: finds the start-date record again, whether it was inserted above or
            // already present.
            algoMedHokenRec = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC);
            // When the current record is itself TOKUTEIYAKU with NCODE 1, algoMedHokenRec is set
            // to NOT_EXIST, so no start-date record takes part in the checks below.
            HOKEN_IF((hoken[rec].SHOCHI_ID3() == SBLBase.HokenDefined.TOKUTEIYAKU) && (hoken[rec].SHOCHI_NCODE() == 1));
            SET_NUM(ref algoMedHokenRec, HokenDefined.NOT_EXIST);
            HOKEN_END_IF();

            // A logic-5849 hit whose MASTER_TEN is 0 is enough on its own to take the half-point
            // branch below.
            algoLogic = SBL_SEARCH_1_BY_LC(rec, 5849, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC);

            // Same 5849 search with trailing arguments 2, 2. Any hit blocks both the half-point
            // branch and the SBL_SANTEI step in the else branch.
            int kusuri7KousatsuTenchouKetteiIf = SBL_SEARCH_1_BY_LC(rec, 5849, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 2, 2);
            int tokubetukanri3KakoJyushinNai = SBL_SEARCH_1_BY_LC(rec, 4880, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC);
            int[] outfrom3m_opt_1 = new int[3];
            int _R_cal = 0;
            int val_i = 0;

            // While CHECK_KEISAN_HANNI places the calculation date between 0 and H12_START_DATE, a
            // logic-4880 hit is discarded and cannot block the half-point branch.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H12_START_DATE));
            {
                SET_NUM(ref tokubetukanri3KakoJyushinNai, HokenDefined.NOT_EXIST);
            }
            HOKEN_END_IF();

            //３カ月以内（前医療機関での測定を含む）に臨時に投薬により算定が行われておらず
            //且つ、３月以内に特定薬剤加算、特定薬剤治療管理料２（測定後投与開始日から１４日以内の場合の特定薬剤加算）
            //又は特定薬剤治療評価料（２回目以降の特定薬剤加算）を算定していない場合
            HOKEN_IF(CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_CAL_3M, algoMedHokenRec, ref outfrom3m_opt_1) == 0
                && HOKEN_NOT_EXIST(kusuri7KousatsuTenchouKetteiIf)
                && HOKEN_NOT_EXIST(tokubetukanri3KakoJyushinNai) || (HOKEN_EXIST(algoLogic) && hoken[algoLogic].MASTER_TEN() == 0));
            {
                // Because && binds tighter than ||, the condition reads: (three-month check
                // returns 0, and neither the 5849 (2, 2) hit nor the 4880 hit exists) or (5849
                // found with MASTER_TEN 0). This branch halves MASTER_TEN: 470 gives 470/2d = 235
                // passed to R4SHA5NYU. CHECK_KIKANNAI_GETKIKAN also fills outfrom3m_opt_1, which
                // the else branch reads.
                SET_NUM(ref val_i, R4SHA5NYU(hoken[rec].MASTER_TEN() / 2d));
                SETDENCD_CODE(rec, SBLBase.HokenDefined.TOKUTEIYAKU, 1, 0);
            }
            HOKEN_ELSE();
            {
                // Otherwise val_i is the full MASTER_TEN.
                SET_NUM(ref val_i, hoken[rec].MASTER_TEN());
                // Requires a start-date record, a nonzero third element from the three-month
                // check, and no 5849 (2, 2) hit. SBL_SANTEI is then called for the start-date
                // record with rec, its logic from HOK_LOGIC, and 0 points.
                HOKEN_IF(HOKEN_EXIST(algoMedHokenRec) && (outfrom3m_opt_1[2] != 0) && (HOKEN_NOT_EXIST(kusuri7KousatsuTenchouKetteiIf)));
                {
                    SBL_SANTEI(algoMedHokenRec, rec, (uint)HOK_LOGIC(algoMedHokenRec, 0), 0, 1);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // _R_cal starts at 1 and becomes 2 only on the path below. It is the second argument
            // to SANTEI_CK_WITH_KUSURI.
            SET_NUM(ref _R_cal, 1);

            // algoLogic is reused for a 5849 search with trailing arguments 1, 1. A hit whose
            // MASTER_TEN is 1 either changes _R_cal or doubles val_i, depending on the date.
            algoLogic = SBL_SEARCH_1_BY_LC(rec, 5849, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1);
            HOKEN_IF(HOKEN_EXIST(algoLogic) && hoken[algoLogic].MASTER_TEN() == 1);
            {
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SET_NUM(ref _R_cal, 2);
                }
                HOKEN_ELSE();
                {
                    // Outside the H12_START_DATE to KEISAN_END_DATE range val_i is doubled
                    // instead: 235 from the half branch becomes 470, and 470 from the full branch
                    // becomes 940.
                    SET_NUM(ref val_i, val_i * 2);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Logic list for the count check: this class's logic followed by 0.
            uint[] temp7 = {
                            logic
                            , 0
                            };

            // Final count check over R_CAL_1M. With the 5849 (1, 1) flag inside the date range it
            // runs with _R_cal 2 at the chosen value; in every other case _R_cal is 1.
            SANTEI_CK_WITH_KUSURI(HokenDefined.R_CAL_1M, _R_cal, temp7, val_i);

            #region [20]抗悪性腫瘍別

            //	特定薬剤治療管理を算定する場合には以下の項目は算定できない
            for (UInt32 L_l = 1; L_l <= 14; L_l++)
            {
                // L_l 1 to 14 covers groups 16301 to 16314, the same codes ReadPast lists. Each
                // failing group marks this logic HO_HYOUKA | HO_MUKOU for rec, and several
                // failures repeat the same mark.
                if (!CheckSameTargetMedGroup(logic, 16300 + L_l))
                {
                    SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_HYOUKA | SBLBase.HokenDefined.HO_MUKOU);
                }
            }
            // Group 16316 is checked the same way, outside the loop.
            if (!CheckSameTargetMedGroup(logic, 16316))
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_HYOUKA | SBLBase.HokenDefined.HO_MUKOU);
            }

            #endregion
        }

        /// <summary>
        /// Finds a start date for the record at loc and writes it there once the user confirms. The
        /// date comes from the first logic-16300 hit that carries the wYea/wMon code and a
        /// logic-5374 note; failing that, the first 16300 hit's own date; with no 16300 record from
        /// REC(), loc's own date. Returns true when that date equals orgyear/orgmonth/orgday or was
        /// written, and false otherwise.
        /// </summary>
        private bool SearchAndSetKaishibi(int loc, int orgyear, int orgmonth, int orgday)
        {
            // HO_FLAG() here is the caller's HOKEN_IF state, so nothing is searched unless the
            // insert condition in CalcHP_Core holds.
            if (HO_FLAG() == false) return false;
            if (HokenDefined.GS.SBL_TOKUTEIYAKUZAI_NOINSERT == 1) return false;

            int recTekiyo;
            // Holds up to 20 logic-16300 hits from loc; the scan below stops at the first -1.
            Array usedArray = new int[20];
            Array usedArray2;
            Array usedArray3;
            int dummy, dummy2 = 0, wYea = 0, wMon = 0, Wday_get;
            int year = 0, month = 0, day = 0;

            // A logic-16300 record found from REC() supplies the code pair (SHOCHI_ID3,
            // SHOCHI_NCODE) looked for in each hit.
            Wday_get = SBL_SEARCH_1_BY_LC(REC(), 16300, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (Wday_get != -1)
            {
                wYea = (int)hoken[Wday_get].SHOCHI_ID3();
                wMon = (int)hoken[Wday_get].SHOCHI_NCODE();
            }
            else if (year == 0 && month == 0 && day == 0)
            {
                // year, month and day are still 0 at this point, so this branch always runs when
                // no 16300 record is found and takes loc's own date. The stored year needs 1900
                // added.
                year = hoken[loc].year + 1900;
                month = hoken[loc].month;
                day = hoken[loc].day;
            }

            recTekiyo = SBL_SEARCH_BY_LC(loc, 16300, 2, -12, 80, 0, 96, 0, 0, 0, 0, 0, ref usedArray);

            // Without the 16300 record from REC() the scan is skipped and loc's date stands.
            if (recTekiyo > 0 && Wday_get != -1)
            {
                foreach (int val_i in usedArray)
                {
                    if (val_i == -1) break;
                    usedArray3 = new int[5];
                    usedArray2 = new int[5];
                    // Only hits that carry the wYea/wMon code are searched for a 5374 note.
                    dummy = SBL_SEARCH_BY_CODE(val_i, wYea, wMon, -1, 7, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref usedArray2);
                    usedArray2 = null;

                    if (dummy > 0)
                    {
                        int recTekiyo2 = SBL_SEARCH_BY_LC(val_i, 5374, 7, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref usedArray3); // 摘要欄記事
                        // The first note found gives the date, and the loop stops there.
                        if (recTekiyo2 > 0)
                        {
                            ((SailBoatLib.IMCINF07)(HokenDefined.HC07)).GetDate(PHALGO_STRUCT(), (int)usedArray3.GetValue(0), out year, out month, out day, out dummy2);
                            usedArray3 = null;
                            break;
                        }
                        usedArray3 = null;
                    }
                }
                // Hits exist but none gave a date, so the first hit's own date is used, again with
                // 1900 added to the year.
                if (year == 0 && month == 0 && day == 0) // マスタ無いときは初回の使用日
                {
                    int ftmp = (int)usedArray.GetValue(0);
                    year = hoken[ftmp].year + 1900;
                    month = hoken[ftmp].month;
                    day = hoken[ftmp].day;
                }
            }

            usedArray = null;

            // The found date equals the non-zero date the caller read from the existing record.
            // Nothing is written, and true keeps the caller from setting the label.
            if (year != 0 && year == orgyear && month == orgmonth && day == orgday)
            {
                // 変化なしということで処理を抜ける（何もしない）
                return true;
            }

            // Every part must be nonzero before the user is asked. CHECK_USER shows the date, and
            // any nonzero answer accepts it.
            if (year != 0 && month != 0 && day != 0)
            {
                // 「○月を挿入しますがよろしいですか？」
                if (CHECK_USER((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:1007:01 " : "") + "特定薬剤治療管理料の開始日として " + year + "年" + month + "月" + day + "日" + "が見つかりました。この日") != 0)
                {
                    // On acceptance, id_10 and id_10_seikyu are set to 1 and SetDate writes the
                    // date to loc.
                    hoken[loc].id_10 = 1;

                    // そのまま挿入
                    hoken[loc].id_10_seikyu = 1;
                    ((SailBoatLib.IMCINF07)(HokenDefined.HC07)).SetDate(PHALGO_STRUCT(), loc, year, month, day, 1);

                    return true;
                }
            }

            // 挿入しない場合はfalseを返す
            return false;
        }

        /// <summary>
        /// Returns whether group medgrouplc still allows this logic for the current record. It
        /// collects up to 20 section hits for the group, searches each one for logic, and counts
        /// distinct first-hit positions; 16306 allows at most one and every other group allows
        /// none. With HO_FLAG() off on entry it returns false; when no group record is found, cnt
        /// stays 0 and the result is true.
        /// </summary>
        private bool CheckSameTargetMedGroup(UInt32 logic, UInt32 medgrouplc)
        {
            if (HO_FLAG() == false) return false;

            // Positions already counted: two sections whose first logic hit is the same record add
            // 1 to cnt, not 2.
            List<int> diffCode = new List<int>();
            int cnt = 0;
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(REC(), medgrouplc, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                if (HO_FLAG() == true)
                {

                    Array targetSection = new int[20];

                    int targetSecCnt = SBL_SEARCH_BY_LC(REC(), medgrouplc, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref targetSection);
                    if (targetSecCnt > 0)
                    {
                        foreach (int sec in targetSection)
                        {
                            // A value of 0 or below ends the list, which also covers unused slots
                            // of the zero-filled array.
                            if (sec <= 0) break;
                            Array targetArray = new int[10];
                            int targetCnt = SBL_SEARCH_BY_LC(sec, logic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref targetArray);
                            if (targetCnt > 0)
                            {
                                // Only the first hit in each section is compared.
                                if (!diffCode.Contains((int)targetArray.GetValue(0)))
                                {
                                    cnt++;
                                    diffCode.Add((int)targetArray.GetValue(0));
                                }
                            }
                            targetArray = null;
                        }
                    }

                    // For groups 16301 and 16306, any logic-1008 section hit returns false at
                    // once, whatever cnt is.
                    if (medgrouplc == 16301 || medgrouplc == 16306)
                    {
                        Array targetSection2 = new int[20];
                        int targetCnt2 = SBL_SEARCH_BY_LC(REC(), 1008, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref targetSection2);
                        targetSection2 = null;
                        if (targetCnt2 > 0)
                        {
                            return false;
                        }
                    }

                    targetSection = null;
                }
            }
            HOKEN_END_IF();

            diffCode = null;

            //16306だけ2つまでOK
            if (medgrouplc == 16306)
            {
                // Example: first hits at records 12 and 30 give cnt 2 and false; two first hits
                // both at 12 give cnt 1 and true.
                if (cnt > 1) return false;
                return true;
            }

            //そのほかは1つでも存在すればこれ以上はなし
            if (cnt == 0) return true;

            return false;
        }

    }
}
