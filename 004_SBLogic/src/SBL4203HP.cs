/*
 * Prices logic 4203 from a 5316 record, but only for calculation dates up to the H10 start date.
 * It also requires that the patient has neither insurance type 4 nor meets SEIHO_AGE70OVER. After
 * those checks it always calls SET_PRITY_LC_INSHOHU for this logic.
 */
using System;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.Guid("e30a4bec-a299-46f9-9a63-3a5dbf05dd5b")]
    public class SBL4203HP : SBLBaseHP,ISBLogicHP
    {
        private string[] MyLogic = new string[1] { "0-4203" };	//開始日、終了日、ロジックGUID
        /// <summary>
        /// Empty, so ReadPast asks for no past records.
        /// </summary>
        private string[] MyReadPast = new string[0];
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
            int         count = 0;

            HOKEN_IF(!(HokenDefined.SBLF.MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec)));
                // Despite its name, count holds a record index: it is tested with HOKEN_EXIST and
                // used to index hoken.
                count  = SBL_SEARCH_1_BY_LC(rec, 5316, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H10_START_DATE));
                    HOKEN_IF(HOKEN_EXIST(count));
                        // Prices using the found record's master points and logic 5316, passing
                        // both the found record and the current record.
                        SBL_SANTEI(count, rec, 5316, hoken[count].MASTER_TEN(), 5);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            // Sits outside every conditional block, so the insurance, age and date checks above do
            // not gate it.
            SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 1); //算定漏れ対策
        }
    }
}
