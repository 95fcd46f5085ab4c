/*
 * Logic 1311 declares its code through GetLogicsHP and one past-read entry through ReadPast. It
 * leaves initialisation, dates, phase and the CalcHP entry point to SBLBaseHP. Its own work in
 * CalcHP_Core is a single guarded charge: when the lookup for 6012 from the current record passes
 * HOKEN_EXIST, SBL_SANTEI_CK is called for the record with the master points of hoken[rec].
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic {
    /// <remarks>遠隔連携診療補助行為（静脈注射に限る。）</remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2c51cd05-0c4d-4161-9aac-d7b5df2236d3")]
    [AutomationProxy(false)]
    public class SBL1311HP : SBLBaseHP , ISBLogicHP {
        private readonly string[] MyLogic = new string[] { "0-1311" };
        /// <summary>
        /// Returned unchanged by ReadPast; its first and fifth fields both name 1311.
        /// </summary>
        private readonly string[] MyReadPast = new string[] { "1311,月,0,1,1311,0,0,0,1" };
        private short MySBPhase = SBPHASE_DEFAULT;
        public SBL1311HP() { }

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

        protected override void CalcHP_Core() {
            // The lookup passes R_MUKOU_MUSHI_REC in its flag position. The points handed to
            // SBL_SANTEI_CK come straight from MASTER_TEN with no addition.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();
        }
    }
}
