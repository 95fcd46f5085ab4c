/*
 * A claim-check logic for records from 20201001 on. Most hooks pass straight to the base, and the
 * work is done in CalcHP_Core. It scans every record that shares the current record's comeh_no and
 * is not a hogai row. For each one it works out whether a consent-style row should block comment
 * insertion, and collects the records found for code 194. It then either rewrites an existing
 * start-date row into a selection comment, or asks the user (confirm box or FormSentakuComment)
 * which comment rows to insert after the record through HC07.InsertKo2. The scan index is stepped
 * past every inserted row.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;

using SBLBase;
using static SBLBase.HokenDefined;

/****************************
この医療保険用ロジックで使用可能なメソッドを使う場合、
using static SBLBase.HokenFunctions;
を追記した上で、
ToLower()
を省略して使用してください。
*****************************/

namespace SBLogic
{
    public class SBL14199_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        #region Defined
        /// <summary> 当ロジックで使用するロジック設定文 </summary>
        string[] MyLogic = { "0-14199" };
        /// <summary>
        /// Empty, so ReadPast hands back a zero-length array and this logic requests no past data.
        /// </summary>
        string[] MyReadPast = { };
        short MySBPhase = SBPHASE_DEFAULT;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14199_JALTAZO202004() : base()
        {
        }

        /// <summary>
        /// 治療アルゴリズムで使用するロジックを、ロジック設定文の各行に対応した配列にして返します。
        /// </summary>
        /// <returns>ロジック設定文の解析結果</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 当ロジックで使用する過去データを返します。
        /// </summary>
        /// <returns>過去データ</returns> 
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 治療アルゴリズムの初期化。
        /// </summary>
        /// <param name="oVT">ロジック設定文に付加されたオプション</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// ロジック 開始期間（YYYYMMDD形式）
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            // Fixed rather than taken from the base; CalcHP_Core checks the calculation date
            // against the same 20201001 lower bound.
            return 20201001; //第9回治療・使用成分追加 施術日に関わらず増点対象とする
        }

        /// <summary>
        /// ロジック 終了期間（YYYYMMDD形式）
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 査定期数（YYYYMM形式）
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// アルゴリズム実行。
        /// </summary>
        /// <param name="AlgoHandle">アルゴリズムのハンドル</param>
        /// <param name="AlgoRec">処理対象のレコード番号</param>
        /// <param name="Algologic">処理対象のロジック Ｆコード</param>
        /// <param name="Algo_Hoken_if_buf">処理対象のIFの、保険者内部の形式での名称および請求年月（右寄せ スペース埋め）</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
            Byte hoken_mode = (byte)GET_NUM_hoken_mode(0);
            // Both conditions must hold or the method returns without touching any record; the
            // accepted range runs from 20201001 to KEISAN_END_DATE.
            if (Hoken7Mode && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20201001, KEISAN_END_DATE))
            {
                CHokenPtr cHokenPtr = new CHokenPtr();
                Int32 svycd = cHokenPtr[rec].id_4;
                // Read once here because every cHokenPtr[...] access retargets the same shared
                // element; this value picks which records the scan below handles.
                UInt32 svyid = cHokenPtr[rec].comeh_no;
                Int32 rtn;  // 関数戻り値

                // オーダー全体を走査
                for (int i = 0; i < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
                {
                    // 親レコードで、施術日のみ
                    if ((cHokenPtr[i].id_hogai != 1) && (cHokenPtr[i].comeh_no == svyid))
                    {
                        // The three checks run in order and a later hit overrides an earlier one:
                        // the first sets the flag only when the GS202004 setting is 0 and no 16787
                        // row is found, a 16788 hit sets it, and a 16789 hit clears it whatever
                        // came before. A true flag keeps the insertion branch below from running.
                        bool SookoonouFlg = false;
                        if (GS202004.SBL_CHOOSE_SENTAKUCOMMENT == 0 && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i, 16787, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) // 療養費で同意あり
                        {
                            SookoonouFlg = true;
                        }
                        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 16788, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) // 抜済
                        {
                            SookoonouFlg = true;
                        }
                        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 16789, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) // 抜済
                        {
                            SookoonouFlg = false;
                        }

                        // 複合 単独(往療料を除いて)
                        Array alistAC = new Int32[5]; // DIM構文の代わりに、Array型の配列を使う
                        // Hits are written into alistAC and ACcnt gives how many there are; only
                        // the first ACcnt entries are read below.
                        Int32 ACcnt = SBL_SEARCH_BY_CODE(i, 194, -1, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref alistAC);

                        bool dencdFlg = false;
                        int shochi_ac = -1;
                        // After this loop dencdFlg is true if any hit has ku_dencd above 0, and
                        // shochi_ac holds the last hit whose SHOCHI_NCODE is 0, or -1 when there
                        // is none.
                        for (int j = 0; j < ACcnt; j++)
                        {
                            int irec = (int)alistAC.GetValue(j);
                            if (cHokenPtr[irec].ku_dencd > 0)
                            {
                                dencdFlg = true;
                            }
                            if (SHOCHI_NCODE(irec) == 0)
                            {
                                shochi_ac = irec;
                            }
                        }

                        Int32 tempSCode;
                        int chosenComment;
                        // Short-circuit order matters: HasKaishibiSentakuComment runs only when
                        // shochi_ac exists, and its out values are used only when all three
                        // conditions pass.
                        if (HOKEN_EXIST(shochi_ac) && HasKaishibiSentakuComment(i, out tempSCode, out chosenComment) && GS.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT == 1)
                        {
                            // 選択コメント自動付加時の開始日付優先設定有効
                            ReplaceKaishibiToSentakuComment(shochi_ac, 992, tempSCode, chosenComment);
                            // The replaced row is flagged as deleted rather than removed, which
                            // leaves every record index in the scan unchanged.
                            cHokenPtr[shochi_ac].status.delete_sareta = 1;
                        }
                        else if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i, 19151, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                            HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i, 16784, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                            SookoonouFlg == false)
                        {
                            // 施術コメント「２００６」の追記
                            MakeSentakuCommentNcode(i);

                            short[] CodeArray; //retval in ByRef CodeArray As Array
                            int[] Kubun; //retval in ByRef Kubun As Array
                            string[] CodeName; //retval in ByRef Name As Array

                            int ZensokuCount = -1; // 後続する過去データ数 (-1なら全部、0なら無し)
                            bool bCheck = false; // 複数回チェックして後続過去データを表示する場合のフラグ 

                            // ZensokuCount starts at -1, so this block always sets up one pass
                            // with bCheck true.
                            if (ZensokuCount == -1) // 後続する全部を取り込むなら1度しかチェックしない
                            {
                                ZensokuCount = 1;
                                bCheck = true;
                                if (dencdFlg) // 合算オーダーなら親が取り消しになっているとおかしくなるので制限
                                {
                                    // Moves on to the next record of the outer scan, so no comment
                                    // row is inserted when any code-194 hit has ku_dencd above 0,
                                    // though MakeSentakuCommentNcode has already run for this
                                    // record.
                                    continue;
                                }
                            }

                            int oyaloc = i;
                            for (int cnt = 0; cnt < ZensokuCount; cnt++)
                            {
                                if (bCheck == false)
                                {
                                    rtn = SearchSentakuComment2(i, cHokenPtr[oyaloc].SHOCHI_ID3(), cHokenPtr[oyaloc].SHOCHI_NCODE(), (short)cnt, out CodeArray, out Kubun, out CodeName);
                                }
                                else
                                {
                                    rtn = SearchSentakuComment(i, cHokenPtr[oyaloc].SHOCHI_ID3(), cHokenPtr[oyaloc].SHOCHI_NCODE(), out CodeArray, out Kubun, out CodeName);
                                }

                                int sel = -1;
                                int[] SentakuLoc = null;
                                // rtn is the number of candidate comments. A value of 1 asks a
                                // yes/retry question, more than 1 opens FormSentakuComment, and 0
                                // or less leaves sel at -1 so nothing is inserted. For rtn 1,
                                // IDYES picks index 0, IDRETRY gives -2, and any other answer
                                // keeps -1.
                                if (rtn == 1)
                                {
                                    // 選択版
                                    string sMessage = "選択コメント「" + CodeName[0] + "」を入力しますか？以後選択コメントを入力しない場合は「切替」を押してください。";
                                    int ret = CHECK_USER_KIRIKAE2(sMessage);
                                    if (ret == IDYES)
                                    {
                                        sel = 0;
                                    }
                                    else if (ret == IDRETRY)
                                    {
                                        sel = -2;// ワーニング
                                    }
                                }
                                else if (rtn > 1)
                                {
                                    FormSentakuComment formSentakuComment = new FormSentakuComment(CodeName);
                                    formSentakuComment.ShowDialog();
                                    // The form returns its picks as indexes into CodeName; the
                                    // first one becomes sel and decides whether anything is
                                    // inserted at all.
                                    sel = formSentakuComment.SentakuLoc[0];
                                    SentakuLoc = formSentakuComment.SentakuLoc; // 配列で返してくる。
                                }
                                if (sel >= 0)
                                {
                                    if (SentakuLoc == null)
                                    {
                                        SentakuLoc = new int[1];
                                        SentakuLoc[0] = sel;
                                    }
                                    // Each chosen index inserts one row built from CodeArray and
                                    // Kubun at that index. The target is recomputed as i+1 with
                                    // OYA_REC(i) on every pass, and i advances after each insert.
                                    // So with picks {2, 0}, index 2 goes in at the first i+1 and
                                    // index 0 at the advanced i+1.
                                    for (int j = SentakuLoc.Length - 1; j >= 0; j--)
                                    {
                                        sel = SentakuLoc[j];
                                        //■挿入するレコードの位置を決める
                                        int oyari = i + 1;

                                        //■挿入
                                        int Oya_Rec = OYA_REC(i);
                                        HC07.InsertKo2(PHALGO_STRUCT(), ref Oya_Rec, ref oyari, 998, CodeArray[sel], Kubun[sel], 0);
                                        // Stepping i past the new row keeps the outer scan from
                                        // checking inserted rows as records; the scan's bound is
                                        // re-read on every pass, and the outer i++ then moves
                                        // beyond them.
                                        i++; // 挿入したので、次に進める
                                    }
                                    // 療養同意書(16787)があれば削除する
                                    Int32 recSookoubui = SBL_SEARCH_1_BY_LC(i, 16787, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                                    if (HOKEN_EXIST(recSookoubui))
                                    {
                                        // Flagged as deleted in place, like the start-date row
                                        // above.
                                        cHokenPtr[recSookoubui].status.delete_sareta = 1;
                                    }
                                }
                                else if (sel == -2) // 「切替」を押した場合
                                {
                                    int oyari = i + 1;
                                    int Oya_Rec = OYA_REC(i);
                                    // On 切替, a row with the fixed values 194 and 2006 is inserted
                                    // instead of a candidate comment, i steps past it, and the
                                    // pass ends.
                                    HC07.InsertKo2(PHALGO_STRUCT(), ref Oya_Rec, ref oyari, 998, 194, 2006, 0);
                                    i++;// 挿入したので、次に進める
                                    break; // cntのforループ
                                }
                                if (bCheck)
                                {
                                    // bCheck is true here, so the loop makes a single pass
                                    // whatever was selected.
                                    break;// cntのforループ
                                }
                            }// cntのforループ
                        }
                    }
                }
            }
        }
    }
}
