/*
 * Marks the current record with HO_MUKOU when a search of it finds code 1941, 1875 or 1877. The
 * class adds only CalcHP_Core. Its other members either pass their arguments to the SBLBaseHP base
 * or return the private fields below, so its logic number, past-read list and phase come from
 * those fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 訪問指導算定判定ロジック
    /// Program ID : 0-14901
    /// </summary>
    [Guid("D1AE082E-763F-47bd-86B4-B2D8ED9D3718")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14901HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these entries into the uint array that GetLogicsHP returns. This
        /// class registers the single entry 0-14901.
        /// </summary>
        private string[] MyLogic      // 単位 {プログラムの番号-プログラムの内容}
            = { "0-14901" };
        /// <summary>
        /// The fifth field of each entry is one of the three codes that CalcHP_Core searches for.
        /// Changing a code in one place means changing it in the other.
        /// </summary>
        private string[] MyReadPast   // {指定パラメータ,月,序数,小数桁,保険組合せ,集計先行番号,過去カウント開始行,過去カウント終了行,加算無限フラグ:検索指定}
            = { "14901,月,0,1,1875,0,0,0,1"	// 1875:保健指導料Ⅱ
              , "14901,月,0,1,1877,0,0,0,1"	// 1877:保険国保保健指導料
              , "14901,月,0,1,1941,0,0,0,1"	// 1941:訪問指導初回加算
              };
        private short MySBPhase                  // 算定ステージ
            = HokenDefined.SBPHASE_DEFAULT;
        //------------------------------------------------------------
        #region （コンストラクタ）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14901HP()
        {
        }

        #endregion

        #region （ISBLogic メンバ）

        /// <summary>
        /// InterPropチェック用インターフェイス
        /// </summary>
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        /// <summary>
        /// 算定ロジック内で過去検索する場合に使用
        /// </summary>
        public override string[] ReadPast() { return MyReadPast; }

        /// <summary>
        /// 初期化処理
        ///   全プログラム共通
        ///   前処理：全ての項目初期化
        ///   後処理：なし
        /// </summary>
        /// <param name="oVT">呼び出し側 => 算定ロジック</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// ロジック使用開始日付
        /// </summary>
        public override long STARTDATE() { return base.STARTDATE(); }

        /// <summary>
        /// ロジック使用終了日付
        /// </summary>
        public override long ENDDATE() { return base.ENDDATE(); }

        /// <summary>
        /// 算定ステージ
        /// </summary>
        public override short SBPhase() { return MySBPhase; }

        /// <summary>
        /// 算定判定ロジック本体
        /// </summary>
        /// <param name="AlgoHandle">算定用レコードセット（処理対象のレコードセット）のハンドル</param>
        /// <param name="AlgoRec">算定用レコードセットのレコード番号</param>
        /// <param name="Algologic">ロジック回路指定(算定判定ロジック配列のインデックス)</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion
        //------------------------------------------------------------
        /// <summary>
        /// 判定処理独自の処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            int iRet;

            // 初回加算チェック              
            iRet = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 1941, 1875, 1877, 0 }, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            // HOKEN_IF and HOKEN_END_IF are ordinary method calls, so C# runs the statement
            // between them every time. Whether that statement takes effect is held as state in the
            // base class, so the pair must stay in this order around it.
            HOKEN_IF(HOKEN_EXIST(iRet));
            //健保 or 国保
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU); // 非算定
            }
            // There is no HOKEN_ELSE, so when the search finds none of the three codes, this
            // method sets no state for the record.
            HOKEN_END_IF();
        }
    }
}
