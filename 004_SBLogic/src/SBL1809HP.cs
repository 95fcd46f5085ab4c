/*
 * Makes a state decision for logic 0-1809 in CalcHP_Core, while the other overrides forward to
 * SBLBaseHP. It first searches the current record by LC code 6012 with R_MUKOU_MUSHI_REC. When
 * that search finds an entry, it counts over R_NYUINBI against a fixed code list and calls
 * SBL_JYOUTAI_KETUSTEI with HO_MUKOU once the count exceeds 60. When the search finds nothing, it
 * makes that same call at once.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9954b571-0a75-4f45-8773-b8d69d0c5d6e")]
    [AutomationProxy(false)]
    public class SBL1809HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1809" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1809HP() { }

        /// <summary>
        /// このロジックのroppi識別名を返す。
        /// </summary>
        /// <returns>このロジックのroppi識別名</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // オキシトシン「社保」などの薬剤で，「妊娠していない」or「分娩の２日後該当以後」
            // という条件がある．これに適合しているか判定する．
            // 「計算対象外」フラグをたててあれば「妊娠していない」or「分娩の２日後該当以後」
            // が判定できたものと考える．

            int ret = -1;
            float ferr = 0f;

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0))); // 6012: 薬剤追加算定日数情報, ID: 算定対象外チェック(レセ単位)
            // ret is an out parameter, so COUNT_SUM_LC must assign it and the -1 start value never
            // reaches the test below; the code list ends in 0 like the others.
            COUNT_SUM_LC(R_NYUINBI, new uint[]{1315,1316,1317,1318,1319,1343,1344,4076,4660,
                                               18039,
                                               0}, 1, out ret, out ferr);  // rec: On診療日ー１, LC: 状態備考加算（入院）を含む, ...

            // The test is strictly greater: a count of 61 takes this branch, while exactly 60
            // closes the inner block with no call.
            HOKEN_IF(ret > 60);
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();
            // Pairs with the HOKEN_IF on the 6012 search, because the count test was closed just
            // above; it covers records where HOKEN_EXIST was false.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
