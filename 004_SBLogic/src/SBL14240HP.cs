/*
 * For logic 14240, finds the record with the largest id_14 among those returned by
 * SBL_SEARCH_BY_LC_ARRAY. If that record exists and is not rec itself, rec's status is set to
 * HO_MUKOU. The search sits inside a date check starting at GS.SBL_H1810_HKVALID. However, the
 * foreach scan is real C# control flow and runs whatever that check gives.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CDD61769-515A-4686-AB0D-DF51E6E6F5CF")]
    [AutomationProxy(false)]
    public class SBL14240HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-14240" }; 		//ロジック配列 
        private string[] MyReadPast = { };				//読込保険証
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; 					//査定フェーズマスタ


        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL14240HP() : base() {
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

            int i = 0;
            float maxId14 = 0f;   // 相互システム読込値の最大

            Array ArrayTS = new int[30];

            // ---施行日
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.GS.SBL_H1810_HKVALID, HokenDefined.KEISAN_END_DATE));

            SBL_SEARCH_BY_LC_ARRAY(rec, new uint[] { 14240, 0 }, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref ArrayTS);

            // 相互システム読込値が最大のレセを探す
            i = -1;
            // The loop stops at the first -1 in ArrayTS. Because maxId14 starts at 0, only id_14
            // values above 0 can win, and ties keep the earlier record. Example: indexes 3, 7, 5
            // with id_14 values 1.0, 2.5, 2.5 leave i as 7.
            foreach (int n in ArrayTS) {
                if (n == -1) {
                    break;
                }
                if (hoken[n].id_14 > maxId14) {
                    i = n;
                    maxId14 = hoken[n].id_14;
                }
            }

            // ---突合せレセ存在
            HOKEN_IF(HOKEN_EXIST(i) && !(i == rec));

            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

            HOKEN_END_IF();
        }
    }

}
