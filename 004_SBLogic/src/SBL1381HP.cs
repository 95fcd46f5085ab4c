/*
 * Registers logic 1381 with no past-data requests. In CalcHP_Core, it sets the logic's state to
 * HO_MUKOU through SBL_JYOUTAI_KETUSTEI when the record is inpatient and the day is not a TAIIN
 * day. In every other case nothing is changed here.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("ecbf7af5-92f2-4d37-90fc-5cd0a1d3f3da")]              // このクラスのGUID
    [ClassInterface(ClassInterfaceType.None)]                    // インターフェース定義はしない（後期バインディング用に ICLSNO の定義を生成しない＝Visual C++から直接呼びたい場合はtrueの方が良い）
    [AutomationProxy(false)]
    public class SBL1381HP : SBLBaseHP, ISBLogicHP
    {
        //冒頭の論理式はダミー、数値は他保険とかぶらない番号
        private string[] MyLogic = { "0-1381" };
        private string[] MyReadPast = { };//当月から入院時食事療養費2のときだけだからへんすうに入らない
        //指数0-1 過去指数0-6(過去→現状順）
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL1381HP() { }
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the single "0-1381" entry into the uint array the caller
            // receives.
            return ParseMyLogic(MyLogic);
        }
        public override String[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }

        // 計算部分本体
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The braces below are a plain C# block. The condition is passed to HOKEN_IF, and the
            // HOKEN_END_IF after the block must stay paired with it, or the nesting of these calls
            // is thrown off.
            HOKEN_IF(hoken[rec].IS_NYUIN() && !hoken[rec].IS_TAIIN_DAY());
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
