/*
 * Decides whether logic 14668 can be charged on a receipt, and the only test is whether logic
 * 14407 is present on that receipt. GetLogicsHP, ReadPast and SBPhase return fixed values held in
 * three fields. Init, STARTDATE, ENDDATE and CalcHP pass straight through to SBLBaseHP. The rule
 * itself is in CalcHP_Core, which works on the rec and logic values held by the base.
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
    /// 14668　療養生活継続支援加算
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("71270DA4-0347-485e-8375-2888776C739C")]
    public class SBL14668HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Single entry "0-14668". GetLogicsHP turns it into numeric logic identifiers through
        /// ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-14668" };
        /// <summary>
        /// Empty, so ReadPast reports no past logic for this rule to look back on.
        /// </summary>
        private string[] MyReadPast = { };
        /// <summary>
        /// Default phase from HokenDefined, returned unchanged by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #region コンストラクタ
        public SBL14668HP() : base()
        {
        } 
        #endregion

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

        #region ロジック算定処理
        /// <summary>
        /// ロジック算定処理
        /// </summary>
        /// <param name="AlgoHandle">ロジック専用領域バッファのポインタ</param>
        /// <param name="AlgoRec">算定対象レセプト番号</param>
        /// <param name="Algologic">算定する論理式コード</param>
        /// <param name="Algo_Hoken_if_buf">保険テーブルのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Only forwards its four arguments to the base. The 14668 rule belongs in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        } 
        #endregion

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {

            //在宅患者訪問診療料
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14407, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // Runs when 14407 is found with search code 6. The logic is charged once at the master
            // point value of rec.
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            HOKEN_ELSE();
            // Any receipt without 14407 gets HO_MUKOU for this logic. Every path therefore either
            // charges it or marks it.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        } 
        #endregion
    }
}
