/*
 * Charges logic 14927 with no patient, date or search condition of its own. The only gate is the
 * limit check inside a single SBL_SANTEI_CK call with priorities 2, 80 and 96, a count argument of
 * 1, and the master point value of rec. GetLogicsHP, ReadPast and SBPhase return fixed field
 * values, and the remaining overrides forward to SBLBaseHP unchanged.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 14927 再生医療等製剤使用（自己由来）加算（日数単位請求部分）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("27DE3852-0884-4b73-9A3C-5378AD80DFEA")]
    public class SBL14927HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic into the identifier that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = { "0-14927" };
        /// <summary>
        /// Monthly (月) past reference to 14927, handed out unchanged by ReadPast.
        /// </summary>
        private string[] MyReadPast = {"14927,月,0,1,14927,0,0,0,1"};
        /// <summary>
        /// Default phase from HokenDefined, returned by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// Nothing to set up beyond the base constructor. The fields above carry all per-logic
        /// configuration.
        /// </summary>
        public SBL14927HP()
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
            // Pure pass-through. The limit check is the sole statement of CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 種別ごとの算定制限チェック
            SBL_SANTEI_CK(rec, (int)EnumPriority.priority2, 0, (int)EnumPriority.priority80,
                                0, (int)EnumPriority.priority96, 1, logic, MASTER_TEN(rec));
        } 
        #endregion
    }
}
