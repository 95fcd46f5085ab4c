/*
 * Handles logics 1896, 1897 and 1898 with one routine. It looks up a record with code 1348, then
 * one with code 1811, and passes each record found to SAIHYOUKA_LOC. Finally it marks the current
 * record valid with HO_YUKOU. The other members report the fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;


using System.Runtime.ExceptionServices;
using System.Security;

namespace SBLogic
{
    /// <summary>
    /// SBL1896HP の概要の説明です
    /// </summary>
    [Guid("cb8680ce-050c-42a8-8d20-dd0fb39ccc48")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1896HP : SBLBaseHP, ISBLogicHP
    {
        // 該当ロジック配列

        private string[] MyLogic = new string[] { "0-1896","0-1897","0-1898" };
        // 前提ロジック配列
        private string[] MyReadPast = new string[] { };
        // SBInfoPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1896HP() { }
        // 対象ロジックの取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        // 前提ロジックの取得
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 算定期間の取得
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
        // 斬減ロジック判定本体
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        // algo1_hp振り分けからの呼出あり

        protected override void CalcHP_Core()
        {

            // lRec is reused, and the second search overwrites it. Each lookup must therefore be
            // followed by its own SAIHYOUKA_LOC block before the next search runs.
            int lRec = 0;
            //一次再審査が存在する場合
            lRec = SBL_SEARCH_1_BY_LC(rec, 1348, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(lRec));
                SAIHYOUKA_LOC(lRec);
            HOKEN_END_IF();


            //二次再審査が存在する場合
            lRec = SBL_SEARCH_1_BY_LC(rec, 1811, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(lRec));
                SAIHYOUKA_LOC(lRec);
            HOKEN_END_IF();


            // This call sits after both lookups and outside their marker blocks, so the valid mark
            // is issued whatever the searches found.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_YUKOU);

        }

    }
}
