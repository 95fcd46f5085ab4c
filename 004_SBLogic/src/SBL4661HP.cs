/*
 * Decides the state of a day-surgery implant operation for three logic numbers, 4661, 4662 and
 * 4663. All three share one CalcHP_Core, which makes a single unconditional SBL_JYOUTAI_KETUSTEI
 * call with HO_YUKOU. No past data is requested.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ：  日帰りインプラント手術の状態                          **/
/*****************************************************************************/

namespace SBLogic
{
    [Guid("7813d6a4-9b34-4682-bb78-2acd6c1849ec")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4661HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The core reads logic only to pass it on, so every listed number gets the same state
        /// decision. A number that needs a different rule cannot simply be added to this list.
        /// </summary>
        string[] MyLogic = { "0-4661", "0-4662", "0-4663" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL4661HP()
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
            // MySBPhase is never assigned after its initializer, so this always returns
            // SBPHASE_DEFAULT.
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
        /// 日帰りインプラント手術の状態
        /// </summary>
        protected override void CalcHP_Core()
        {

            // Unlike the call in SBL1938HP, this one has no HOKEN_IF around it, so it is made for
            // every record, with HO_YUKOU as the state value.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
        }

        #endregion
    
    }
}
