/*
 * Charges logic 1943 through a single SANTEI_CK call. That call takes the R_NYUINBI_WSAI search
 * flag, priority1, a two-slot logic list holding only this logic, and the master point value of
 * rec. The class has no condition of its own. GetLogicsHP, ReadPast and SBPhase return fixed field
 * values, and the other overrides pass straight to SBLBaseHP.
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
    /// SBL 1943 食事療養
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("c76b403d-70e4-442a-8211-987a104db7b3")]
    public class SBL1943HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic into the identifier reported by GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-1943" };
        /// <summary>
        /// Past reference to 1943 marked 入, returned unchanged by ReadPast.
        /// </summary>
        private string[] MyReadPast = { "1943,入,0,1,1943,0,0,0,1" };
        /// <summary>
        /// Default phase from HokenDefined, returned by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // 親ロジック
        // 新規 1310
        //      0-1943

        public SBL1943HP()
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
            // Forwards to the base unchanged, leaving the limit check to CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {

            // Search flag handed to SANTEI_CK as its first argument.
            int sp_id1401 = HokenDefined.R_NYUINBI_WSAI;
            int priop = (int)EnumPriority.priority1;

            // Two slots: the current logic code, then a 0 left by default initialisation.
            uint[] chgkyk = new uint[2];

            chgkyk[0] = logic;
            // The point value is read from hoken[rec].MASTER_TEN() rather than through the
            // MASTER_TEN(rec) helper used by some other logics.
            SANTEI_CK(sp_id1401, priop, chgkyk, hoken[rec].MASTER_TEN());
        }
        #endregion
    }
}
