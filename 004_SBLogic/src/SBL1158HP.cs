/*
 * A COM-visible HP logic that claims one logic entry and one past-read record, and hands setup,
 * date bounds and CalcHP to SBLBaseHP. Its CalcHP_Core picks a point value and passes it to
 * SBL_SANTEI_CODE_CK. The call also carries the current record's SHOCHI_ID3 and SHOCHI_NCODE. It
 * uses the base-class members rec, logic and hoken.
 */
using System;

namespace SBLogic {
    [System.Runtime.InteropServices.Guid("d6b938d6-e94f-4bac-9963-0fa7a540cead")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1158HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
        public SBL1158HP() {
        }

        private string[] MyLogic = new string[] { "0-1158" };
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        private string[] MyReadPast = new string[] { "1158,日,0,1,1158,0,0,0,1" };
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
            int TenFlag = 0;
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, so C# runs both
            // SET_NUM calls below. Any choice between zero and the record's MASTER_TEN rests on
            // those base-class helpers and on the CHECK_KEISAN_HANNI result.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H8_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                SET_NUM(ref TenFlag, 0);
            HOKEN_ELSE();
                SET_NUM(ref TenFlag, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();
            // TenFlag is the value left by those SET_NUM calls, and it is the only computed
            // argument here.
            SBL_SANTEI_CODE_CK(rec ,4 ,0 ,0 ,0 ,0 ,1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), TenFlag);
        }
    }
}
