/*
 * Calculation rule registered under logic number "0-1711". Unlike the rules with an empty list, it
 * asks for one past item. It uses the default phase and leaves Init, the date range and CalcHP to
 * SBLBaseHP. CalcHP_Core makes one SBL_SANTEI_CK call with the current record's MASTER_TEN.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9c97f3c3-b43d-42a3-b62d-9f1538a8b5ec")]
    [AutomationProxy(false)]
    public class SBL1711HP : SBLBaseHP, ISBLogicHP {
        private string[] MyLogic = new string[] { "0-1711" };
        /// <summary>
        /// This is the one past-read entry, a nine-field comma string naming 1711 in its first and
        /// fifth fields. SBL1839HP uses the same layout for 1839 and differs only in the second
        /// field.
        /// </summary>
        private string[] MyReadPast = new string[] { "1711,日,0,1,1711,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1711HP() {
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
            return MyReadPast;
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
            // Only MASTER_TEN is passed, with no item codes, unlike the SBL_SANTEI_CODE_CK call in
            // SBL1701HP.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
