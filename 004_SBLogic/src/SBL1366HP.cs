/*
 * Logic 1366 does no point arithmetic of its own. GetLogicsHP declares the single code 1366,
 * ReadPast returns an empty list, and every lifecycle method defers to SBLBaseHP. CalcHP_Core
 * consists of one call to SBL_YUKOU_HI_TEN_LC for the current record and logic.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic {
    /// <remarks>外来化学療法加算１</remarks>
    [Guid("48113781-0078-4e53-9545-9e7f6436ed0a")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1366HP : SBLBaseHP , ISBLogicHP {
        private readonly string[] MyLogic = new string[] { "0-1366" };
        /// <summary>
        /// Empty, so this logic declares no past-read entries.
        /// </summary>
        private readonly string[] MyReadPast = new string[] { };
        private short MySBPhase = SBPHASE_DEFAULT;
        public SBL1366HP() { }

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast() {
            return MyReadPast;
        }

        public override void Init(Object[] oVT) {
            base.Init(oVT);
        }

        //========Property=========
        public override Int64 STARTDATE() {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }

        public override short SBPhase() {
            // アルゴリズムフェーズ指定。デフォルトは主作用。「no」を指定で、終了ロジックとなる
            // ここは変えない
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle,AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// rec and logic are inherited members, not parameters of this method. The only non-zero
        /// constants passed are 5 and the trailing 1.
        /// </summary>
        protected override void CalcHP_Core() {
            // 依頼項目上に併設しているため、高診療に変更

            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
