/*
 * Defines a COM-exposed logic class with two fixed logic codes and no read-past entries. Most
 * members either hand back these fields or forward to the base class unchanged. Its own
 * calculation is one base-helper call on the current record, using oya_logic and the value one
 * above it.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2c297c2a-23ac-4508-975b-c02d07b13d9b")]
    [AutomationProxy(false)]
    public class SBL2674HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
        private string[] MyLogic = new string[] { "0-2674", "0-2675" };
        /// <summary>
        /// Empty rather than null, so ReadPast returns a zero-length array.
        /// </summary>
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2674HP() : base() {}

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast() {
            return MyReadPast;
        }

        public override void Init(object[] oVT) {
            base.Init(oVT);
        }

        public override long STARTDATE() {
            return base.STARTDATE();
        }

        public override long ENDDATE() {
            return base.ENDDATE();
        }

        public override short SBPhase() {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            // The third argument is oya_logic + 1; for example, an oya_logic of 2674 also passes
            // 2675.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
    }
}
