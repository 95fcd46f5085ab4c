/*
 * Passes the current record to SBL_SANTEI_CK with its MASTER_TEN points when a search finds code
 * 14607, 14608 or 14609 and its SHOCHI_JIKAN value is above 2. Otherwise it marks the record
 * HO_MUKOU. Every other call goes to the SBLBaseHP base, and ReadPast returns the empty MyReadPast
 * list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// [混合]包括規定疾患患者に対するリハビリテーション料(1・2)算定判定ロジック
    /// Program ID : 0-5597
    /// </summary>
    [Guid("799C747D-CCCF-44ba-97DC-418E28E8D5E3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5597HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic      // 単位 {プログラムの番号-プログラムの内容}
            = { "0-5597" };
        private string[] MyReadPast   // {指定パラメータ,月,序数,小数桁,保険組合せ,集計先行番号,過去カウント開始行,過去カウント終了行,加算無限フラグ:検索指定}
            = { };
        private short MySBPhase                  // 算定ステージ
            = HokenDefined.SBPHASE_DEFAULT;
        //------------------------------------------------------------
        #region （コンストラクタ）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL5597HP()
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
        /// 適用開始日付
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

            // 包括リハビリ
            iRet = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 14607, 14608, 14609, 0 }, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Both parts must hold. A match with a SHOCHI_JIKAN of 2.5 takes the first branch. A
            // match at exactly 2.0, or no match at all, falls to the HOKEN_ELSE branch.
            HOKEN_IF(HOKEN_EXIST(iRet) && (hoken[rec].SHOCHI_JIKAN() > 2D));
            // The record's own hoken[rec].MASTER_TEN() value is the points argument. The other
            // numeric arguments are the same ones SBL5607HP passes.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls, so C# runs the statements
            // of both branches. Which branch applies is decided by state in the base class, so the
            // three calls must stay in this order.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
