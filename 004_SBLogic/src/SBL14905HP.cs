/*
 * Handles logic 14905 in two independent steps on each receipt. First, if logic 14906 is present,
 * it is redirected through RedirectLogicHPWHOFLAG. Then 14905 is charged through the
 * priority-checked SBL_SANTEI_CK, but only for an outpatient under 15 on whose receipt logic 6238
 * is found. Any other receipt gets HO_MUKOU. The three fields supply the fixed settings, and the
 * remaining overrides pass straight to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 14905 腫瘍の治療効果（外来患者用）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("9D89939A-899B-4430-84F1-77B156DADC9D")]
    public class SBL14905HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic for GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-14905" };
        /// <summary>
        /// Monthly (月) past reference to 14905, returned unchanged by ReadPast.
        /// </summary>
        private string[] MyReadPast = { "14905,月,0,1,14905,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // 親ロジック
        // 新規：4006
        //      0-14905

        public SBL14905HP() : base()
        {
        }
        #region GetLogicsHP
        /// <summary>
        /// ロジック,ロジック名の組み合わせから決まる一意の数字を返す。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        #endregion

        #region ReadPast
        /// <summary>
        /// このロジックが参照する過去ロジックをStringの配列で返す。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion

        #region Init
        /// <summary>
        ///  算定ロジック中の変数を初期化する。（初回のみ）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region STARTDATE
        /// <summary>
        /// 算定ロジックが改正で変更された時に対応する開始年月日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定ロジックの終了年月日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region SBPhase
        /// <summary>
        /// 定義されたフェーズをshort型の数値で返却する
        /// </summary>
        /// <returns>算定フェーズ</returns>
        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        #endregion

        /// <summary>
        /// ロジック算定処理
        /// </summary>
        /// <param name="AlgoHandle">ロジック専用領域バッファのポインタ</param>
        /// <param name="AlgoRec">算定対象レセプト番号</param>
        /// <param name="Algologic">算定する論理式コード</param>
        /// <param name="Algo_Hoken_if_buf">保険テーブルのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Forwards its arguments to the base unchanged. The per-receipt decisions live in
            // CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Searches for logic 14906 with search code 5. The result is reused as the first
            // argument of the redirect.
            int test_r_kasan = SBL_SEARCH_1_BY_LC(rec, 14906, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // This block closes before the charging decision, so 14906 is redirected whether or
            // not 14905 ends up charged.
            HOKEN_IF(HOKEN_EXIST(test_r_kasan));
            RedirectLogicHPWHOFLAG(test_r_kasan, 14906);
            HOKEN_END_IF();

            // All three conditions must hold. A 15-year-old outpatient with 6238 present still
            // falls to the HO_MUKOU branch.
            HOKEN_IF(hoken[rec].NENREI() < 15 && IS_GAIRAI(rec) && 
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6238, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // Uses priority arguments 2, 80 and 96 with a final count argument of 1, charged at
            // the master point value taken from hoken[rec].
            SBL_SANTEI_CK(rec, (int)EnumPriority.priority2, 0, (int)EnumPriority.priority80, 0, 
                (int)EnumPriority.priority96, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            // Covers any receipt failing the age, outpatient or 6238 test.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        } 
        #endregion
    }
}
