/*
 * Declares logic number 4711 to COM callers through ISBLogicHP, with no past-data request and the
 * default sub-phase. Its CalcHP_Core body is empty, so a run adds nothing beyond what
 * SBLBaseHP.CalcHP does with the four handles.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ： 訪問介護兼呼吸器病院から施設変更                       **/
/*****************************************************************************/

namespace SBLogic
{
    /// <summary>
    /// This is the COM identity of the class, and a different Guid would make it a different COM
    /// class. Any registration keyed on this value has to match it.
    /// </summary>
    [Guid("8a4964ca-f859-4269-87ae-af2fb7ca8425")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4711HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Listing 4711 here puts it in the GetLogicsHP result even though the core below is empty.
        /// </summary>
        string[] MyLogic = { "0-4711" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL4711HP()
        {
        }

        #region アルゴ独自メソッド

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {

            // This returns an empty array rather than null, so a caller can iterate over it
            // without a null check.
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
            // MySBPhase is set only by its initializer, so this returns SBPHASE_DEFAULT.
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
        /// 訪問介護兼呼吸器病院から施設変更
        /// </summary>
        protected override void CalcHP_Core()
        {

        }

        #endregion
    
    }
}
