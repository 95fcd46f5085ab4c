/*
 * For logic 1961, calls SBL_SANTEI_CK on rec with 1 and the record's MASTER_TEN when
 * hoken[rec].IS_NYUIN() holds. Otherwise it sets rec's status to HO_MUKOU through
 * SBL_JYOUTAI_KETUSTEI. The IF/ELSE/END_IF lines are plain method calls, so C# reaches both calls
 * in order, and the branch is carried only by the sequence of these calls.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("abf7eaa7-611d-449e-857b-7ad4dc7863af")]
    [AutomationProxy(false)]
    public class SBL1961HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-1961" }; //ロジック配列
        private string[] MyReadPast = { "1961,週,0,1,1961,0,0,0,1" }; //過去ロジックの修正パターンのレセプト
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //査定フェーズマスタ

        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL1961HP()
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

            // 入院
            HOKEN_IF(hoken[rec].IS_NYUIN());
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            // Records for which IS_NYUIN() is false are marked HO_MUKOU here instead of being
            // checked.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }

}
