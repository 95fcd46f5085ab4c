/*
 * Registers logic 1011 and, for each receipt, picks the charge code from two inputs: the number of
 * same-month receipts and the time since a first date read from a 1594 selection comment.
 * GetLogicsHP, ReadPast and SBPhase hand the framework the fields below. CalcHP defers to the base
 * class, which runs CalcHP_Core. That method reads the first date and counts same-month receipts
 * that match the current one on whether 16749 is present. It then walks a HOKEN_IF chain that
 * either calls SBL_SANTEI with a code from GETTEN_CODE or marks the receipt HO_MUKOU.
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 小児特定疾患カウンセリング料
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public partial class SBL1011HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {

        ///<summary>既定義のMyLogic、MyReadPastは使わないこと（このクラスは独自のCalcHPを定義しているため）</summary>
        private String[] MyLogic = { "0-1011" };                       //適用ロジック        
        /// <summary> 基準日以前の1到達日毎情報取得リスト</summary>
        private String[] MyReadPast = { "1011,月,0,1,1011,0,0,0,1" };
        /// <summary>
        /// SBPhase returns this as-is, so changing it changes when the framework runs this logic
        /// relative to others.
        /// </summary>
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1011HP_JALTAZO202406()
        {
        }

        /// <summary>
        /// 当HPの登録ロジック番号を返す
        /// </summary>
        /// <returns>UInt32[]</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic( MyLogic );
        }

        /// <summary>
        /// 当HPの先読み許可ロジック番号を返す
        /// </summary>
        /// <returns>String[]</returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 当HP初期化
        /// </summary>
        /// <param name="oVT">審査起動引数</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 当HPの終了日を返す
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SBLogicの動作順序を返す
        /// </summary>
        /// <returns>SBPHASE_HP1 ～ SBPHASE_HP5</returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// SBLogicハンドラ
        /// </summary>
        /// <param name="AlgoHandle">
        /// SBLインターフェースに渡したロジック クラス ハンドル値。HP計算コードから、SBLビリティクラスのMIの呼び出し（ゲッター処理）に使用される。
        /// Handleの意図は以下のとおり。「複数の医科レセからの呼び出し時に、並行処理」が可能であること。
        /// 並行処理が必要なのは、たとえばHPで、時間のかかる処理（通信）が、複数レセを並行処理される可能性がある場合など。
        /// </param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec,
                                    Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary> 
        /// 独自の計算ロジック
        /// CalcHPの中で呼ばれる
        /// レセプトごとに呼び出される
        /// 小児特定疾患カウンセリング料
        /// </summary>
        protected override void CalcHP_Core()
        {
            Int32 _mrec = 0;
            #region 1011 - 本ロジック
            // SBL_SEARCH_BY_LC fills this with record indexes; it has room for five, and the loop
            // below reads the first count of them.
            System.Array arrShoho_List = new Int32[5];
            #region 同月の算定レセプト
            // count starts as the number of same-month receipts found for this logic; the 16749
            // filter below lowers it, and its final value picks the branch.
            Int32 count = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref arrShoho_List);
            #endregion

            #region 初回日付
            int siten = SearchSentakuCommentInShohou(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1594);
            // Stays at DateTime's default (year 1) unless the comment's date parses. With that
            // value syodate never equals the visit date and every AddYears comparison is false, so
            // the receipt ends as HO_MUKOU unless 16749 is present.
            DateTime syodate = new DateTime();
            if (HOKEN_EXIST(siten))
            {
                // A date that fails to parse only warns, and only in Hoken7Mode; processing
                // continues with syodate unchanged.
                if (GetDateTimeFromSentakuComment(siten, ref syodate) == false && HokenDefined.Hoken7Mode)
                {
                    OUT_WARNINGMSG("小児特定疾患カウンセリング料の初回日付が正しく入力されていません。選択式コメントの日付を確認してください。");
                }
            }
            else if (HokenDefined.Hoken7Mode)
            {
                // With no comment present, look for an existing 1594 record (invalid ones ignored)
                // and add one only when none is found.
                _mrec = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1594, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_NOT_EXIST(_mrec));
                // KASAN_AND_SETLOC2 writes the new record's location into siten, which the nested
                // HOKEN_IF tests.
                KASAN_AND_SETLOC2(HokenDefined.ID_SUUJI_SHUSHOKU, 1594, 0, ref siten);

                // rec is reloaded from REC() when HO_FLAG() is set, so later calls use that index.
                if (HO_FLAG()) rec = REC();

                HOKEN_IF(HOKEN_EXIST(siten));
                SET_NUM_HOKEN(siten, 26, (object)0);
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            #endregion

            #region 算定日情報
            // The stored year is an offset from 1900, so 124 gives 2024; an invalid stored date
            // makes this constructor throw.
            DateTime syoshinDate = new DateTime(hoken[rec].year + 1900, hoken[rec].month, hoken[rec].day);
            #endregion

            #region 16749の算定有無が異なるレセプトを除く
            // i captures count once, so decrementing count inside the loop does not shorten it;
            // every found receipt is checked.
            for (Int32 i = count, j = 0; j < i; j++)
            {
                Int32 tmp = (Int32)arrShoho_List.GetValue(j);

                // A found receipt is dropped from count when it differs from this one on having
                // 16749. Example: this receipt has 16749 and three are found, one lacking it, so
                // count goes from 3 to 2.
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16749, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(tmp, 16749, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        count--;
                    }

                }
                else
                {
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(tmp, 16749, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        count--;
                    }
                }
            }
            #endregion

            #region 算定レセプト数で点検
            // First branch: no matching receipt, or exactly one while this receipt has 16749. Each
            // HOKEN_IF here is closed by a matching HOKEN_END_IF further down, and the inner
            // chains sit between the outer branches.
            HOKEN_IF(count == 0 || (count == 1 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16749, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))));
            #region 初回日からの期間
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16749, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                // With 16749 present the charge uses MASTER_TEN(rec), not a GETTEN_CODE value, and
                // SETDENCD_LOC is not called.
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                
            // Windows are tested from narrowest to widest, so the first that holds wins.
            // AddYears(n) > syoshinDate means the visit falls before the nth anniversary. Example:
            // first date 2023-06-10 and visit 2024-06-20 make one year 2024-06-10 (not later) and
            // two years 2025-06-10 (later), so the 5 branch runs.
            HOKEN_ELSE_IF(syodate == syoshinDate);                  /* 初回日          */
                // In each branch the third GETTEN_CODE argument is the number then passed to
                // SETDENCD_LOC.
                SBL_SANTEI(rec, rec, logic, (Int32)GETTEN_CODE((Int32)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 800), 1);
                SETDENCD_LOC(rec, 2);

            HOKEN_ELSE_IF(syodate.AddYears(1) > syoshinDate);          /* 初回から１年以内 */
                SBL_SANTEI(rec, rec, logic, (Int32)GETTEN_CODE((Int32)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 3, 600), 1);
                SETDENCD_LOC(rec, 3);

            HOKEN_ELSE_IF(syodate.AddYears(2) > syoshinDate);          /* 初回から２年以内 */
                SBL_SANTEI(rec, rec, logic, (Int32)GETTEN_CODE((Int32)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 5, 500), 1);
                SETDENCD_LOC(rec, 5);

            HOKEN_ELSE_IF(syodate.AddYears(4) > syoshinDate);          /* 初回から４年以内 */
                SBL_SANTEI(rec, rec, logic, (Int32)GETTEN_CODE((Int32)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 7, 400), 1);
                SETDENCD_LOC(rec, 7);

            HOKEN_ELSE();                                              /* 上記以外        */
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);  /* 適用外          */
            HOKEN_END_IF();
            #endregion

            #region 算定レセプトが1件
            // Reached when count is 1 and this receipt lacks 16749; only the one- and two-year
            // windows apply, with their own codes.
            HOKEN_ELSE_IF(count == 1);
            #region 初回から1年以内
            HOKEN_IF(syodate.AddYears(1) > syoshinDate);
                SBL_SANTEI(rec, rec, logic, (Int32)GETTEN_CODE((Int32)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 4, 500), 1);
                SETDENCD_LOC(rec, 4);
            #endregion

            #region 初回1年後から2年以内
            HOKEN_ELSE_IF(syodate.AddYears(2) > syoshinDate);
                    SBL_SANTEI(rec, rec, logic, (Int32)GETTEN_CODE((Int32)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 6, 400), 1);
                    SETDENCD_LOC(rec, 6);
            #endregion
            #region 上記以外
            HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            #endregion
            #endregion
            // Any other count, such as two or more matching receipts, marks the receipt HO_MUKOU.
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            #endregion

            #endregion
        }
    }
}
