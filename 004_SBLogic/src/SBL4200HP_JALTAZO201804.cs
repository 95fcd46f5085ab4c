/*
 * Rules 4200 and 4211 on the SBLBaseHP_JALTAZO201804 base, applying monthly-count limits with no
 * date test. CalcHP_Core looks for 16330 or 19050 records. If either exists, the record passes
 * with a first count under 8 and a second under 2. Otherwise, it passes with a single count under
 * 4. A passing record goes through SBL_SANTEI, and when NENREI() is below 6 and HO_FLAG holds,
 * SBL_KASAN also adds CM_KASAN code 356. A failing record is marked HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// No Guid is given for this class. With ClassInterfaceType.None, COM clients still work
    /// through ISBLogicHP.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4200HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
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
        public SBL4200HP_JALTAZO201804() : base() { }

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
            // The third entry names 16330, which CalcHP_Core also searches for.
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
            Int32 wserial_wk = 0;
            float wsum_wk = 0;
            {
                SET_NUM(ref cRpt_wk, 2);

                // 16330 is searched with 2, 0, 80, 0, 96, and 19050 over SP_RECEIPT. A hit on
                // either one selects the two-count test.
                Int32 wserial_wk_16330Trueを取得 = SBL_SEARCH_1_BY_LC(rec, 16330, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                Int32 wserial_wk_19050 = SBL_SEARCH_1_BY_LC(rec, 19050, SearchPeriod.SP_RECEIPT, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(wserial_wk_16330Trueを取得) || HOKEN_EXIST(wserial_wk_19050));
                {
                    Int32 wserial_wk_xx = 0;
                    #region 月間抽出
                    // Both counts span period 7 with different settings (2 and 80 against 3 and
                    // 112). Each writes its total into wsum_wk in turn, and only the counts are
                    // tested.
                    SBL_COUNT_SUM_LC(rec, new UInt32[] { logic, 0 }, 7, 2, 0, 80, 0, 144, 0, out wserial_wk, out wsum_wk);
                    SBL_COUNT_SUM_LC(rec, new UInt32[] { logic, 0 }, 7, 3, 0, 112, 0, 144, 0, out wserial_wk_xx, out wsum_wk);
                    #endregion
                    // Counts of 7 and 1 pass. Counts of 8 and 0, or 5 and 2, mark the record
                    // HO_MUKOU.
                    HOKEN_IF(wserial_wk < 8 && wserial_wk_xx < 2);
                    {
                        SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                        // The NENREI test sits inside the passing branch, after SBL_SANTEI, so the
                        // 356 addition is tied to a record that has just been counted.
                        HOKEN_IF(hoken[rec].NENREI() < 6);
                        {
                            if (HO_FLAG())
                            {
                                // GETTEN_CODE supplies the points for CM_KASAN 356 from the
                                // arguments 0 and 100. rec is passed by ref, so SBL_KASAN may
                                // change which record rec names for the calls after it.
                                SBL_KASAN(HokenDefined.CM_KASAN, 356, GETTEN_CODE(HokenDefined.CM_KASAN, 356, 0, 100)
                                    , ref rec);
                            }
                        }
                        HOKEN_END_IF();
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
                    SBL_COUNT_SUM_LC(rec, new UInt32[] { logic, 0 }, 7, 2, 0, 80, 0, 144, 0, out wserial_wk, out wsum_wk);
                    #endregion

                    // With neither search hit, only one count is taken and the bound is 4. A count
                    // of 3 passes and 4 marks HO_MUKOU, and the 356 addition uses the same NENREI
                    // and HO_FLAG test.
                    HOKEN_IF(wserial_wk < 4);
                    {
                        SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                        HOKEN_IF(hoken[rec].NENREI() < 6);
                        {
                            if (HO_FLAG())
                            {
                                SBL_KASAN(HokenDefined.CM_KASAN, 356, GETTEN_CODE(HokenDefined.CM_KASAN, 356, 0, 100)
                                    , ref rec);
                            }
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
                return;
            }
        }
    }
}
