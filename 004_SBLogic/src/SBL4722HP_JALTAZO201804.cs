/*
 * Runs the visiting-nursing guidance check for logics 4722 and 14999 on the
 * SBLBaseHP_JALTAZO201804 base. When logic is 4722 and GB_G_DPCDataMode on GB01 is 2, CalcHP_Core
 * hands the run to HC07.DeferCall with target 14999 instead of checking now. Every other run calls
 * MUKOU_KO_LC_ID1_REI_REIS with the same lists as SBL4722HP, plus one extra LogicPair entry built
 * from 1938 and 16715.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ： 訪問看護指導料（総合医療）                             **/
/*****************************************************************************/
namespace SBLogic
{
    /// <summary>
    /// This Guid differs from the one SBL4722HP declares, so the two are separate COM classes.
    /// </summary>
    [Guid("72978680-7914-424d-95b8-69734c222e17")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4722HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// When logic is 14999, the core fails the logic == 4722 test and takes the else branch,
        /// where 14999 itself goes into both lists through logic.
        /// </summary>
        string[] MyLogic = { "0-4722", "0-14999"};
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region アルゴ独自メソッド

        public SBL4722HP_JALTAZO201804()
        {
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #region DLL外から参照される内部変数出力メソッド(DEBUG用)

        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        /// 他医療レセプトグルーピングから参照可能なロジック番号を返す
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        #endregion

        #region フック用仮想メソッド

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
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 対象終了日 指定メソッド
        /// </summary>
        /// <retrun>対象終了日(EHモード対応部) yyyyMMdd形式</retrun>
        public override long ENDDATE()
        {
            return base.ENDDATE();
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
        /// 訪問看護指導料　２人目（特別訪問看護指導加算）：残１回
        /// </summary>
        protected override void CalcHP_Core()
        {

            // Because of short-circuit &&, the mode is read only when logic is 4722. Either cast
            // throws InvalidCastException if GB01 or HC07 does not implement the interface it is
            // cast to.
            if (logic == 4722 && ((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14999, 1);
            }
            else
            {
                int M_para1;

                // R_1RAIIN and R_REIS_KO_YUKOU are combined with bitwise OR into one flag word,
                // the same word SBL4722HP builds.
                M_para1 = HokenDefined.R_1RAIIN | HokenDefined.R_REIS_KO_YUKOU;
                // The first list begins with logic, and the second ends with logic just before its
                // 0. The GetLogic(1938, 16715) entry is the only difference from SBL4722HP's
                // lists, so it has to be kept if the two sets are brought back in line.
                MUKOU_KO_LC_ID1_REI_REIS(M_para1, logic, 992, null,
                    new uint[] { logic, 981, 989, 997, 5469, 1925, 4702, 4704, 4705, 4708, 4881, 5529, LogicPair.GetLogic(1418, 17000), 1308, 1309, 4656, LogicPair.GetLogic(1938, 16715), 0 },
                    new uint[] { 1925, 4702, 4704, 4705, 4708, 5895, logic, 0 }
                );
            }
        }
        #endregion
    }
}
