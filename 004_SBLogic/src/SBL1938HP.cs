/*
 * Decides one state for four logic numbers, 1938, 1988, 1989 and 4086, with a single shared
 * routine. CalcHP_Core never branches on logic, so each of the four gets the same test. That test
 * is tied to the current record not being an admission start, and SBL_JYOUTAI_KETUSTEI is then
 * called with HO_MUKOU. No past data is requested, because MyReadPast is empty.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ： 精神病床で管理加算を算定する場合の状態１               **/
/*****************************************************************************/

namespace SBLogic
{
    [Guid("bf1c0e14-aff2-4c59-a3b7-9bb73d00e8c4")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1938HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Each entry is a separate logic number, and each one appears in the GetLogicsHP result. A
        /// new entry would get the same handling as the others, because the core uses logic only as
        /// an argument.
        /// </summary>
        string[] MyLogic = { "0-1938", "0-1988", "0-1989", "0-4086" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1938HP()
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
        /// 精神病床で管理加算を算定する場合の状態１
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The condition goes to HOKEN_IF rather than to a C# if, and the braces below form a
            // plain block that C# always enters. HOKEN_END_IF closes the pairing, so the two calls
            // have to stay together.
            HOKEN_IF(!hoken[rec].IS_NYUIN_KAISHI());     //当該レコードは入院開始に依存しない
            {
                // HO_MUKOU is the state value passed on for whichever of the four logic numbers is
                // running.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }

        #endregion
    }
}
