/*
 * Rule 4200, also registered for 4211, either counts the current record through SBL_SANTEI or
 * marks it HO_MUKOU, based on monthly counts of lines and the calculation date. CalcHP_Core first
 * sets the allowed count cRpt_wk to 2 or 1 by date. It then branches on date. From
 * H2604_START_DATE, the limit depends on whether a 16330 or 19050 record exists. From
 * H2004_START_DATE, the limit is cRpt_wk. Otherwise, SBL_SANTEI_CK checks using cRpt_wk. The other
 * members return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("4b97952b-91f6-4b95-b2f0-0ab43ca6a719")]
    public class SBL4200HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        ///   {log}
        /// </summary>
        string[] MyLogic = { "0-4200", "0-4211" };

        /// <summary>
        ///   {読み込み過去日}
        /// </summary>
        string[] MyReadPast = { "4200,月,0,1,4200,0,0,0,1", "4211,月,0,1,4211,0,0,0,1", "4200,月,0,1,16330,0,0,0,1" };

        /// <summary>
        /// SB局面番号
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4200HP() : base() { }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>logic番号配列</returns>
        public override UInt32[] GetLogicsHP()
        {
            //logic番号を配列に格納して返す
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>読取過去日配列</returns>
        public override string[] ReadPast()
        {
            // The third entry names 16330, the same logic that CalcHP_Core searches for in the
            // H2604 branch.
            return MyReadPast;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oVT">引数</param>
        public override void Init(object[] oVT)
        {
            //送られた引数をもとに適用開始日を初期化。MCに送るのは最後。
            base.Init(oVT);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>適用開始日</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>適用終了日</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>SB局面番号</returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="AlgoHandle">パフォーマンス測定用：アルゴハンドル</param>
        /// <param name="AlgoRec">パフォーマンス測定用：アルゴレコード</param>
        /// <param name="Algologic">パフォーマンス測定用：アルゴロジック</param>
        /// <param name="Algo_Hoken_if_buf">パフォーマンス測定用：アルゴ保険判定バッファ</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void CalcHP_Core()
        {
            Int32 cRpt_wk = 0;
            int wserial_wk = 0;
            float wsum_wk = 0;
            {
                // A calculation date inside H8_START_DATE to KEISAN_END_DATE gives cRpt_wk 2, and
                // any other date gives 1. Only the H2004 branch and the final SANTEI_CK branch
                // read cRpt_wk.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SET_NUM(ref cRpt_wk, 2);
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref cRpt_wk, 1);
                }
                HOKEN_END_IF();

                // Both date ranges end at KEISAN_END_DATE, so one date can pass both tests. The
                // H2604 test comes first and the H2004 test sits under HOKEN_ELSE_IF, so keep this
                // order when editing.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    Int32 wserial_wk_16330Trueを取得 = SBL_SEARCH_1_BY_LC(rec, 16330, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                    // 19050 is searched over SearchPeriod.SP_RECEIPT, not the 2, 0, 80, 0, 96
                    // window used for 16330. A hit on either one selects the two-count test.
                    Int32 wserial_wk_19050 = SBL_SEARCH_1_BY_LC(rec, 19050, SearchPeriod.SP_RECEIPT, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    HOKEN_IF(HOKEN_EXIST(wserial_wk_16330Trueを取得) || HOKEN_EXIST(wserial_wk_19050));
                    {
                        int wserial_wk_xx = 0;

                        #region 月間抽出
                        // Takes two counts over period 7: wserial_wk with settings 2 and 80, and
                        // wserial_wk_xx with 3 and 112. Each call overwrites wsum_wk, and only the
                        // counts feed the test below.
                        SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 2, 0, 80, 0, 144, 0, out wserial_wk, out wsum_wk);
                        SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 3, 0, 112, 0, 144, 0, out wserial_wk_xx, out wsum_wk);
                        #endregion
                        // The bounds are strict. Counts of 7 and 1 lead to SBL_SANTEI. A first
                        // count of 8, or a second count of 2, marks the record HO_MUKOU.
                        HOKEN_IF(wserial_wk < 8 && wserial_wk_xx < 2);
                        {
                            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                        }
                        HOKEN_ELSE();
                        {
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        #region 月間抽出
                        SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 2, 0, 80, 0, 144, 0, out wserial_wk, out wsum_wk);
                        #endregion
                        // Without 16330 or 19050 the bound drops to 4, so a count of 3 passes and
                        // 4 fails.
                        HOKEN_IF(wserial_wk < 4);
                        {
                            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                        }
                        HOKEN_ELSE();
                        {
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    #region 月間抽出
                    SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 2, 0, 80, 0, 144, 0, out wserial_wk, out wsum_wk);
                    #endregion
                    // The bound here is cRpt_wk. With 2, a count of 1 passes and 2 fails. With 1,
                    // only a count of 0 passes.
                    HOKEN_IF(wserial_wk < cRpt_wk);
                    {
                        SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                    }
                    HOKEN_ELSE();
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE();
                {
                    // Outside both date ranges, the check is left to SBL_SANTEI_CK, with cRpt_wk
                    // in the slot where SBL4221HP passes 1.
                    SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, cRpt_wk, logic, hoken[rec].MASTER_TEN());
                }
                HOKEN_END_IF();
                return;
            }
        }
    }
}
