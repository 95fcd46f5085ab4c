using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// There is no Guid attribute here, unlike the other 0-5597 classes. This class derives from
	/// the JALTAZO202104 base.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
    public class SBL5597HP_JALTAZO202104 : SBLBaseHP_JALTAZO202104, ISBLogicHP
    {
        /// <summary>
        /// It shares logic number 0-5597 with the other variants. Which variant runs depends on
        /// their date ranges; STARTDATE is not overridden here, so the base's value applies.
        /// </summary>
        private string[] MyLogic      // 単位 {プログラムの番号-プログラムの内容}
            = { "0-5597" };
        /// <summary>
        /// The list is empty because no past search is needed.
        /// </summary>
        private string[] MyReadPast   // {指定パラメータ,月,序数,小数桁,保険組合せ,集計先行番号,過去カウント開始行,過去カウント終了行,加算無限フラグ:検索指定}
            = { };
        private short MySBPhase                  // 算定ステージ
            = HokenDefined.SBPHASE_DEFAULT;
        //------------------------------------------------------------
        #region （コンストラクタ）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL5597HP_JALTAZO202104()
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
            // Both conditions must hold: a code from 14607, 14608 or 14609, and a treatment time
            // strictly above 2. A time of exactly 2 falls to the refusal branch.
            HOKEN_IF(HOKEN_EXIST(iRet) && (hoken[rec].SHOCHI_JIKAN() > 2D));
            // Here the points come from MASTER_TEN_KAIGO. The next line uses the same value, so
            // the check and the units agree.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN_KAIGO(rec));
            // サービスコードの単位設定
            SetTanisuuFromServiceCode(rec, MASTER_TEN_KAIGO(rec));
            // With no qualifying code, or too short a time, the item is refused.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            // This closes the conditional block opened above.
            HOKEN_END_IF();
        }

    }
}
