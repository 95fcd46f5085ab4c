/*
 * Decides whether rec stays valid under logic range 0-4718. The HOKEN_IF structure marks it
 * HO_MUKOU when no 6012 record is found in a search using R_MUKOU_MUSHI_REC. It also marks it
 * HO_MUKOU when the COUNT_SUM_LC total of the listed codes on R_NYUINBI exceeds 21.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("0bb46244-ad16-4318-997b-3bf4ec90e8dc")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4718HP : SBLBaseHP,ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this range string into the logic numbers that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = {    "0-4718"
                                   };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4718HP() {}

        // ロジックグループ取得（HP）
        public override UInt32[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        // 参照過去バージョン
        public override string[] ReadPast() { return MyReadPast; }
        // システム００環境設定イベント
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override Int64 STARTDATE() { return base.STARTDATE(); }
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
            // Receives the COUNT_SUM_LC total that is compared with 21 below.
            Int32 za_nittei = 0;
            float dd = 0f;

            /**臨床研修病院等での歯科 診察** 4718 0-4718**/

            /////////////////////
            // ＤＢ情報取得
            /////////////////////
            //再診時歯科疾患管理料
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, (int)6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                //入院会計が21より多ければ「無効」にしシステムの入院負担額処理へ切り替え
                COUNT_SUM_LC(HokenDefined.R_NYUINBI, new UInt32[] { 1315, 1316, 1317, 1318, 1319, 1343, 1344, 4076, 4660, 0 }, 1, out za_nittei, out dd);
                // The comparison is strict: a total of 21 keeps rec, and 22 marks it HO_MUKOU.
                HOKEN_IF(za_nittei > 21);   // 入院会計が21より多い
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);          // 入院負担額計算に切り替わるため無効化して処理終了
                HOKEN_END_IF();
            // Reached when no 6012 record exists, so rec is marked HO_MUKOU without the count
            // mattering.
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);          // 入院負担額計算に切り替わるため無効化して処理終了
            HOKEN_END_IF();
        }
    }
}
