/*
 * Decides whether rec stays valid under logic range 0-4718, using a threshold that depends on
 * which records are present. The threshold starts at 21 and becomes 105 or 110 when one of two
 * record searches finds a match. rec is then marked HO_MUKOU if no 6012 record exists, or if the
 * COUNT_SUM_LC total on R_NYUINBI exceeds the threshold.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4718HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204,ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this range string into the logic numbers that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = { "0-4718" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4718HP_JALTAZO202204() {}

        // ロジックグループ取得（HP）
        public override UInt32[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        // 参照過去バージョン
        public override string[] ReadPast() { return MyReadPast; }
        // システム００環境設定イベント
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 ENDDATE() { return base.ENDDATE(); }
        // SB端末フェーズ取得
        public override short SBPhase() { return MySBPhase; }
        // HP計算処理
        public override void CalcHP(int AlgoHandle,int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec,Algologic, Algo_Hoken_if_buf);
        }
        // HP計算処理（分析表以外）
        protected override void CalcHP_Core()
        {
            // Receives the COUNT_SUM_LC total that is compared with za_sinnrou.
            Int32 cnt = 0;
            float dd = 0f;
            // The threshold for that comparison; it stays 21 when neither search below finds a
            // record.
            int za_sinnrou = 0;

            /**臨床研修病院等での歯科 診察** 4718 0-4718**/

            //////////////////
            // 入院負担額計算
            //////////////////
            //歯科診察
            za_sinnrou = 21;
            // Because of the else-if, the 16376/19157 search runs only when this one finds
            // nothing, so the threshold is 105 when both sets exist.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 16375,19156, 0}, (int)6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                //再診
                za_sinnrou = 105;
            }
            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 16376,19157, 0}, (int)6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                //初診
                za_sinnrou = 110;
            }
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012,(int)6, 0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC)));
                COUNT_SUM_LC(HokenDefined.R_NYUINBI, new UInt32[] { 1315, 1316, 1317,
                        1318, 1319, 1343, 1344, 4076, 4660, 0 }, 1,out cnt, out dd);
                // The comparison is strict: with threshold 110, a count of 110 keeps rec and 111
                // marks it HO_MUKOU.
                HOKEN_IF(cnt > za_sinnrou);
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);          // 入院負担額計算に切り替わるため無効化して処理終了
                HOKEN_END_IF();
            // Without a 6012 record, rec is marked HO_MUKOU whatever threshold was chosen above.
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);          // 入院負担額計算に切り替わるため無効化して処理終了
            HOKEN_END_IF();
        }
    }
}
