/*
 * Sets HO_MUKOU on the current record inside a HOKEN_IF block when IS_NYUIN is false for
 * hoken[rec]. For an IS_NYUIN record it makes no other call, so no SBL_SANTEI step happens here.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [AutomationProxy(false), Guid("48C9CFBD-EE0E-4496-98F5-551AB8CD2420"), ClassInterface(ClassInterfaceType.None)]
    public class SBL4141HP:
        SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4141" };
        /// <summary>
        /// Empty array: nothing is listed for past reads, and callers get length zero rather than
        /// null.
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

        /// <summary>
        /// Reads hoken, rec and logic from the base class instead of taking parameters.
        /// </summary>
        protected override void CalcHP_Core ()
        {
            /// 保険IF NOT 入院
            HOKEN_IF(!this.hoken[rec].IS_NYUIN());
                // 無効 状態の場合
                SBL_JYOUTAI_KETUSTEI (rec, logic, HokenDefined.HO_MUKOU);
            // HOKEN_END_IF is needed even without a HOKEN_ELSE, since it closes the block opened
            // by HOKEN_IF above.
            HOKEN_END_IF ();
        }

        #endregion
    }
}
