/*
 * Passes the current record to SBL_SANTEI_CK with its MASTER_TEN points whenever a search with
 * code 14613 finds a match, and marks it HO_MUKOU otherwise. Unlike SBL5597HP, there is no second
 * condition: the search result alone picks the branch. The SBLBaseHP base handles Init, CalcHP and
 * the date range. The class supplies logic 0-5607, an empty past-read list and the default phase.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// リハビリテーション（処方）算定判定ロジック
    /// Program ID : 0-5607
    /// </summary>
    [Guid("BDA003DE-CE8A-4b9a-BB85-D6F21FDCD5C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5607HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic      // 単位 {プログラムの番号-プログラムの内容}
            = { "0-5607" };
        private string[] MyReadPast   // {指定パラメータ,月,序数,小数桁,保険組合せ,集計先行番号,過去カウント開始行,過去カウント終了行,加算無限フラグ:検索指定}
            = { };
        private short MySBPhase                  // 算定ステージ
            = HokenDefined.SBPHASE_DEFAULT;
        //------------------------------------------------------------
        #region （コンストラクタ）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL5607HP()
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
			int iRet = 0;
			
			// 処方・薬剤・歯薬剤・歯基金加算チェック              
			iRet = SBL_SEARCH_1_BY_LC( rec, 14613, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			// HOKEN_EXIST turns the search result into the condition. HOKEN_IF, HOKEN_ELSE and
			// HOKEN_END_IF are plain calls, so the branch in effect is tracked by the base class,
			// and the three calls must stay in this order.
			HOKEN_IF(HOKEN_EXIST(iRet));
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN()); // 無条件算定
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU); // 非算定
			HOKEN_END_IF();
        }
    }
}
