/*
 * Registers logics 2462 and 2463, with a month-based past read of 2463 against 2462. When the
 * current logic is the parent and a 2694 item is found, logic 2694 is added to the record and the
 * calculation is redirected to it. Every call then ends with SBL_MUKOU_KO_LC over the parent and
 * the next logic.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("178e33de-0082-42de-9f9c-27cb2b7f14f8")]              // このクラスのGUID
    [ClassInterface(ClassInterfaceType.None)]                    // インターフェース定義はしない（後期バインディング用に ICLSNO の定義を生成しない＝Visual C++から直接呼びたい場合はtrueの方が良い）
    [AutomationProxy(false)]
    public class SBL2462HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2462", "0-2463"};
        //指月、指月の前月
        private string[] MyReadPast = { "2463,月,0,1,2462,0,0,0,1" };
        //指数0-1 過去指数0-6(過去→現状順）
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL2462HP() { }
        public override uint[] GetLogicsHP()
        {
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
            // For the child logic, e.g. 2463 when the parent is 2462, this block is skipped and
            // only the final call runs.
            if (logic == oya_logic)
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2694, 2, 0, 80, 0, 96)))
                {
                    // 2694 is added to the record before RedirectLogicHP names it as the target.
                    ADD_LOGIC_TO_HOKEN_STRUCT(rec,2694);
                    RedirectLogicHP(PHALGO_STRUCT(), rec, (int)logic, 2694);
                }
            }
            // This uses the same 2, 0, 80, 0, 96 arguments as the 2694 search above. Changing one
            // set without the other makes the two checks look at different items.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
        }
    }
}
