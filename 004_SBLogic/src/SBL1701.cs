/*
 * Calculation rule registered under logic number "0-1701". It reads no past data and uses the
 * default phase. Init, the date range and CalcHP are all handed to SBLBaseHP unchanged.
 * CalcHP_Core makes one SBL_SANTEI_CODE_CK call for the current record.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("cd65cab3-576b-42a9-bfbe-d636baa2a522")]
    [AutomationProxy(false)]
    public class SBL1701HP : SBLBaseHP, ISBLogicHP {
        /// <summary>
        /// ParseMyLogic turns this string into the number that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1701" };
        /// <summary>
        /// The empty array means ReadPast asks for no past items.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1701HP() {
        }

        /// <summary>
        /// アルゴロジック文字列から、アルゴロジック番号を解析して返します
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去情報を拾わなければならない項目の配列を返します。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast() {
            return MyReadPast; ;
        }

        /// <summary>
        /// アルゴリズムロジック判定の前処理を実行します
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT) {
            base.Init(oVT);
        }

        public override Int64 STARTDATE() {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }

        /// <summary>
        /// 処方フェーズを指定します
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase() {
            return MySBPhase;
        }

        /// <summary>
        /// 医科の算定ルールを記述する場所です
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 医科の算定ルールを記述する場所です
        /// </summary>
        protected override void CalcHP_Core() {
            // SBL_SANTEI_CK in SBL1711HP receives only MASTER_TEN. This call also passes the
            // current record's SHOCHI_ID3 and SHOCHI_NCODE, so the check receives the item's codes
            // as well as its points.
            this.SBL_SANTEI_CODE_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
        }
    }
}
