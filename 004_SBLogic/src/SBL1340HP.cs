/*
 * Exposes logic number 1340 to COM callers through ISBLogicHP. Its fields supply the logic list,
 * one past-data request string and the default sub-phase, and each other hook passes straight
 * through to SBLBaseHP. CalcHP_Core makes one SBL_SANTEI_CK call for the current record and feeds
 * it that record's own master points.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ： 難病外来指導管理料(H20)                                **/
/*****************************************************************************/

namespace SBLogic
{
    /// <summary>
    /// This is the COM identity of the class. ClassInterfaceType.None leaves ISBLogicHP as the only
    /// interface COM callers see, and AutomationProxy(false) keeps the automation marshaler from
    /// being used for it.
    /// </summary>
    [Guid("c9b6e4f1-3ea3-432a-92f7-93d43c011fe9")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1340HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1340" };
        string[] MyReadPast = { "1340,日,0,1,1340,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1340HP()
        {
        }

        #region アルゴ独自メソッド

        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic receives the entries in their "0-1340" string form, so new entries
            // should keep that same form, as every class here does.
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
        /// 難病外来指導管理料
        /// </summary>
        protected override void CalcHP_Core()
        {
            // hoken[rec] indexes the record array with the base-class rec field, so rec must
            // already point at a valid entry when the core runs. The MASTER_TEN() value goes in as
            // the last argument, after logic.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());

        }

        #endregion

    }
}
