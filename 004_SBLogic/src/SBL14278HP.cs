/*
 * Internal logic class with no COM attributes. Inside a HOKEN_IF block on IS_GAIRAI for the
 * current record, it calls SBL_SANTEI with that record's MASTER_TEN and 1. In the HOKEN_ELSE part
 * it sets HO_MUKOU instead.
 */
namespace SBLogic
{
    using System.Runtime.CompilerServices;
    using SBLBase;

    internal class SBL14278HP:
        SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14278" };
        /// <summary>
        /// Empty, so ReadPast hands back a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override void Init(object[] oVT)
        {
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
            return this.MySBPhase;
        }

        #region レセ電算処理システムためのメソッド

        //外部から呼び出されるメソッド。
        public override void CalcHP (int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            /// 保険IF 外来
            HOKEN_IF(this.hoken[this.rec].IS_GAIRAI());
                // 算定 状態の場合
                SBL_SANTEI (rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            // Both the SBL_SANTEI call above and the call below are reached in plain C#. Which one
            // takes effect is left to the HOKEN_ELSE and HOKEN_END_IF markers around them.
            HOKEN_ELSE();
                // 無効 状態の場合
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            // 保険分岐を終了します
            HOKEN_END_IF();

        }
        #endregion
    }
}
