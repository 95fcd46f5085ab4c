/*
 * Registers logic 4345 without past-data requests. CalcHP_Core sets it to HO_MUKOU unless the
 * record has a 1510 item, has a 6083 item and is outpatient.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("90491439-7277-475d-b43d-3bd8a42a5b83")]              // このクラスのGUID
    [ClassInterface(ClassInterfaceType.None)]                    // インターフェース定義はしない（後期バインディング用に ICLSNO の定義を生成しない＝Visual C++から直接呼びたい場合はtrueの方が良い）
    [AutomationProxy(false)]
    public class SBL4345HP : SBLBaseHP, ISBLogicHP
    {
        //冒頭の論理式はダミー、数値は他保険とかぶらない番号
        private string[] MyLogic = { "0-4345" };
        private string[] MyReadPast = { };
        //指数0-1 過去指数0-6(過去→現状順）
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL4345HP() { }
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
            int hen;
            // hen holds the 1510 search result used by the first test below.
            hen = SBL_SEARCH_1_BY_LC(rec, 1510,5);
            // Any one failing test is enough. For example, an outpatient record with a 1510 item
            // but no 6083 item is set to HO_MUKOU. The 6083 search passes R_MUKOU_MUSHI_REC,
            // unlike the 1510 one. The block is closed by the matching HOKEN_END_IF.
            HOKEN_IF(!HOKEN_EXIST(hen) || !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6083 ,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC)) || !hoken[rec].IS_GAIRAI());
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }HOKEN_END_IF();
        }
    }
}
