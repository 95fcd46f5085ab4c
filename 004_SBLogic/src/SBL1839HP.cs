/*
 * Calculation rule registered under logic number "0-1839" that asks for one past item. It uses the
 * default phase and leaves Init, the date range and CalcHP to SBLBaseHP. CalcHP_Core picks between
 * two checks according to whether the calculation date falls in a set date range.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0a025cd0-d3e7-4b87-97b1-a0672c566712")]
    [AutomationProxy(false)]
    public class SBL1839HP : SBLBaseHP, ISBLogicHP {
        private string[] MyLogic = new string[] { "0-1839" };
        /// <summary>
        /// This has the same nine-field layout as the entry in SBL1711HP, but it names 1839 and has
        /// a different second field.
        /// </summary>
        private string[] MyReadPast = new string[] { "1839,月,0,1,1839,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1839HP() {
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

            // Inside the range from H2004_START_DATE to KEISAN_END_DATE, SANTEI_CK_REIGAI runs.
            // Any other date falls to SBL_SANTEI_CK in the else branch.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE));		// 2004.04.01限定

            int flg = R_CAL_1M;				//:layf540
            int ten = 14;		//:layk510
            // Each array pairs one number with a trailing 0: the current logic for ary1 and 5967
            // for ary2.
            uint[] ary1 = { logic, 0 };		//:layf041(&aln_h) 
            uint[] ary2 = { 5967, 0 };	//:layf042(&aln_h)

            // This passes the R_CAL_1M flag and 14 points together with both arrays.
            this.SANTEI_CK_REIGAI(flg, ten, ary1, ary2, 0);

            HOKEN_ELSE();
            // Outside the range the same 14 points are passed, along with a MASTER_TEN of 0.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 14, logic, 0);
            HOKEN_END_IF();
        }
    }
}
