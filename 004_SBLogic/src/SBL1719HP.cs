/*
 * Logic 1719 declares code 1719 and one past-read entry whose fifth field is 1718. CalcHP_Core
 * looks up 1718 from the current record and hands the resulting position to SAIHYOUKA_LOC, with no
 * HOKEN_IF around either call. Everything else is inherited from SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic {
    /// <remarks>アドバンス・ケア・プランニング（ＡＣＰ）</remarks>
    [Guid("667f8204-3697-43fe-82a7-bee2c9577a57")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1719HP : SBLBaseHP , ISBLogicHP {
        private readonly string[] MyLogic = new string[] { "0-1719" };
        /// <summary>
        /// Unlike 1311 and 1321, the fifth field differs from the first and matches the code
        /// CalcHP_Core searches for.
        /// </summary>
        private readonly string[] MyReadPast = new string[] { "1719,日,0,1,1718,0,0,0,1" };
        private short MySBPhase = SBPHASE_DEFAULT;
        public SBL1719HP() { }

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
            // The -1 start is overwritten by the search before any use. Whatever the search
            // returns, including a not-found result, goes to SAIHYOUKA_LOC unchecked.
            int p = -1;

            p = SBL_SEARCH_1_BY_LC(rec, 1718, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            SAIHYOUKA_LOC(p);
        }
    }
}
