/*
 * Handles logics 2700 and 2701 together through a single SBL_MUKOU_KO_LC call on rec, with no
 * branching of its own. GetLogicsHP parses both entries of MyLogic, and MyReadPast is empty.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("b7d9fc1b-42e8-4f4d-ad80-ad6d5a224302")]
    [AutomationProxy(false)]
    public class SBL2700HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-2700", "0-2701" }; 		//ロジック配列 
        private string[] MyReadPast = { };						//読込保険証
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; 							//査定フェーズマスタ


        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL2700HP() : base() {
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
            // The second and third arguments are oya_logic and oya_logic + 1. With oya_logic 2700,
            // the call receives 2700 and 2701, the two MyLogic entries. The remaining arguments
            // are the 5, 0, 0, 0, 0, 0 group.
            SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 5, 0, 0, 0, 0, 0);
        }
    }
}
