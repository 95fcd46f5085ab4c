/*
 * Runs the check for logic 2442, working from the main record of rec. CalcHP_Core first points the
 * algorithm at that main record and runs SBL_MUKOU_KO_LC for oya_logic and the number after it. If
 * the located record is not the main one, it moves the algorithm and the local rec field onto the
 * record that SRCH_HOKEN_LOC finds. Last, under a date and logic condition, it runs
 * MUKOU_KO_LC_ID1_REI_REIS with fixed lists and flags.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ： 退院直前・直後の訪問看護指導料注１加算(H20)            **/
/*****************************************************************************/

namespace SBLogic
{
    [Guid("752c860a-f92b-45d2-8b52-cbc33205d6e9")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2442HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-2442" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL2442HP()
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
        /// 訪問看護指導料(Ⅰ)
        /// </summary>
        protected override void CalcHP_Core()
        {
            // This sets the location to the main record of rec before anything else, so
            // SBL_MUKOU_KO_LC and the HOKEN_LOC test below both work from that record.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));                          // 対象主レコード

            // This call runs before rec can be moved, so it still uses the original rec value.
            SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 4, 0, 0, 0, 0, HokenDefined.R_NYUIN_REC);

            // HOKEN_LOC can differ from the main record after the call above, and only in that
            // case is the algorithm moved.
            if ((HOKEN_LOC() != GET_HOKEN_REC(rec)))                                                    // 計算対象レコードは主レコード以外
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                // rec is refreshed from REC() right after SET_ALGO_REC so that the checks below
                // use the moved record. Without this line the field would keep the old index.
                rec = REC();
            }

            // Both parts must hold: the calculation date falls between H12_START_DATE and
            // KEISAN_END_DATE, and logic equals oya_logic. The list check is therefore tied to
            // runs where the two logic values match.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE) && logic == oya_logic);  //計算開始日 〜 計算終了日以前
            {
                int M_para1;

                // Three flag constants are combined with bitwise OR into one word. Each flag can
                // be tested on its own only as long as the constants use separate bits.
                M_para1 = HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KUSURIZAIRYO_YUKOU;

                // oya_logic is passed here rather than logic; under the condition above the two
                // are equal. The code 992 and all three lists are fixed, and each list ends in 0.
                MUKOU_KO_LC_ID1_REI_REIS(M_para1, oya_logic, 992,
                    new UInt32[] { (uint)HokenDefined.KENSA, 0 },
                    new UInt32[] { 1788, 4003, 4007, 1906, 1956, 0 },
                    new UInt32[] { 5895, 0 });
            }
            HOKEN_END_IF();
        }

        #endregion
    }
}
