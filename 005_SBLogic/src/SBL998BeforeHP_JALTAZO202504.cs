/*
 * Runs as the phase SBPHASE_BEFORE10 logic: one CalcHP_Core call applies a fixed sequence of
 * passes, each of which loops over every record of PHALGO_STRUCT() on its own. The passes add
 * logic numbers to records (14959 when insurance logic 10075 or 10076 is present, 5981 for funding
 * numbers 628/728, 16461/16462 next to 16458). They also turn start-date records into selection
 * comments and back, and rewrite ID3/NCODE pairs through ReplaceItem2 from a static table or from
 * the notification logic a record carries. Hoken7Mode decides which records trigger the run and
 * which passes act. IryoJohoConv and AppendYJList are static, so all instances share them.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 査定ロジック「998　前処理（施設用）」の反映処理を行います。
    /// </summary>
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL998BeforeHP_JALTAZO202504 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// 医療情報取得加算の置換テーブルを初期化します。
        /// </summary>
        private void InitIryoJohoConv()
        {
            // Each entry pairs a source ID3/NCODE with its target ID3/NCODE; ReplaceIryoJoho looks
            // records up here through Match. The table is static, so entries added by any instance
            // are seen by every instance.
            IryoJohoConv.Add(new Id3NcodeConvElem(1, 2021, 1, 2022));
            IryoJohoConv.Add(new Id3NcodeConvElem(2, 1054, 2, 1078));
            IryoJohoConv.Add(new Id3NcodeConvElem(2, 1055, 2, 1079));
            IryoJohoConv.Add(new Id3NcodeConvElem(4, 20367, 4, 20368));
            IryoJohoConv.Add(new Id3NcodeConvElem(4, 20369, 4, 20374));
        }

        /// <summary>
        /// この査定ロジックが使用する過去レセロジックのリスト
        /// </summary>
        private string[] MyLogic = new string[] { "0-998" };

        /// <summary>
        /// 複数月にわたる医療行為について今月分と先月以前分を別の医療行為として抽出する処理を行う査定ロジックのリスト
        /// </summary>
        private string[] MyReadPast = new string[0];

        /// <summary>
        /// 算定フェーズの定義
        /// </summary>
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_BEFORE10;

        /// <summary>
        /// <see cref="SBLogic.SBL998BeforeHP_JALTAZO202504"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>
        /// プログラマ向け。<see cref="SBLogic.SBL998BeforeHP_JALTAZO202504"/> クラスのインスタンスが COM を介して作成される時は <see cref="SBLogic.SBL998BeforeHP_JALTAZO202504"/> のインスタンスが作成されます。
        /// </remarks>
        public SBL998BeforeHP_JALTAZO202504()
        {
            // Fills the conversion table at construction, so it is ready before any CalcHP_Core
            // call reaches ReplaceIryoJoho.
            InitIryoJohoConv();
        }

        /// <summary>
        /// 査定ロジックが使用するロジック番号のリストを取得する関数
        /// </summary>
        /// <returns>査定ロジックが使用するロジック番号のリスト</returns>
        public override uint[] GetLogicsHP()
        {
            // The single entry "0-998" is handed to ParseMyLogic to give the logic numbers this
            // class is registered under.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// このロジックで使用する過去レセロジックのリストを取得する関数
        /// </summary>
        /// <returns>このロジックで使用する過去レセロジックのリスト</returns>
        public override string[] ReadPast()
        {
            // An empty array, so this logic asks for no split of multi-month items into this month
            // and earlier months.
            return this.MyReadPast;
        }

        /// <summary>
        /// 介護Dataロジック初期化関数
        /// </summary>
        /// <param name="oVT">介護Dataから渡される引数</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 適用開始日を返す
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            // The start date is fixed here to STARTDATE_202504, while the end date is left to the
            // base class.
            return STARTDATE_202504;
        }

        /// <summary>
        /// 適用終了日を返す
        /// </summary>
        /// <returns>適用終了日</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 算定フェーズを返す
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            // Reports SBPHASE_BEFORE10 rather than SBPHASE_DEFAULT.
            return this.MySBPhase;
        }

        /// <summary>
        /// 医科の過去レセロジックに共通する処理を行います。
        /// </summary>
        /// <param name="AlgoHandle">処理中のブロックを表す識別番号</param>
        /// <param name="AlgoRec">医療行為の ID</param>
        /// <param name="Algologic">過去レセの査定ロジック番号</param>
        /// <param name="Algo_Hoken_if_buf">反映処理で使用する一時的な変数(診療識別)。</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 最初だけ初期化する除外用酬定コードのリスト
        /// </summary>
        private void InitAppendYJList()
        {
            // The dictionary is static, so it is filled only by the first call; without this guard
            // a second Add of the same key would throw ArgumentException.
            if (AppendYJList.Count > 0)
            {
                return;
            }

            // 特殊ケースの追加
            AppendYJList.Add("6250404", 16716);
        }

        /// <summary>
        /// 過去レセロジック固有の処理を行います。
        /// </summary>
        protected override void CalcHP_Core()
        {
            // In Hoken7Mode the passes run for any record whose id_hogai is not 1; otherwise they
            // run only when rec is the record LOCATE_LC finds for this logic over R_ALL, so later
            // records of the same logic return at once.
            if (SBLBase.HokenDefined.Hoken7Mode)
            {
                if (hoken[rec].id_hogai == 1)
                {
                    return; // レセ酬対象のみ処理する
                }
            }
            else
            {
                if (LOCATE_LC(SBLBase.HokenDefined.R_ALL, logic) != rec)
                {
                    return; // ロジックの先頭レコードのみ処理する
                }
            }

            // 介護老健入所者の場合のコメント追加
            KaigoRouken();

            // Runs before the replacement passes and the comment step that follow, so the
            // dictionary is filled by the time they run.
            InitAppendYJList(); // 最初だけ初期化する除外用酬定コードのリスト

            // 開始日と選択式コメントの変換
            KaishibiToAndFromSentakuComment();

            // 法別番号628/728の処理
            Corona628728();

            // ベースアップ評価料
            BaseupKasan();

            // ReplaceIryoJoho acts only in Hoken7Mode, while the three DX passes below run in
            // either mode.
            ReplaceIryoJoho();           // 医療情報取得加算
            ReplaceIryoDX();             // 医療ＤＸ推進体制整備加算
            ReplaceIryoDXIgakukanri();   // 医療ＤＸ推進体制整備加算_医学管理等
            ReplaceIryoDXZaitaku();      // 医療ＤＸ推進体制整備加算_在宅医療

            // 選定療養の酬定コードを選定した旨のコメント付加
            ProcessSenteiRyoyou_AddComment(true);
        }

        /// <summary>
        /// 介護老健入所者の場合のコメント追加
        /// </summary>
        private void KaigoRouken()
        {
            // Nothing happens unless some insurance logic list contains 10075 or 10076; Heisetsu
            // starts true only for 10075.
            if (IsKaigoRoukenHeisetsu() || IsKaigoRoukenSonota())
            {
                bool Heisetsu = IsKaigoRoukenHeisetsu();    // 併設に該当するか
                int CWploop;
                // The range is read again on every iteration, so it follows any change in the
                // record count.
                for (CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
                {
                    // Reset for each record, so a record gets 14959 only from its own checks.
                    bool isKasan = false;
                    // The parent record is used only for the id_3 == 71 test; the other tests read
                    // the record itself.
                    Int32 rec_oya = OYA_REC(CWploop);                   // 親記録

                    // The record qualifies by its id_1 category (SHOSHIN, SAISHIN, SHIDOU, 9,
                    // NAIHUKU through 13, CHUSHA) or by its parent's id_3 being 71.
                    if (hoken[CWploop].id_1 == SBLBase.HokenDefined.SHOSHIN || hoken[CWploop].id_1 == SBLBase.HokenDefined.SAISHIN || hoken[CWploop].id_1 == SBLBase.HokenDefined.SHIDOU || hoken[CWploop].id_1 == 9 ||
                        (hoken[CWploop].id_1 >= SBLBase.HokenDefined.NAIHUKU && hoken[CWploop].id_1 <= 13) || hoken[CWploop].id_1 == SBLBase.HokenDefined.CHUSHA || hoken[rec_oya].id_3 == 71)
                    {
                        // If Heisetsu is false and logic 16202 is found, this branch is skipped;
                        // otherwise the record qualifies only when logic 16203 is also absent.
                        if (Heisetsu || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(CWploop, 16202, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        {
                            if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(CWploop, 16203, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                                isKasan = true;
                        }

                        // For CHUSHA records, the absence of logic 5449 sets isKasan even when the
                        // 16202/16203 checks above left it false.
                        if (hoken[CWploop].id_1 == SBLBase.HokenDefined.CHUSHA)
                        {
                            if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(CWploop, 5449, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                                isKasan = true;
                        }

                        // 除外する薬価コードに前方一致する場合は対象外
                        if (hoken[CWploop].id_1 >= SBLBase.HokenDefined.NAIHUKU && hoken[CWploop].id_1 <= 13)
                        {
                            // Builds the drug code from the record's ID3, NCODE and SEQ, which is
                            // then tested against the YJList prefixes.
                            string YJ = SBLBase.HokenDefined.HC07.GetKuKcode((short)hoken[CWploop].SHOCHI_ID3(), hoken[CWploop].SHOCHI_NCODE(), (int)hoken[CWploop].SHOCHI_SEQ());
                            // The loop does not break, and any matching prefix clears isKasan; for
                            // example a code that begins with "421" matches the first entry and
                            // gets no 14959.
                            foreach (string yj in YJList)
                            {
                                if (YJ.StartsWith(yj))
                                {
                                    isKasan = false;
                                }
                            }
                        }
                    }

                    // Since && binds tighter than ||, this reads as (Heisetsu && 16204 found) ||
                    // 16205 found. Heisetsu is only ever set to true, never back to false. Because
                    // this runs after isKasan is decided, a 16205 hit first affects the next
                    // record.
                    if (Heisetsu && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, 16204, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                        HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, 16205, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        Heisetsu = true;

                    // コメントの追加
                    if (isKasan)
                    {
                        // Adds logic 14959 to the record that passed all checks.
                        ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 14959);
                    }
                }
            }
        }

        /// <summary>
        /// 開始日と選択式コメントの相互変換
        /// </summary>
        private void KaishibiToAndFromSentakuComment()
        {
            // 開始日を選択式コメントへ置換
            if (SBLBase.HokenDefined.GS.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT == 1)
            {
                // Runs only when SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT is 1, and in either
                // Hoken7Mode state.
                for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
                {
                    int sentaku_id3, sentaku_ncode;
                    // The && chain short-circuits, so SearchSentakuCommentInShohou uses the
                    // sentaku_id3/sentaku_ncode values only after HasKaishibiSentakuComment has
                    // returned true and set them.
                    if (hoken[CWploop].id_hogai != 1 && SHOCHI_ID3(CWploop) == 194 && SHOCHI_NCODE(CWploop) == 0 &&
                        HasKaishibiSentakuComment(CWploop, out sentaku_id3, out sentaku_ncode) &&
                        HOKEN_NOT_EXIST(SearchSentakuCommentInShohou(CWploop, sentaku_id3, sentaku_ncode)))
                    {
                        // The start-date record at CWploop is replaced under logic 992 by the
                        // selection comment found above.
                        ReplaceKaishibiToSentakuComment(CWploop, 992, sentaku_id3, sentaku_ncode);
                        // The original start-date record is marked deleted once the comment has
                        // replaced it.
                        hoken[CWploop].status.delete_sareta = 1;
                    }
                }
            }

            // 選択式コメントから開始日を作成
            if (!SBLBase.HokenDefined.Hoken7Mode)
            {
                // The reverse conversion runs only outside Hoken7Mode.
                for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
                {
                    // Applies to records carrying logic 19151 where no 194/0 record is found from
                    // this record, so no start date is built where one already exists.
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, 19151, 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                        HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(CWploop, 194, 0, 0, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        // The id_6 text must hold "id=" and "nc=" fields, each closed by a comma;
                        // any missing part skips the record.
                        string comment = hoken[CWploop].id_6_c_str;
                        int pos = comment.IndexOf("id=");
                        if (pos != -1)
                        {
                            int end = comment.IndexOf(",", pos);
                            if (end != -1)
                            {
                                int id3 = 0;
                                // The value runs from just after "id=" to the next comma; for
                                // "id=12,nc=345," pos is 0 and end is 5, giving Substring(3, 2) =
                                // "12".
                                string id3_str = comment.Substring(pos + 3, end - pos - 3);
                                if (int.TryParse(id3_str, out id3))
                                {
                                    // "nc=" is searched for from the start of the text again, not
                                    // from after the id field.
                                    pos = comment.IndexOf("nc=");
                                    if (pos != -1)
                                    {
                                        end = comment.IndexOf(",", pos);
                                        if (end != -1)
                                        {
                                            int ncode = 0;
                                            string ncode_str = comment.Substring(pos + 3, end - pos - 3);
                                            if (int.TryParse(ncode_str, out ncode))
                                            {
                                                try
                                                {
                                                    int shohou_id3, shohou_ncode;
                                                    // A start date is built only when the prescription
                                                    // holds a start-date selection comment with the same
                                                    // id3 and ncode as parsed from the text.
                                                    if (HasKaishibiSentakuCommentInShohou(CWploop, out shohou_id3, out shohou_ncode) && shohou_id3 == id3 && shohou_ncode == ncode)
                                                    {
                                                        DateTime kaishibi = default(DateTime);
                                                        comment = hoken[CWploop].id_6_c_str;
                                                        // The date comes from the first three '<'-delimited
                                                        // fields. For "a<2025>b<4>c<1>" the split gives "a",
                                                        // "2025>b", "4>c" and "1>", so year 2025, month 4,
                                                        // day 1.
                                                        string[] parts = comment.Split('<');
                                                        // With fewer than four parts, kaishibi stays
                                                        // default(DateTime), so SetDate below receives year
                                                        // 1, month 1, day 1.
                                                        if (parts.GetLength(0) >= 4)
                                                        {
                                                            string year_str = parts[1].Substring(0, parts[1].IndexOf(">"));
                                                            string month_str = parts[2].Substring(0, parts[2].IndexOf(">"));
                                                            string day_str = parts[3].Substring(0, parts[3].IndexOf(">"));
                                                            int year, month, day;
                                                            // TryParse failures are not checked, so a bad field
                                                            // gives 0 and the DateTime constructor throws. A
                                                            // missing '>' makes Substring throw as well. Both
                                                            // exceptions land in the empty catch, and no record
                                                            // is inserted.
                                                            int.TryParse(year_str, out year);
                                                            int.TryParse(month_str, out month);
                                                            int.TryParse(day_str, out day);
                                                            kaishibi = new DateTime(year, month, day);
                                                        }

                                                        Int32 rec_oya = OYA_REC(CWploop);
                                                        // The new record is requested just after CWploop
                                                        // under the parent, with code 194/0 and logic 992;
                                                        // both record numbers are passed by ref, so the
                                                        // insert may update them.
                                                        Int32 rec_new = CWploop + 1;
                                                        SBLBase.HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec_oya, 992, ref rec_new, SHOCHI_ID3(rec_oya), SHOCHI_NCODE(rec_oya), 194, 0, 0);
                                                        // The inserted record is flagged as not made by the
                                                        // system and as deleted, given the TANNI_JIKOKU
                                                        // unit, and then stamped with the parsed date.
                                                        hoken[rec_new].status.make_de_tukurareta = 0;
                                                        hoken[rec_new].status.delete_sareta = 1;
                                                        hoken[rec_new].id_10_seikyu = (byte)SBLBase.HokenDefined.TANNI_JIKOKU;
                                                        SBLBase.HokenDefined.HC07.SetDate(PHALGO_STRUCT(), rec_new, kaishibi.Year, kaishibi.Month, kaishibi.Day, 1);
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 法別番号628/728の処理
        /// </summary>
        private void Corona628728()
        {
            // A record with funding number 628 gets 5981 directly. For 728, logic 5981 is spread
            // to every record with the same comeh_no.
            for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
            {
                if (GET_HOBETU(CWploop) == 628)
                {
                    ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 5981);
                }
                else if (GET_HOBETU(CWploop) == 728)
                {
                    // comeh_no groups the records to mark; the inner loop scans the whole
                    // structure for each 728 record.
                    uint comeh_no = hoken[CWploop].comeh_no;
                    for (Int32 i = 0; i < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
                    {
                        // ID3 120 records are excluded, and records that already carry 5981 are
                        // skipped, so repeated 728 records do not add it twice.
                        if (hoken[i].comeh_no == comeh_no && SHOCHI_ID3(i) != 120 &&
                            HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i, 5981, 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        {
                            ADD_LOGIC_TO_HOKEN_STRUCT(i, 5981);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ベースアップ評価料
        /// </summary>
        private void BaseupKasan()
        {
            // Only records that carry 16458 are examined.
            for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, 16458, 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    SBLBase.LogicPair pair1 = new SBLBase.LogicPair(2047, 14943);
                    SBLBase.LogicPair pair2 = new SBLBase.LogicPair(2044, 14943);
                    SBLBase.LogicPair pair3 = new SBLBase.LogicPair(2051, 18543);
                    SBLBase.LogicPair pair4 = new SBLBase.LogicPair(2051, 18544);

                    // For pair1 and pair2 alike, 16461 is added when the pair's LogicNum is found
                    // both by the search with 8 and by the search with 4 and 208.
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, pair1.LogicNum, 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                        HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, pair1.LogicNum, 4, 0, 0, 0, 208, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 16461);
                    }
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, pair2.LogicNum, 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                        HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, pair2.LogicNum, 4, 0, 0, 0, 208, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 16461);
                    }
                    // 16462 is added when pair4's LogicNum is found and pair3's LogicNum is absent
                    // from the search with 5.
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop, pair4.LogicNum, 8, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                        HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(CWploop, pair3.LogicNum, 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 16462);
                    }
                }
            }
        }

        /// <summary>
        /// 保険ロジックに介護老健(併設)が含まれるか
        /// </summary>
        private bool IsKaigoRoukenHeisetsu()
        {
            // Scans each of person.ho_ct insurance entries for logic 10075; with ho_ct 0 the
            // result is false.
            SBLBase.CPerson person = new SBLBase.CPerson();
            Array hologics = new uint[10];
            for (int i = 0; i < person.ho_ct; i++)
            {
                // Fills the ten-slot hologics array for insurance entry i, and all ten slots are
                // then compared.
                SBLBase.HokenDefined.HC07.FI_GET_NUM_PERSON_HONAME_HOLOGIC(PHALGO_STRUCT(), i, ref hologics);
                for (int j = 0; j < 10; j++)
                {
                    if ((uint)hologics.GetValue(j) == 10075)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 保険ロジックに介護老健(その他)が含まれるか
        /// </summary>
        private bool IsKaigoRoukenSonota()
        {
            // Same scan as IsKaigoRoukenHeisetsu, but it looks for 10076.
            SBLBase.CPerson person = new SBLBase.CPerson();
            Array hologics = new uint[10];
            for (int i = 0; i < person.ho_ct; i++)
            {
                SBLBase.HokenDefined.HC07.FI_GET_NUM_PERSON_HONAME_HOLOGIC(PHALGO_STRUCT(), i, ref hologics);
                for (int j = 0; j < 10; j++)
                {
                    if ((uint)hologics.GetValue(j) == 10076)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 除外する薬価コード(前方一致)のリスト
        /// </summary>
        private static string[] YJList =
        {
            "421",
            "422",
            "423",
            "424",
            "429",
            "3999412",
            "3999413",
            "3999427",
            "3999425",
            "6399407",
            "6399402",
            "6399408",
            "6399406",
            "6399422",
            "6399416",
            "6399420",
            "6399419",
            "6250",
        };

        /// <summary>
        /// 除外用酬定コードのリスト
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Int32> AppendYJList = new System.Collections.Generic.Dictionary<string, Int32>();

        /// <summary>
        /// ID3+NCODE変換テーブル
        /// </summary>
        private static Id3NcodeConvTable IryoJohoConv = new Id3NcodeConvTable();

        /// <summary>
        /// ３２－１３医療情報取得加算
        /// </summary>
        public void ReplaceIryoJoho() // 施設
        {
            // Acts only in Hoken7Mode.
            if (!SBLBase.HokenDefined.Hoken7Mode)
            {
                return;
            }

            // The method stops when CHECK_KEISAN_HANNI returns true for the calculation date
            // against bounds 0 and STARTDATE_202412.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, STARTDATE_202412))
            {
                return;
            }

            for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
            {
                if (hoken[CWploop] .id_hogai == 0) // 当該患者
                {
                    // 2024.12月診療分以降
                    if (hoken[CWploop].comeh_no >= make_cvisit(2024, 12, 1))
                    {
                        // 1-2021 → 1-2022
                        // 2-1054 → 2-1078
                        // 2-1055 → 2-1079
                        // 4-20367 → 4-20368
                        // 4-20369 → 4-20374
                        if (IryoJohoConv.Match(SHOCHI_ID3(CWploop), SHOCHI_NCODE(CWploop),
                                    out Int32 after_id, out Int32 after_nc))
                        {
                            // 当該項目を、ターゲット(after_id, after_nc)に置換
                            ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 992);

                            // CWploop is passed by ref, so the loop goes on from whatever index
                            // ReplaceItem2 leaves it at.
                            SBLBase.HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref CWploop,
                                992, RET_HO_FLAG(), after_id, after_nc, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ３１－２２医療ＤＸ推進体制整備加算
        /// </summary>
        public void ReplaceIryoDX() // 施設
        {
            // No Hoken7Mode or date gate here; every record of the patient with ID3 1 and one of
            // the six listed NCODEs is checked.
            for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
            {
                if (hoken[CWploop].id_hogai == 0) // 当該患者
                {
                    // after_nikkin is the target ID3 given to ReplaceItem2, and it is the same ID3
                    // 1 as the source, so only NCODE changes.
                    Int32 after_nikkin = 1;
                    Int32 after_ncode  = 0;
                    if (SHOCHI_ID3(CWploop) == 1) // 施設
                    {
                        if (SHOCHI_NCODE(CWploop) == 2026 ||
                            SHOCHI_NCODE(CWploop) == 2036 ||
                            SHOCHI_NCODE(CWploop) == 2037 ||
                            SHOCHI_NCODE(CWploop) == 2038 ||
                            SHOCHI_NCODE(CWploop) == 2039 ||
                            SHOCHI_NCODE(CWploop) == 2040)
                        {
                            bool replace = false;

                            // The notification logics are tested in the fixed order 6555, 6556,
                            // 6507, 6557, 6558, 6559, and the first one found picks the target
                            // NCODE.
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6555/* 届出届出番号（訪看）051_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:002経過措置
                                after_ncode = 2036;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6556/* 届出届出番号（訪看）052_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:004経過措置
                                after_ncode = 2037;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6507/* 届出届出番号（訪看）001_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:002
                                after_ncode = 2026;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6557/* 届出届出番号（訪看）053_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:006経過措置
                                after_ncode = 2038;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6558/* 届出届出番号（訪看）054_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:008経過措置
                                after_ncode = 2039;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6559/* 届出届出番号（訪看）055_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:008
                                after_ncode = 2040;
                            }

                            // With no notification found, after_ncode stays 0 and nothing is
                            // replaced. For NCODE 2026 where 6556 is found, the target is 2037,
                            // which differs, so the record is replaced by 1-2037. A record already
                            // at its target is left alone.
                            if (after_ncode > 0 && SHOCHI_NCODE(CWploop) != after_ncode)
                            {
                                // 置換
                                replace = true;
                            }

                            if (replace)
                            {
                                // 当該項目を、ターゲット(after_id, after_nc)に置換
                                ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 992);

                                // CWploop is passed by ref, so the replacement can move the loop
                                // position.
                                SBLBase.HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref CWploop,
                                    992, RET_HO_FLAG(), after_nikkin, after_ncode, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ３１－２２医療ＤＸ推進体制整備加算_医学管理等算定分
        /// </summary>
        public void ReplaceIryoDXIgakukanri()
        {
            // Same scheme as ReplaceIryoDX, but for ID3 4 and NCODEs 20371 and 20376 to 20380.
            for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
            {
                if (hoken[CWploop].id_hogai == 0) // 当該患者
                {
                    // The target ID3 4 equals the source ID3, so only NCODE is rewritten.
                    int nikkin_option = 4;
                    Int32 after_ncode = 0;
                    if (SHOCHI_ID3(CWploop) == 4) // 医学管理等
                    {
                        // 2025.6月版   2025.5月算定対象　医療DX加算
                        if (SHOCHI_NCODE(CWploop) == 20371 ||
                            SHOCHI_NCODE(CWploop) == 20376 ||
                            SHOCHI_NCODE(CWploop) == 20377 ||
                            SHOCHI_NCODE(CWploop) == 20378 ||
                            SHOCHI_NCODE(CWploop) == 20379 ||
                            SHOCHI_NCODE(CWploop) == 20380)
                        {
                            bool replace = false;

                            // The order 6555, 6556, 6507, 6557, 6558, 6559 maps in turn to 20376,
                            // 20377, 20371, 20378, 20379, 20380.
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6555/* 届出届出番号（訪看）051_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:002経過措置
                                after_ncode = 20376;  // 施設
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6556/* 届出届出番号（訪看）052_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:004経過措置
                                after_ncode = 20377;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6507/* 届出届出番号（訪看）001_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:002
                                after_ncode = 20371; // 施設
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6557/* 届出届出番号（訪看）053_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:006経過措置
                                after_ncode = 20378;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6558/* 届出届出番号（訪看）054_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:008経過措置
                                after_ncode = 20379;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(CWploop /*検索開始レセプトID*/, 6559/* 届出届出番号（訪看）055_正常に選択されていない場合は0*/, 6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 訪看届出:008
                                after_ncode = 20380;
                            }

                            // For example, NCODE 20371 with 6558 found gets target 20379 and is
                            // replaced; with no notification found, after_ncode stays 0 and
                            // nothing changes.
                            if (after_ncode > 0 && SHOCHI_NCODE(CWploop) != after_ncode)
                            {
                                // 置換
                                replace = true;
                            }

                            if (replace)
                            {
                                // 当該項目を、ターゲット(after_id, after_nc)に置換
                                ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 992);

                                // The loop index is passed by ref and may be moved by the
                                // replacement.
                                SBLBase.HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref CWploop,
                                    992, RET_HO_FLAG(), nikkin_option, after_ncode, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ３１－２２医療ＤＸ推進体制整備加算_在宅医療算定分
        /// </summary>
        public void ReplaceIryoDXZaitaku()
        {
            // Handles ID3 35 in two blocks: NCODE 1359/1401, then 1368/1402.
            for (Int32 CWploop = 0; CWploop < SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); CWploop++)
            {
                if (hoken[CWploop].id_hogai == 0) // 当該患者
                {
                    int nikkin_option = 35;
                    Int32 after_ncode = 0;
                    if (SHOCHI_ID3(CWploop) == 35) // 在宅
                    {
                        // 2025.6月版   2025.5月算定対象　医療DX加算（在宅訪問）
                        if (SHOCHI_NCODE(CWploop) == 1359 ||
                            SHOCHI_NCODE(CWploop) == 1401)
                        {
                            bool replace = false;

                            // Each group is searched as one array ending with 0. Any of 6555, 6556
                            // or 6507 selects the first code of the block, else any of 6557, 6558
                            // or 6559 selects the second.
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(CWploop /*検索開始レセプトID*/,
                                new uint[]{6555 /* 届出届出番号（訪看）051_正常に選択されていない場合は0*/,
                                           6556 /* 届出届出番号（訪看）052_正常に選択されていない場合は0*/,
                                           6507 /* 届出届出番号（訪看）001_正常に選択されていない場合は0*/,
                                           0},
                                6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                after_ncode = 1359; // 在宅
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(CWploop /*検索開始レセプトID*/,
                                new uint[] {6557 /* 届出届出番号（訪看）053_正常に選択されていない場合は0*/,
                                            6558 /* 届出届出番号（訪看）054_正常に選択されていない場合は0*/,
                                            6559 /* 届出届出番号（訪看）055_正常に選択されていない場合は0*/,
                                            0},
                                6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                after_ncode = 1401;
                            }

                            // For example, NCODE 1401 with 6507 found gets target 1359 and is
                            // replaced; NCODE 1359 with the same notification is left as it is.
                            if (after_ncode > 0 && SHOCHI_NCODE(CWploop) != after_ncode)
                            {
                                // 置換
                                replace = true;
                            }

                            if (replace)
                            {
                                // 当該項目を、ターゲット(after_id, after_nc)に置換
                                ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 992);

                                SBLBase.HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref CWploop,
                                    992, RET_HO_FLAG(), nikkin_option, after_ncode, 0);
                            }
                        }
                    }



                    // This block reads the record at CWploop after any move made by the first
                    // block's ReplaceItem2. A record rewritten there to 1359 or 1401 is not in
                    // this block's code list.
                    if (SHOCHI_ID3(CWploop) == 35) // 在宅
                    {
                        // 2025.6月版   2025.5月算定対象　医療DX加算（在宅訪問　重症）
                        if (SHOCHI_NCODE(CWploop) == 1368 ||
                            SHOCHI_NCODE(CWploop) == 1402)
                        {
                            bool replace = false;

                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(CWploop /*検索開始レセプトID*/,
                                new uint[]{6555 /* 届出届出番号（訪看）051_正常に選択されていない場合は0*/,
                                           6556 /* 届出届出番号（訪看）052_正常に選択されていない場合は0*/,
                                           6507 /* 届出届出番号（訪看）001_正常に選択されていない場合は0*/,
                                           0},
                                6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                // 1368 is chosen when any of the first three notifications is
                                // found, and 1402 below when any of the last three is found.
                                after_ncode = 1368;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(CWploop /*検索開始レセプトID*/,
                                new uint[] {6557 /* 届出届出番号（訪看）053_正常に選択されていない場合は0*/,
                                            6558 /* 届出届出番号（訪看）054_正常に選択されていない場合は0*/,
                                            6559 /* 届出届出番号（訪看）055_正常に選択されていない場合は0*/,
                                            0},
                                6/*当該診療識別名*/, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                after_ncode = 1402;
                            }

                            if (after_ncode > 0 && SHOCHI_NCODE(CWploop) != after_ncode)
                            {
                                // 置換
                                replace = true;
                            }

                            if (replace)
                            {
                                // 当該項目を、ターゲット(after_id, after_nc)に置換
                                ADD_LOGIC_TO_HOKEN_STRUCT(CWploop, 992);

                                // The same replacement under logic 992 as the first block, with
                                // the target ID3 kept at 35.
                                SBLBase.HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref CWploop,
                                    992, RET_HO_FLAG(), nikkin_option, after_ncode, 0);
                            }
                        }
                    }
                }
            }
        }
    }
}
