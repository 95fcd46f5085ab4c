/*
 * Exposes logic number 1157 to COM callers through ISBLogicHP. The logic list, one past-data
 * request string and the default sub-phase come from the three fields, and each other hook returns
 * what SBLBaseHP returns. The only check written here is the single call in CalcHP_Core, which
 * reads the rec and logic fields kept by the base class.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ： 長期計画判定指導料(H20)                                **/
/*****************************************************************************/

namespace SBLogic
{
    /// <summary>
    /// The fixed Guid is this class's COM identity, so changing it breaks any registration made
    /// under the old value. ClassInterfaceType.None generates no class interface, so COM callers
    /// reach the class only through ISBLogicHP.
    /// </summary>
    [Guid("5853c853-7af4-4e71-b2b0-b51fb0919b07")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1157HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1157" };
        /// <summary>
        /// ReadPast hands back this array itself, not a copy, so a caller that writes into it
        /// changes what every later ReadPast call returns.
        /// </summary>
        string[] MyReadPast = { "1157,日,0,1,1157,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1157HP()
        {
        }

        #region アルゴ独自メソッド

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {

            return MyReadPast;
        }

        #endregion

        #region フック用仮想メソッド ============================================

        /// <summary>
        ///  初期化メソッド
        /// </summary>
        /// <param name="oVT">初期化パラメータ</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 対象開始日 指定メソッド
        /// </summary>
        /// <retrun>対象開始日(EHモード対応部) yyyyMMdd形式</retrun>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 対象終了日 指定メソッド
        /// </summary>
        /// <retrun>対象終了日(EHモード対応部) yyyyMMdd形式</retrun>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 仮サブフェイズ指定
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region レセプト判定メソッド ============================================

        /// <summary>
        /// レセプトチェック　メイン
        /// </summary>
        /// <param name="AlgoHandle">第１アルゴへのポインタ</param>
        /// <param name="AlgoRec">第１アルゴの保険情報配列へのポインタ</param>
        /// <param name="Algologic">チェックロジック、チェック処理中ロジック</param>
        /// <param name="Algo_Hoken_if_buf">if文処理用保険情報配列へのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// 基準外来（一般）Ｉ
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The same call is made on every run; rec selects the current record and logic passes
            // the running logic number through unchanged.
            SBL_YUKOU_HI_TEN_LC_BY_ID_SUM(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }

        #endregion
    
    }
}
