/*
 * A COM-visible HP logic with one logic entry and one past-read record, which hands setup, date
 * bounds and CalcHP to SBLBaseHP. Its CalcHP_Core makes a single SANTEI_CK call with the R_NYUINBI
 * flag, a fixed 90 points and the current logic.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic {
    [System.Runtime.InteropServices.Guid("fb154549-3de4-4e21-b036-ae419c38822f")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1341HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {

        public SBL1341HP() {
        }

        private string[] MyLogic = new string[] { "0-1341" };
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        private string[] MyReadPast = new string[] { "1341,入,0,1,1341,0,0,0,1" };
        public override string[] ReadPast() { return MyReadPast; }

        public override void Init(object[] oVT) {
            base.Init(oVT);
        }

        public override Int64 STARTDATE() {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }

        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        public override Int16 SBPhase() { return MySBPhase; }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            // Flag and Tensu are constants, so this logic reads nothing from the current hoken
            // record.
            Int32 Flag =  SBLBase.HokenDefined.R_NYUINBI;
            Int32 Tensu = 90;
            // SANTEI_CK takes an array of logics. This one is built fresh on each call and holds
            // the current logic followed by a zero.
            uint[] wk_Logic = new uint[2] { logic, 0 };
            SANTEI_CK(Flag, Tensu, wk_Logic, 0);
        }
    }
}
