/*
 * Acts as a COM-visible judging logic on SBLBaseHP with the single code 4118 and no ReadPast
 * entries. CalcHP_Core makes one SBL_SANTEI call for the current record. That call passes the
 * inherited logic and the record's MASTER_TEN value. The other members return fixed fields, parse
 * MyLogic, or forward to the base unchanged.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Fixed COM class identity; ClassInterfaceType.None leaves ISBLogicHP as the COM surface.
    /// </summary>
    [Guid("E43CAB41-F6DC-4D34-8E80-0CBF37580460")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4118HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4118" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array.
        /// </summary>
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region コンストラクタ
        public SBL4118HP()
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
            // rec is passed in both of the first two slots, where SBL1995HP passes a search result
            // first; hoken must have an entry at index rec.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1); // 判定対象とする
        }
        #endregion
    }
}
