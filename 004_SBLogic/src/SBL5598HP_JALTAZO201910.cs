/*
 * Defines the record-condition logic for code 5598, home care welfare equipment rental, on the
 * care-insurance base class. It registers a single logic entry and no lookback months, and Init,
 * STARTDATE, ENDDATE and CalcHP pass straight through to the base class. CalcHP_Core searches the
 * current record for codes 14607, 14608 or 14609. If one is found, it runs the upper-limit check
 * and sets the count from service-code units. Otherwise it sets the record's state to HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// HP記録条件仕様情報(5598)居宅介護サービスー福祉用具貸与
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DBF5EF20-4BC9-4b39-9720-D11DFBD0DED8")]
    [AutomationProxy(false)]
    public class SBL5598HP_JALTAZO201910 : SBLBase.SBLBaseHP_JALTAZO201910_Kaigo, SBLBase.ISBLogicHP
    {
        #region "private data"

        /// <summary>
        /// ロジック保持配列
        /// </summary>
        private string[] MyLogic =
        { 
			// 0-5598 居宅介護サービスー福祉用具貸与 
			"0-5598", 
		};

        /// <summary>
        ///遡り月を加えた情報
        /// </summary>
        private string[] MyReadPast = new string[]
        {
			// なし
		};

        /// <summary>
        /// Never changed, so SBPhase always reports the default phase.
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL5598HP_JALTAZO201910()
        {
        }
        #endregion

        #region "ISBLogicHP Members"
        /// <summary>
        /// ロジックを返す
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 遡りを返す
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // The array is empty, so no past months are requested for this logic.
            return MyReadPast;
        }

        /// <summary>
        /// 相対処理情報初期化処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 開始日を返す
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了日を返す
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// MySBPhseを返す
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 記録条件仕様情報毎のロジック実行処理
        /// </summary>
        /// <param name="AlgoHandle">ハンドル</param>
        /// <param name="AlgoRec">レセプト情報のカレントレコード</param>
        /// <param name="Algologic">仕様情報のカレントレコード</param>
        /// <param name="Algo_Hoken_if_buf">選択肢内容格納バッファ(本体未使用引数)</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 記録条件仕様情報毎のロジック実行処理の本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            // rtn receives the search result and is read only by HOKEN_EXIST below; the code list
            // passed to the search has four entries, ending in 0, and 4 is passed with it.
            int rtn = 0;

            // 介護保険が存在する場合
            rtn = this.SBL_SEARCH_1_BY_LC_ARRAY(this.rec, new uint[] { 14607, 14608, 14609, 0 }, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Opens a branch that HOKEN_ELSE and HOKEN_END_IF close, so the three calls must stay
            // in this order.
            HOKEN_IF(HOKEN_EXIST(rtn));

            // 上限限度額のチェック
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            // 算定回数を「サービスコード単位」で値を設定
            SetTanisuuFromServiceCode(rec, MASTER_TEN(rec));

            // Reached when none of the three codes were found on the record.
            HOKEN_ELSE();
            // 介護が存在しない場合は、保険外
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);

            // Closes the branch opened by HOKEN_IF.
            HOKEN_END_IF();
        }

        #endregion
    }
}
