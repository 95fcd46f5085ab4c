/*
 * Checks logic 18203. When a record with code 18204 and one with code 6012 are both found relative
 * to the current record, it hands the record, the logic and hoken[rec]'s master points to
 * SBL_SANTEI_CK. All other members report fixed fields or forward unchanged to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL18203HP の概要の説明です
    /// </summary>
    [Guid("D5A9DFA7-107C-48b1-BDB1-49F8501A1376")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18203HP : SBLBaseHP, ISBLogicHP
    {
        // 該当ロジック配列
        private string[] MyLogic = new string[] { "0-18203" };
        // 前提ロジック配列
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18203HP() { }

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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int nRec2902 = SBL_SEARCH_1_BY_LC(rec, 18204, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // 1.０のレセプトに0の16号4502-4513レセが交付で０なのに０で算定された19203のorder233のレセに
            // エラーがでてたので、レセを発生させない様にする。
            // nRec2902が0以上だけの場合の30万件再テストで、１の16号4502-4513 32件と２の33件が０なのにエラーが遡れていてあっていた６４件を対象外
            //　２のW２手数料だけを算定している５件が正しくエラー遡れていた対象外はなかった
            HOKEN_IF(HOKEN_EXIST(nRec2902) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                // The condition uses C# &&, so the 6012 search is evaluated only when the 18204
                // record exists. SBL_SANTEI_CK is still called in sequence either way, so whether
                // it takes effect depends on the base-class HOKEN_IF marker. The points come from
                // hoken[rec].MASTER_TEN(), not from a separate lookup.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();
        }
    }
}
