/*
 * Handles logic 1553 with no checks at all. CalcHP_Core adds the record's MASTER_TEN once through
 * SBL_SANTEI, and ReadPast reports an empty descriptor list. Every other member either returns its
 * own field or defers to SBLBaseHP, and SBPhase gives the default phase.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     外来栄養食事指導管理料
    ///  ＨＰチェックロジック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("19b911fa-56bc-41db-9f48-4a99fe25f669")]
    public class SBL1553HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-1553" };
        /// <summary>
        /// An empty array rather than null, so ReadPast callers receive a list with no past-read
        /// descriptors.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region サンプルロジック
        public SBL1553HP()
        {
        }
        #endregion

        #region ISBLogic 実装


        /// <summary>
        /// ロジック情報取得
        /// テーブル上で登録されているロジックに変更があった場合には
        /// 変更後でないと実行できないため登録してください。
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            // The single entry in MyLogic is handed to ParseMyLogic, which produces the values
            // this method returns.
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">VT型の配列</param>
        public override void Init(Object[] oVT)
        {
            //外部変数の初期化
            base.Init(oVT);
        }


        public override long STARTDATE()
        {
            return base.STARTDATE();
        }


        public override long ENDDATE()
        {
            return base.ENDDATE();
        }


        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// マスタ点数計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion




        #region マスタ点数計算本体
        /// <summary>
        /// マスタ点数計算本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Every record reaching this method is credited with its own master points, with 1 as
            // the final argument; this logic has no HO_MUKOU path.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
        }
        #endregion
    }
}
