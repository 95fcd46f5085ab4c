/*
 * Handles the parent-child pair 2744/2745 with a date gate. For calculation dates between
 * H8_START_DATE and H10_START_DATE, it calls SBL_YUKOU_KO_LC on the parent and child codes.
 * Outside that range it does nothing. GetLogicsHP reports both codes, and ReadPast returns a
 * monthly reference linking 2745 with 2744. SBPhase returns the default phase, and the other
 * overrides pass straight to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 2744 麻酔料
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("76b78a6c-1188-49c2-ba3b-e3278904b767")]
    public class SBL2744HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parent then child. CalcHP_Core reaches the child as oya_logic + 1, so the two codes must
        /// stay consecutive.
        /// </summary>
        private string[] MyLogic = { "0-2744", "0-2745" };
        /// <summary>
        /// Monthly (月) entry linking child 2745 with parent 2744.
        /// </summary>
        private string[] MyReadPast = {"2745,月,0,1,2744,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; 

        // 親ロジック
        // 新規	2585
        //      0-2744

        // 子ロジック
        // 新規 2586
        //      0-2745

        public SBL2744HP()
            : base()
        {
        }

        #region GetLogicsHP
        /// <summary>
        /// ロジック,ロジック名の組み合わせから決まる一意の数字を返す。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        #endregion

        #region ReadPast
        /// <summary>
        /// このロジックが参照する過去ロジックをStringの配列で返す。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion

        #region Init
        /// <summary>
        ///  算定ロジック中の変数を初期化する。（初回のみ）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region STARTDATE
        /// <summary>
        /// 算定ロジックが改正で変更された時に対応する開始年月日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定ロジックの終了年月日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region SBPhase
        /// <summary>
        /// 定義されたフェーズをshort型の数値で返却する
        /// </summary>
        /// <returns>算定フェーズ</returns>
        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        #endregion

        /// <summary>
        /// ロジック算定処理
        /// </summary>
        /// <param name="AlgoHandle">ロジック専用領域バッファのポインタ</param>
        /// <param name="AlgoRec">算定対象レセプト番号</param>
        /// <param name="Algologic">算定する論理式コード</param>
        /// <param name="Algo_Hoken_if_buf">保険テーブルのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Forwards to the base unchanged. The date-gated call is in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The range bounds are H8_START_DATE and H10_START_DATE as passed to
            // CHECK_KEISAN_HANNI. Dates outside the range leave the receipt untouched by this
            // logic.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H10_START_DATE));
            // The child code is derived as parent + 1, so 2744 + 1 = 2745, which matches MyLogic.
            // The numbers 2, 80 and 96 are the same priority trio passed to SBL_SANTEI_CK
            // elsewhere.
            SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
            HOKEN_END_IF();
        }
        #endregion

    }
}
