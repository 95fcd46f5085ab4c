/*
 * Works as a variant of the 4129 logic built on SBLBaseHP_JALTAZO202004, with no Guid attribute
 * and no STARTDATE override. CalcHP_Core uses the same date split on GET_KEISAN_DATE against
 * H2204_START_DATE and KEISAN_END_DATE and the same SBL_JYOUTAI_KETUSTEI call with HO_MUKOU. It
 * drops the search by code 6079, so in range only an inpatient record is tested, and otherwise
 * inpatient, ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC. The other members return fixed fields, parse
 * MyLogic, or forward to the new base.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// No Guid attribute here; ISBLogicHP is the COM-facing surface.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4129HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4129" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array.
        /// </summary>
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region コンストラクタ
        public SBL4129HP_JALTAZO202004()
            : base() { }
        #endregion

        #region GetLogicsHP
        // この判定ロジックで使用している論理回路の一覧を返す
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        #endregion

        #region ReadPast
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion

        #region Init
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region ENDDATE
        // 判定対象期間の終了日
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        #endregion

        #region SBPhase
        // 回数管理、負担額管理、包括管理、限度額管理等を行う際の引数となるフェーズを返す
        public override short SBPhase()
        {
            return MySBPhase;
        }
        #endregion

        #region CalcHP
        /// <summary>
        ///ISBLogicHPインターフェイスの必須関数
        ///処理本体は、stateやupdateを共有するためにCalcHP_Coreに記述
        /// </summary>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion

        #region CalcHP_Core
        /// <summary>
        ///状態判定モジュールのコア部分
        /// </summary>
        /// <returns></returns>
        protected override void CalcHP_Core()
        {
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are method calls, so the arguments on both
            // sides of HOKEN_ELSE are evaluated on every run.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));// 健診'22.04以降
                HOKEN_IF(hoken[rec].IS_NYUIN());// 入院
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                // Closes the inner block so HOKEN_ELSE pairs with the outer date check.
                HOKEN_END_IF();

            HOKEN_ELSE();// 健診'22.04前
                // || evaluates left to right and stops at the first true test; hoken must have an
                // entry at index rec.
                HOKEN_IF(hoken[rec].IS_NYUIN() || ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));//入院  老人受給者  ７０歳以上
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            // Closes the outer date-range block.
            HOKEN_END_IF();
        }
        #endregion
    }
}
