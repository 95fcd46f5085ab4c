/*
 * Charges logic 14885 only for patients under one year old who have no earlier occurrence of the
 * same logic in the year search area. All other receipts get HO_MUKOU. GetLogicsHP, ReadPast and
 * SBPhase return fixed field values, and the other overrides pass straight to SBLBaseHP.
 * MyReadPast registers a yearly (年) past reference to 14885, which pairs with the SBAREA_YEAR
 * search in CalcHP_Core.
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
    /// 14885 生活習慣病等継続管理指導料その１
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("F42E7065-4CEA-4ac8-AFBA-029CF358FAB9")]
    public class SBL14885HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic into the identifier that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = { "0-14885" };
        /// <summary>
        /// One past-reference entry for 14885 marked 年. It matches the year-area search of the same
        /// logic in CalcHP_Core.
        /// </summary>
        private string[] MyReadPast = {"14885,年,1,0,14885,0,0,0,1"};
        /// <summary>
        /// Default phase from HokenDefined, returned by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // 親ロジック
        // 新規：3884
        //      0-14885
        public SBL14885HP()
            : base()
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
            // Pure pass-through to the base. The age and history test is in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Starts at -1 but the search on the next line overwrites it straight away.
            int mkp6019 = -1;
            // Searches for this same logic in the year area, with -1 and 208 as the extra search
            // arguments. Only HOKEN_NOT_EXIST of the result is used below.
            mkp6019=SBL_SEARCH_1_BY_LC(rec, logic, (int)TargetArea.SBAREA_YEAR, -1, 0, 0, 208, 0, 0, 0, 0, 0);//2006/06/21特殊対応203
            // Both conditions must hold. NENREI() must be below 1, so 0 passes and 1 fails, and
            // the year search must find nothing.
            HOKEN_IF(hoken[rec].NENREI() < 1 && HOKEN_NOT_EXIST(mkp6019));
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            HOKEN_ELSE();
            // Any other case, such as an infant with an earlier hit, marks the logic HO_MUKOU for
            // rec.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
        #endregion
    }
}
