/*
 * Handles logic 1016 on top of SBLBaseHP_JALTAZO201804, with no past-read descriptors and a start
 * date taken from STARTDATE_201804 instead of base.STARTDATE(). CalcHP_Core performs no checks:
 * every record it handles adds its own MASTER_TEN once through SBL_SANTEI. Init, ENDDATE and
 * CalcHP only pass through to the base class, and SBPhase returns the default phase.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
    /// <summary>
    /// プレミアムフライデー項目(ある場合だけ加算)
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1016HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {

        private string[] MyLogic = { "0-1016" };

        /// <summary>
        /// Empty array, so ReadPast reports no past records to load for this logic.
        /// </summary>
        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region サンプルロジック

        public SBL1016HP_JALTAZO201804()
        {
        }

        #endregion サンプルロジック

        #region ISBLogic 実装

        /// <summary>
        /// ロジック情報取得
        /// テーブル上で登録されているロジックに変更があった場合には
        /// 変更後でないと実行できないため登録してください。
        /// </summary>
        public override uint[] GetLogicsHP()
        {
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
            // Start date comes from the base class's STARTDATE_201804 member rather than from
            // base.STARTDATE().
            return STARTDATE_201804;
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

        #endregion ISBLogic 実装

        #region マスタ点数計算本体

        /// <summary>
        /// マスタ点数計算本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            // No condition and no HO_MUKOU path: the current record is credited with its own
            // master points, with 1 as the final argument.
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
        }

        #endregion マスタ点数計算本体
    }
}
