/*
 * Runs logic 1227 as one SBL_SANTEI_CK call on rec, passing the value 1 and the record's
 * MASTER_TEN, with no branching. MyReadPast is an empty array, so ReadPast returns zero entries
 * rather than null. The other overrides forward to SBLBaseHP or return the fields.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("46c90e83-a580-45c0-8ead-4b81c3e0333f")]
    [AutomationProxy(false)]
    public class SBL1227HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-1227" };    //ロジック配列
        private string[] MyReadPast = { };          //過去ロジックの修正パターンのレセプト
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;                //査定フェーズマスタ


        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL1227HP()
            : base() {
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

            // SBL1185HP and SBL14713HP pass the 3, 0, 112, 0, 128 group to this same method, while
            // this check uses 5, 0, 0, 0, 0.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());

        }
    }

}
