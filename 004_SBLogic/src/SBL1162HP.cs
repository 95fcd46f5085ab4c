/*
 * Calculation rule registered under logic number "0-1162". It asks for no past data, uses the
 * default phase, and leaves Init, the date range and CalcHP to SBLBaseHP. CalcHP_Core computes
 * points from the SHOCHI_JIKAN of the current record: a base amount alone, or the base plus an
 * extra per-unit amount once the time goes past 0.5.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("103cb6a8-79fa-4eb4-8953-755afb8919ff")]
    [AutomationProxy(false)]
    public class SBL1162HP : SBLBaseHP, ISBLogicHP {
        /// <summary>
        /// GetLogicsHP turns these strings into logic numbers through ParseMyLogic.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1162" };
        /// <summary>
        /// The empty array means ReadPast asks for no past items.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1162HP() {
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

            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF enclose the two SBL_SANTEI calls as the two
            // branches. A time of 0.5 or less takes the first branch, which records the base
            // amount alone.
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() <= 0.5);

            SBL_SANTEI(rec, rec, logic, (int)(GETTEN(rec, 1162, 54, 1100, 0, HokenDefined.TEN_HIKAIKYO_MASSAGE())), 1);

            HOKEN_ELSE();
            // Above 0.5, the excess times 2 goes through KIRIAGE and is multiplied by a second
            // GETTEN amount. For a time of 1.2 the value passed is 1.4. The cast to int truncates
            // the total.
            SBL_SANTEI(rec, rec, logic, (int)(GETTEN(rec, 1162, 54, 1100, 0, HokenDefined.TEN_HIKAIKYO_MASSAGE()) +
                KIRIAGE((hoken[rec].SHOCHI_JIKAN() - 0.5) * 2) * GETTEN(rec, 1162, 54, 1100, 1, 40)), 1);
            HOKEN_END_IF();
        }
    }
}
