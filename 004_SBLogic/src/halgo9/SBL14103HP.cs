/*
 * A COM-visible HP logic with one logic entry and no past-read records, handing setup, date bounds
 * and CalcHP to SBLBaseHP. CalcHP_Core first passes the record's master points to SBL_SANTEI.
 * Under an age condition it then adds a kasan whose code depends on the calculation date, with
 * TOTAL_TEN passed by ref. Finally it writes TOTAL_TEN through SETDENCD_LOC with 2 or 3, chosen by
 * a second date check.
 */
using System;

namespace SBLogic.halgo9 {
    [System.Runtime.InteropServices.Guid("EB1F0C8A-38EC-4e54-B9EE-FBA0BBDB858D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14103HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
        public SBL14103HP() {
        }

        private string[] MyLogic = new string[] { "0-14103" };
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        private string[] MyReadPast = new string[] { };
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
            int TOTAL_TEN = 0;

            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            
            // The age test is evaluated eagerly and passed as a bool. This HOKEN_IF pairs with the
            // HOKEN_END_IF after the nested block, and only the real if below branches in C#.
            HOKEN_IF(hoken[rec].NENREI() < 3);
                // Dates from H2804_START_DATE to KEISAN_END_DATE request the code built with 3 and
                // 55, and other dates the one built with 0 and 50.
                if(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE)) {
                    KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_SHOCHI_SHOU, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_SHOCHI_SHOU, 3, 55), ref TOTAL_TEN);
                } else {
                    KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_SHOCHI_SHOU, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_SHOCHI_SHOU, 0, 50), ref TOTAL_TEN);
                }
            // rec is not a local, so replacing it with REC() outlasts this method.
            if (HO_FLAG()) {
                rec = REC();
            }

            // The lower bound is 0, so only H1804_START_DATE limits this range.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0 , (long)SBLBase.HokenDefined.H1804_START_DATE));
                SETDENCD_LOC(TOTAL_TEN, 2);
            HOKEN_ELSE();
                SETDENCD_LOC(TOTAL_TEN, 3);
            HOKEN_END_IF();
        HOKEN_END_IF();

        }
    }
}
