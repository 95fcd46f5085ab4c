/*
 * For logic 4322, picks a SANTEI_CODE from the calculation date. It then checks the record with
 * SANTEI_CK under R_NYUINBI when the record is inpatient and no 1608 entry is located. In every
 * other case it sets rec's status to HO_MUKOU. The code and the 1608 lookup are both computed
 * before the HOKEN_IF that uses them.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("94faa844-448e-4ecd-82cd-768cfbadf2db")]
    [AutomationProxy(false)]
    public class SBL4322HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-4322" }; //ロジック配列
        private string[] MyReadPast = { "4322,入,0,1,4322,0,0,0,1", "4322,入,0,1,1608,0,0,0,1" }; //過去ロジックの修正パターンのレセプト
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //査定フェーズマスタ

        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL4322HP()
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
            int SANTEI_CODE = 0;
            int KASAN1608 = 0;

            // The newest range is tested first. From H1804_START_DATE on gives 6, and from
            // H1604_START_DATE outside that range gives 3. From H10_START_DATE up to
            // H1604_START_DATE gives 2, and any other date falls back to 1.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref SANTEI_CODE, 6);
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref SANTEI_CODE, 3);
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.H1604_START_DATE));
            SET_NUM(ref SANTEI_CODE, 2);
            HOKEN_ELSE();
            SET_NUM(ref SANTEI_CODE, 1);
            HOKEN_END_IF();

            // 1608 also appears in the second ReadPast pattern. A located 1608 entry sends the
            // record to the HO_MUKOU branch below.
            KASAN1608 = LOCATE_LC(HokenDefined.R_NYUINBI, 1608);

            // ---入院かつ1608加算ない時

            HOKEN_IF((hoken[rec].IS_NYUIN()) && (HOKEN_NOT_EXIST(KASAN1608)));
            SANTEI_CK(HokenDefined.R_NYUINBI, SANTEI_CODE, new uint[] { logic, 0 }, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
