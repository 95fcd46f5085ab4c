/*
 * Calculation rule registered under two logic numbers, "0-18206" and "0-18207", so one instance
 * serves both. It reads no past data, uses the default phase, and passes Init, the date range and
 * CalcHP straight to SBLBaseHP. CalcHP_Core makes a single SBL_MUKOU_KO_LC call for the current
 * record.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("25821659-F1FF-41c5-9108-1820059C25D2")]
    [AutomationProxy(false)]
    public class SBL18206HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic returns both numbers from GetLogicsHP, in the order listed.
        /// </summary>
        private string[] MyLogic = new string[] { "0-18206", "0-18207" };
        /// <summary>
        /// The empty array means ReadPast asks for no past items.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL18206HP()
        {
        }

        /// <summary>
        /// アルゴロジック文字列から、アルゴロジック番号を解析して返します
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去情報を拾わなければならない項目の配列を返します。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast() {
            return MyReadPast; ;
        }

        /// <summary>
        /// アルゴリズムロジック判定の前処理を実行します
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public  override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        /// <summary>
        /// 処方フェーズを指定します
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 医科の算定ルールを記述する場所です
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 医科の算定ルールを記述する場所です
        /// </summary>
        protected override void CalcHP_Core() {

            // oya_logic and oya_logic + 1 are passed as a consecutive pair of logic numbers,
            // together with the current record and the value 5.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic+1, 5, 0, 0, 0, 0 , 0 );
            return;
        }
    }
}
