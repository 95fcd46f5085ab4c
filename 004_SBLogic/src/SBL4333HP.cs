/*
 * For logic 4333, acts when a 4334 record is found. It adds a KASAN of CM_SEISHIN_JIDOU using the
 * value from SUM_SHOTEI_TEN(1), then marks that 4334 record HO_YUKOU. The sum and the search both
 * run before the HOKEN_IF, so the sum is computed even when no 4334 record exists.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3327a488-2cda-43a0-9ab0-10b75b09b067")]
    [AutomationProxy(false)]
    public class SBL4333HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-4333" }; //ロジック配列
        private string[] MyReadPast = { }; //過去ロジックの修正パターンのレセプト
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //査定フェーズマスタ


        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL4333HP()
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
            int TEN_SHOTEI = 0;
            int KASAN4334 = 0;

            TEN_SHOTEI = SUM_SHOTEI_TEN(1);

            KASAN4334 = SBL_SEARCH_1_BY_LC(rec, 4334, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(KASAN4334));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SEISHIN_JIDOU, TEN_SHOTEI);
            // This is a real C# if, not a HOKEN_ call, so it runs whatever the pending HOKEN_IF
            // condition is. rec is not declared in this method, so when HO_FLAG() is true the
            // inherited member is overwritten with REC().
            if (HO_FLAG()) {
                rec = REC();
            }
            // This updates the 4334 record found above under logic 4334, not rec.
            SBL_JYOUTAI_KETUSTEI(KASAN4334, 4334, HokenDefined.HO_YUKOU);
            HOKEN_END_IF();
        }

    }
}
