/*
 * Defines a COM-exposed logic class with one logic code and no read-past entries. Its calculation
 * first runs SBL_SANTEI on the current record with the master ten value. When the record's id_3_5
 * is 1403, it searches for related records and gives each match the same ku_dencd code.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic {
    [Guid("3301e3bb-810a-4ba1-8b69-777b2be19b6b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5347HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
        private string[] MyLogic = new string[] { "0-5347" };
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL5347HP() : base() {}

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
            // The same record is passed as both of the first two arguments.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 3);
            // Records with any other id_3_5 value skip the search, and no ku_dencd is changed.
            if (hoken[rec].id_3_5 == 1403) {
                // This ten-slot buffer is passed by ref, so the search may fill it or replace it.
                Array PHARRAY = new int[10];
                SBLBase.HokenDefined.SBLF.MI_SBL_SEARCH_BY_CODE(PHALGO_STRUCT(), rec, 54, 1302, 0, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref PHARRAY);
                // The loop stops at the first -1 or at the end of the array. If the buffer reads
                // {5, 9, -1, ...}, only records 5 and 9 are updated.
                for (int ii = 0; ii < PHARRAY.Length && (int)PHARRAY.GetValue(ii) != -1; ii++) {
                    int Mrec = (int)PHARRAY.GetValue(ii);
                    // Each returned record index is overwritten with the same constant. The
                    // current record changes only if the search returns its own index.
                    hoken[Mrec].ku_dencd = 140048450u;
                }
            }
        }
    }
}
