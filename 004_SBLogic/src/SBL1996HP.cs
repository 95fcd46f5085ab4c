/*
 * Charges logic 1996 only for outpatient receipts whose HOBETU is 117. It uses SBL_SANTEI_CK with
 * priorities 2, 80 and 96 and a final count argument of 2. Every other receipt is marked HO_MUKOU.
 * GetLogicsHP, ReadPast and SBPhase return the fixed field values, and the remaining overrides
 * pass straight to SBLBaseHP.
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
    ///   1996 再建医療
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("106a14d6-1c0b-4614-b943-2ac500aa853d")]
    public class SBL1996HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic for GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-1996" };
        /// <summary>
        /// Monthly (月) past reference to 1996, returned unchanged by ReadPast.
        /// </summary>
        private string[] MyReadPast = { "1996,月,0,1,1996,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // 親ロジック
        // 新規 1399   
        //      0-1996

        public SBL1996HP()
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
            // Forwards its arguments to the base. The HOBETU and outpatient test is in
            // CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Both conditions must hold. A HOBETU of 117 on a receipt that is not outpatient goes
            // to the HO_MUKOU branch, and so does an outpatient with any other HOBETU.
            HOKEN_IF(GET_HOBETU(rec) == 117
                    && hoken[rec].IS_GAIRAI());
            // The first priority is the literal 2 rather than EnumPriority.priority2. The count
            // argument is 2, not the 1 passed by 14905 and 14927.
            SBL_SANTEI_CK(rec, 2, 0, (int)EnumPriority.priority80,
                          0, (int)EnumPriority.priority96, 2,
                          logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            // Covers every receipt that fails either condition.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
        #endregion
    }
}
