/*
 * Prices logic 4213 at one of two point levels, chosen by how many related charges
 * SBL_COUNT_SUM_LC_COMEH_DAYS2 sums for 4213, 4212, 16323 and 16604. From the H2204 start date it
 * then adds an age-based add-on for children under 6. It sets billing location 1 on that add-on
 * when a 14900 record is also present. Branching runs through the base HOKEN_IF calls, so every
 * argument expression is evaluated whichever branch applies.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.Guid("d6deb95c-385c-4879-b780-8dc8027360e5")]
    public class SBL4213HP : SBLBaseHP,ISBLogicHP
    {
        private string[] MyLogic = new string[1] { "0-4213" };	//開始日、終了日、ロジックGUID
        /// <summary>
        /// Requests past records for the same four logic numbers that the first count sums.
        /// </summary>
        private string[] MyReadPast = new string[4] { "4213,週,0,1,4213,0,0,0,1" ,"4213,週,0,1,4212,0,0,0,1" ,"4213,週,0,1,16604,0,0,0,1", "4213,週,0,1,16323,0,0,0,1"}; //すでに当月算定済みチェック用
        //旧1540 、 1538 6歳 6ヵ月未満
        //包括に参照する場合は、プロバイダに登録すること　外来栄養食事指導料(ロジック　SB1540FP)
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        /// <summary>
        /// ここは絶対に書き換えないでください
        /// </summary>
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override Int16 SBPhase() { return this.MySBPhase; }
        /// <summary>
        /// 保険判定方法に１を追加しました。保険の配列を引数としてロジックに渡します。以後、本関数を使用すること。
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }

        /// <summary>
        /// C#で書くソースはここから！
        /// </summary>
        protected override void CalcHP_Core()
        {
            int         count = 0, kasanRec = 0;
            float       fKaisu = 0f;
            int         nRec = 0;
            int         sum = 0;

            // Only sum is used to choose the price level; the list ends with 0.
            SBL_COUNT_SUM_LC_COMEH_DAYS2(rec, new uint[] { logic, 4212, 16323, 16604, 0}, 1, 3, 0, 112, 0, 0, 0, 0, 0, out count, out fKaisu, out nRec, out sum);
            // A sum of 3 takes the first GETTEN_LOC price; a sum of 4 or more takes the second.
            HOKEN_IF(sum < 4);
                SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 0, HokenDefined.TEN_ZAITA_MAKKIKANGO21()), 1); //4ヵ月以内
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, HokenDefined.TEN_ZAITA_MAKKIKANGO22()), 1); //4ヵ月以上は、FPの処理
                // Uses the same location index, 1, that the GETTEN_LOC call above priced with.
                SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();

            SBL_COUNT_SUM_LC(rec, new uint[3] { logic, 4212, 0}, 1, 3, -1, 112, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, out count, out fKaisu); //0歳コード捨てる必要あり
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
                // Age 2 gets add-on 256 and ages 3 to 5 get 257, both priced at 50; age 6 and over
                // gets neither.
                HOKEN_IF(hoken[rec].NENREI() < 3);
                    SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 256, GETTEN_CODE(HokenDefined.CM_KASAN, 256, 0, 50d), ref kasanRec, ref rec);
                    // Location 1 is set on the add-on only when the add-on record exists and a
                    // 14900 record is found.
                    HOKEN_IF(HOKEN_EXIST(kasanRec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14900, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                        SETDENCD_LOC(kasanRec, 1);
                    HOKEN_END_IF();
                HOKEN_ELSE_IF(hoken[rec].NENREI() < 6);
                    SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 257, GETTEN_CODE(HokenDefined.CM_KASAN, 257, 0, 50d), ref kasanRec, ref rec);
                    HOKEN_IF(HOKEN_EXIST(kasanRec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14900, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                        SETDENCD_LOC(kasanRec, 1);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
