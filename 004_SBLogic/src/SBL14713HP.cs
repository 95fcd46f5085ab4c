/*
 * Applies logic 14713 with SBL_SANTEI_CK on rec, passing 2 when a 14703 record is found and 1
 * otherwise. The search for 14703 runs first, and its returned index feeds the HOKEN_IF condition.
 * ReadPast lists two past patterns: one for 14713 itself and one that names 14703.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E676266A-A08E-45b8-824A-4230B02D2F12")]
    [AutomationProxy(false)]
    public class SBL14713HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-14713" }; //ロジック配列
        private string[] MyReadPast = { "14713,週,0,1,14713,0,0,0,1", "14713,月,0,1,14703,0,0,0,1" }; // 過去ロジックの修正パターンのレセプト
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //査定フェーズマスタ

        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL14713HP() : base() {
        }

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(this.MyLogic);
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

        // ロジック元処理本体
        protected override void CalcHP_Core() {
            int chk14703 = 0;   // 14703検索用

            // ---14703あるかどうか
            chk14703 = SBL_SEARCH_1_BY_LC(rec, 14703, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);

            // Both branches pass the same 3, 0, 112, 0, 128 group and 0 as the last argument. Only
            // the seventh argument differs, 2 when 14703 exists and 1 when it does not.
            HOKEN_IF(HOKEN_EXIST(chk14703));
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 2, logic, 0);
            HOKEN_ELSE();
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, 0);
            HOKEN_END_IF();
        }
    }

}
