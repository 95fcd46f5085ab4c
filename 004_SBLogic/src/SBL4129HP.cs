/*
 * Acts as a COM-visible judging logic on SBLBaseHP with the single code 4129 that may mark the
 * current record with HO_MUKOU through SBL_JYOUTAI_KETUSTEI. CalcHP_Core first branches on whether
 * GET_KEISAN_DATE falls between H2204_START_DATE and KEISAN_END_DATE. In the in-range branch, the
 * condition is no match from a search by code 6079, or an inpatient record. In the other branch,
 * the condition also includes ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC. The remaining members
 * return fixed fields, parse MyLogic, or forward to the base.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Fixed COM class identity; callers reach the object only through ISBLogicHP.
    /// </summary>
    [Guid("C4480A0B-C87E-4717-B652-D62E0CABB06A")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4129HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4129" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array.
        /// </summary>
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region コンストラクタ
        public SBL4129HP()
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

        #region STARTDATE
        // 判定対象期間の起算日
        public override long STARTDATE()
        {
            return base.STARTDATE();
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
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are method calls, not C# branches, so each
            // argument below, including both searches, is evaluated on every run in the order
            // written.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));// 健診'22.04以降
                // With ||, IS_NYUIN is evaluated only when the search finds nothing; the search
                // itself always runs as part of the argument.
                HOKEN_IF(!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6079, 6, 0,
                    0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || hoken[rec].IS_NYUIN());    // 実施方法種別：６の特健レコードなし or 入院
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                // Closes the inner block before HOKEN_ELSE, so the else pairs with the outer date
                // check.
                HOKEN_END_IF();

            HOKEN_ELSE();// 健診'22.04前
                // Same search as the in-range branch, plus two more tests; || stops at the first
                // true operand, left to right.
                HOKEN_IF(!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6079, 6, 0,
                    0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || hoken[rec].IS_NYUIN() || ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));  // 実施方法種別：６の特健レコードなし or 入院 or 老人受給者 or ７０歳以上
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            // Closes the outer date-range block.
            HOKEN_END_IF();
        }
        #endregion
    }
}
