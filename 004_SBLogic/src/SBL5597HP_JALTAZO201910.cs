/*
 * Applies the same test as SBL5597HP: a match on code 14607, 14608 or 14609 together with
 * SHOCHI_JIKAN above 2. It builds on the SBLBaseHP_JALTAZO201910_Kaigo base instead, and its
 * matching branch also sets units from the service code. The logic number 0-5597 is shared with
 * SBL5597HP and SBL5597HP_JALTAZO202104, each of which has a different base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// This Guid gives the class a COM identity separate from SBL5597HP's, even though both report
    /// logic 0-5597.
    /// </summary>
    [Guid("5F0549AC-6D51-4e2c-B002-DFED3D6CAE14")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5597HP_JALTAZO201910 : SBLBaseHP_JALTAZO201910_Kaigo, ISBLogicHP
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
        public SBL5597HP_JALTAZO201910()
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
        /// <注意> 介護情報参照の形式は必ず保持する
        /// </summary>
        protected override void CalcHP_Core()
        {
            int iRet = 0;

            // 包括リハビリ
            iRet = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 14607, 14608, 14609, 0 }, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // A record at exactly 2.0 fails the > 2D test and goes to the HOKEN_ELSE branch, just
            // as in SBL5597HP.
            HOKEN_IF(HOKEN_EXIST(iRet) && (hoken[rec].SHOCHI_JIKAN() > 2D));
            // The points here come from hoken[rec].MASTER_TEN(). The unit setting that follows
            // uses the base's MASTER_TEN(rec) for the same record, and both calls sit in the
            // matching branch.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            // サービスコードの単位設定
            SetTanisuuFromServiceCode(rec, MASTER_TEN(rec));
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
