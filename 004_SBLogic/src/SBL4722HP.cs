using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ：訪問看護指導料・２人目・末期悪性腫瘍等                 **/
/*****************************************************************************/
namespace SBLogic
{
    /// <summary>
    /// Same GUID as SBL4722HP_JALTAZO201804; only one of the two can be registered under it.
    /// </summary>
    [Guid("3de287fe-d1f2-4ae1-b5b0-d6b2e0a5066b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4722HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Registers only 4722, with no deferred 14999 path.
        /// </summary>
        string[] MyLogic = { "0-4722"};
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region アルゴ独自メソッド

        public SBL4722HP()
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
            int M_para1;

            // Flags: once per visit, with count lines treated as valid.
            M_para1 = HokenDefined.R_1RAIIN | HokenDefined.R_REIS_KO_YUKOU;
            // Same lists as the JALTAZO201804 class except the 1938/16715 pair; keep them aligned if
            // both stay in use.
            MUKOU_KO_LC_ID1_REI_REIS(M_para1, logic, 992, null,
                new uint[] { logic, 981, 989, 997, 5469, 1925, 4702, 4704, 4705, 4708, 4881, 5529, LogicPair.GetLogic(1418, 17000), 1308, 1309, 4656, 0 },
                new uint[] { 1925, 4702, 4704, 4705, 4708, 5895, logic, 0 }
            );
        }
        #endregion
    }
}
