/*
 * Prices logic 4213 at one of two point levels. The level depends on the sum that
 * SBL_COUNT_SUM_LC_COMEH_DAYS2 returns for 4213, 4212, 16323 and 16604. It then adds add-on 256
 * for any patient under 6. All branching goes through the base HOKEN_IF calls, so every argument
 * is evaluated regardless of the branch taken.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4213HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804,ISBLogicHP
    {
        private string[] MyLogic = new string[1] { "0-4213" };	//開始日、終了日、ロジックGUID
        /// <summary>
        /// Past records are requested for the four logic numbers the first count sums over.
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

            // The zero-terminated list feeds the count; sum alone decides the price level.
            SBL_COUNT_SUM_LC_COMEH_DAYS2(rec, new uint[] { logic, 4212, 16323, 16604, 0}, 1, 3, 0, 112, 0, 0, 0, 0, 0, out count, out fKaisu, out nRec, out sum);
            // For example, a sum of 2 uses location 0 and its points, while a sum of 5 uses
            // location 1.
            HOKEN_IF(sum < 4);
                SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 0, HokenDefined.TEN_ZAITA_MAKKIKANGO21()), 1); //4ヵ月以内
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, HokenDefined.TEN_ZAITA_MAKKIKANGO22()), 1); //4ヵ月以上は、FPの処理
                // Matches the location index 1 used by GETTEN_LOC on the line above.
                SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();

            SBL_COUNT_SUM_LC(rec, new uint[3] { logic, 4212, 0}, 1, 3, -1, 112, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, out count, out fKaisu); //0歳コード捨てる必要あり
            // Applies at every calculation date: a 5-year-old gets add-on 256 priced at 150, and a
            // 6-year-old gets none.
            HOKEN_IF(hoken[rec].NENREI() < 6); //6歳コードで検索
                SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 256, GETTEN_CODE(HokenDefined.CM_KASAN, 256, 0, 150d), ref kasanRec, ref rec);
            HOKEN_END_IF();  
        }
    }
}
