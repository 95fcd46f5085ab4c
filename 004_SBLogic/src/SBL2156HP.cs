/*
 * Defines a COM-exposed logic class with two fixed logic codes and one read-past entry. Most
 * members either hand back these fields or forward to the base class unchanged. Its own
 * calculation is one base-helper call on the current record, passing oya_logic and the value one
 * above it.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8a64a82b-bcb1-4dc2-953d-6a50f01d3244")]
    [AutomationProxy(false)]
    public class SBL2156HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
        /// <summary>
        /// GetLogicsHP passes this whole array, in this order, to ParseMyLogic on each call.
        /// </summary>
        private string[] MyLogic = new string[] { "0-2156", "0-2157" };

        /// <summary>
        /// ReadPast returns this same array instance, so a caller that edits its elements changes
        /// what later calls return.
        /// </summary>
        private string[] MyReadPast = new string[] { "2157,日,0,1,2156,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2156HP() : base() { }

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

        /// <summary>
        /// Only forwards to the base, with every argument unchanged.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            // The third argument is always one above the second; for example, an oya_logic of 2156
            // also passes 2157.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
    }
}
