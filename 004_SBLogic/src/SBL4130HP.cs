/*
 * Sets HO_MUKOU on the current record inside a HOKEN_IF block whose condition negates HOKEN_EXIST
 * over a search for 6080 that uses R_MUKOU_MUSHI_REC. When that block does not apply, CalcHP_Core
 * makes no further call.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [AutomationProxy(false), ClassInterface(ClassInterfaceType.None), Guid("7D054DE6-1102-48CE-8F79-DC0CFD2DBEF3")]
    public class SBL4130HP:
        SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4130" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array, not null.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP ()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast ()
        {
            return this.MyReadPast;
        }

        public override void Init (object[] oVT)
        {
            base.Init (oVT);
        }

        public override long STARTDATE ()
        {
            return base.STARTDATE ();
        }

        public override long ENDDATE ()
        {
            return base.ENDDATE ();
        }

        public override short SBPhase ()
        {
            return this.MySBPhase;
        }

        #region レセ電算処理システムためのメソッド

        public override void CalcHP (int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// 6080が無い場合、無効
        protected override void CalcHP_Core ()
        {
            // The search runs on every call. HOKEN_IF receives the negated HOKEN_EXIST result, so
            // the block applies exactly when HOKEN_EXIST is false for the search result.
            HOKEN_IF(!HOKEN_EXIST(SBL_SEARCH_1_BY_LC (rec, 6080, 6,0,0,0,0,
                                                      HokenDefined.R_MUKOU_MUSHI_REC, 0,0,0,0) ));
                // 無効 状態の場合
                SBL_JYOUTAI_KETUSTEI (rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

        #endregion
    }
}
