/*
 * Acts as a COM-visible judging logic on SBLBaseHP with the single code 4108. CalcHP_Core makes
 * one call to SBL_SANTEI_CK for the current record. It passes the same 2, (0, 80), (0, 96) pattern
 * used by the paired logics, followed by 1, the inherited logic and that record's MASTER_TEN
 * value. The other members return fixed fields, parse MyLogic, or forward to the base unchanged.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Fixed COM class identity; callers reach the object through ISBLogicHP only.
    /// </summary>
    [Guid("50D5492C-F960-4408-9C85-783A958451BE")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4108HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4108" };
        /// <summary>
        /// With only one code in MyLogic, both the first and fifth fields of this entry are 4108.
        /// </summary>
        private string[] MyReadPast = new string[]{"4108,月,0,1,4108,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region コンストラクタ
        public SBL4108HP()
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
            // hoken is indexed by rec, so rec must be a valid index into hoken when this runs.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN()); // 判定対象とする
        }
        #endregion
    }
}
