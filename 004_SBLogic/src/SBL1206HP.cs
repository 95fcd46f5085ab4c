/*
 * Runs logic 1206 as a single SBL_SANTEI_CODE_CK_WITH_BUI call on rec, with no date or inpatient
 * branching. The call takes the value 1, the logic number, and SHOCHI_ID3, SHOCHI_NCODE and
 * MASTER_TEN read from hoken[rec]. ReadPast supplies one past-pattern string.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("827f8662-5847-4176-9844-4fe13e4da29b")]
    [AutomationProxy(false)]
    public class SBL1206HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-1206" }; //ロジック配列
        private string[] MyReadPast = { "1206,月,0,1,1206,0,0,0,1" }; //過去ロジックの修正パターンのレセプト
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //査定フェーズマスタ


        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL1206HP() : base() {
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
            // The 2, 0, 80, 0, 96 argument group is the same one SBL14713HP uses when it searches
            // for 14703.
            SBL_SANTEI_CODE_CK_WITH_BUI(rec, 2, 0, 80, 0, 96, 1, logic,
                hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());

        }


    }
}
