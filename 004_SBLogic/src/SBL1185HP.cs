/*
 * Computes logic 1185 for the record indexed by rec. It picks a Setten value of 2 or 1 and passes
 * it to SBL_SANTEI_CK, with separate branches for each calculation-date range. The HOKEN_IF,
 * HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF lines are ordinary method calls, so C# runs every
 * line of CalcHP_Core in order. The branch structure therefore exists only in the order and
 * nesting of those calls. The other overrides forward to SBLBaseHP or return the fields, and
 * ReadPast hands back the field's own array rather than a copy.
 */
namespace SBLogic {
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("90c765b5-9cad-45f7-8efb-5bf456827862")]
    [AutomationProxy(false)]
    public class SBL1185HP : SBLBaseHP, ISBLogicHP {

        private string[] MyLogic = { "0-1185" }; //ロジック配列
        private string[] MyReadPast = { "1185,週,0,1,1185,0,0,0,1", "1185,週,4,1,1000,0,0,0,1" }; //過去ロジックの修正パターンのレセプト
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //査定フェーズマスタ


        // コンストラクタ(特に理由がない限り編集を禁じます。
        public SBL1185HP() : base() {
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

            int er = 0;     // 突合レセ
            int same = 0;   // 同一診療科レセ
            int now = 0;    // 起点レセ
            int cnt = 0;    // 発火件数
            int Setten = 0;
            Array ArrayTS = new int[30];

            // ---施行日
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
            // ---入・外
            HOKEN_IF(hoken[rec].IS_GAIRAI());
            SET_NUM(ref now, HokenDefined.R_GAIRAI_REC);
            // er and same are two searches for logic 1000 with different argument groups (6, 0,
            // 16, -1 against 5, 0, 0, 0). Both are tied to R_SAME_SHINRYOUKA, and the condition
            // below fires if either one matches.
            er = SBL_SEARCH_1_BY_LC(rec, 1000, 6, 0, 16, -1, 0, HokenDefined.R_SAME_SHINRYOUKA, 0, 0, 0, 0);
            same = SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, HokenDefined.R_SAME_SHINRYOUKA, 0, 0, 0, 0);
            // The arguments are evaluated before the call, so hoken[er] is indexed whatever er
            // came back as. Example: CK_INAI false and no same record gives Setten 1; either one
            // true gives 2.
            HOKEN_IF(CK_INAI(HokenDefined.R_4WEEK, (int)hoken[er].HOK_COMEH_NO()) || HOKEN_EXIST(same));
            SET_NUM(ref Setten, 2);
            HOKEN_ELSE();
            SET_NUM(ref Setten, 1);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SET_NUM(ref now, HokenDefined.R_NYUIN_REC);
            // ---入院日数
            HOKEN_IF(hoken[rec].NYUIN_NICHI() <= 28);
            SET_NUM(ref Setten, 2);
            HOKEN_ELSE();
            SET_NUM(ref Setten, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // This runs after both the outpatient and inpatient branches have closed, so it takes
            // whichever Setten was set. Its last argument is 0 here, against 90 or 70 and
            // MASTER_TEN in the older date branches.
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, Setten, logic, 0); // 同一疾患
            // cnt counts records of this logic found with the 5, 0, 0, 0 group. ArrayTS is filled
            // by ref and released on the next line, because nothing later in the method reads it.
            cnt = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref ArrayTS);
            ArrayTS = null;

            HOKEN_IF(cnt >= 2);
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 5, 0, 0, 0, 0, 0, logic, 1); // 同一疾患
            HOKEN_END_IF();
            // Both date ranges end at KEISAN_END_DATE. If H12_START_DATE is earlier, a date in the
            // H14 range also lies in this one, and only the ELSE_IF order keeps such dates in the
            // first branch.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
            // ---入・外
            HOKEN_IF(hoken[rec].IS_GAIRAI());
            SBL_SANTEI(rec, rec, logic, 90, 1);
            HOKEN_ELSE_IF(hoken[rec].NYUIN_NICHI() <= 28);
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 2, logic, 70); // 同一疾患
            HOKEN_ELSE();
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, 70); // 同一疾患
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(hoken[rec].IS_GAIRAI());
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_ELSE_IF(hoken[rec].NYUIN_NICHI() <= 28);
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 2, logic, hoken[rec].MASTER_TEN()); // 同一疾患
            HOKEN_ELSE();
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN()); // 同一疾患
            HOKEN_END_IF();
            HOKEN_END_IF();
        }


    }
}
