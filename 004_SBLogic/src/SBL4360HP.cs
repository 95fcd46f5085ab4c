/*
 * Registers the single code 0-4360 and passes initialization, dates and CalcHP to SBLBaseHP.
 * CalcHP_Core sets Num, then runs SBL_SANTEI_CK or, in the HOKEN_ELSE branch,
 * YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID with that value, inside a bracket that tests the
 * calculation date against H15_START_DATE and KEISAN_END_DATE. With Hoken7Mode on, it first totals
 * codes with COUNT_SUM_CODE and may emit a warning before running the same check.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using System.Windows.Forms;

namespace SBLogic
{
    /// <summary>
    /// 4360CBR 心肥大リハビリテーション

    /// </summary>
    [Guid("f63b31b5-0ebe-4476-b9bb-99c5b2eadc71")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4360HP : SBLBaseHP, ISBLogicHP
    {
        // 対象の検査コードが変わったら要修正
        private string[] MyLogic = {"0-4360"};
        // 過去遡り検査コードが変わったら要修正
        private string[] MyReadPast = {};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4360HP() { }

        #region ISBLogicHP メンバ
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int ret_val = 0;
            int Num = 0;
            uint Youshikimei = 0;
            uint Youshikikubun = 0;
            int	Youshiki = 0;
            // Num starts at 2, and the date-test bracket below sets it to 4. Both later checks
            // receive it.
            SET_NUM(ref Num, 2);

            // 算定日下限(H15.10.1)以降の処理
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                // 改正前の「心肥大リハ」は「心肥大リハ ２単位以内若しくは４単位以内」の２算定外
                SET_NUM(ref Num, 4);
            }
            HOKEN_END_IF();

            // 「心大血管リハを実施後３月以内に再実施した場合の割り当てコードの取扱いについて」対応
            if (HokenDefined.Hoken7Mode)
            {
                // COUNT_SUM_CODE counts with R_CAL_1M_B and R_SAME_BYOUIN combined, while the
                // HOKEN_ELSE path uses R_CAL_1M alone.
                int Flag = (HokenDefined.R_CAL_1M_B | HokenDefined.R_SAME_BYOUIN);
                // Kazu and iCode are read pairwise: both hold 15 entries and end in 0. Their first
                // entries come from Youshikimei and Youshikikubun, which are still 0 here.
                uint[] Kazu = {
                    Youshikimei,
                    (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA,
                    (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA,
                    (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA, (uint)HokenDefined.SHIDOU_SONOTA,
                    (uint)HokenDefined.SHIDOU_SONOTA, 0									};
                uint[ ] iCode = new uint[]{Youshikikubun, (uint)HokenDefined.NCODE_YAKUREKI, (uint)HokenDefined.NCODE_FUKUYAKUJYOUHOU, 5, 10, 11, 7, 6, 12, 13, 14, 16, 17, 8, 0};
                // Youshiki, filled here, decides whether the warning below is output.
                COUNT_SUM_CODE(Flag, Kazu, iCode, out ret_val, out Youshiki);

                // The warning needs all three conditions. HOKEN_GAI() must be 0 for the record,
                // and the MI_SBL_GET_RONRI_KEKKA result must be 0; when HO_FLAG() is false that
                // term is taken as 0, so it passes. COUNT_SUM_CODE must also have returned a
                // nonzero Youshiki.
                HOKEN_IF(((hoken[rec].HOKEN_GAI() == 0)
//	↑ 本来は set_fee_info()の実行後なら(fee*)fee->hoken_ko == 0で判断した方が良いが、ここでは上の判断ををしても実行結果は同じなのでＯＫ
                    && ((HO_FLAG() ? ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0))
                && ( Youshiki != 0 ));
                    OUT_WARNINGMSG(HokenDefined.halgo20_tmpstr3);
                HOKEN_END_IF();

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, Num, logic, 0);
                }
                HOKEN_ELSE();
                    YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(HokenDefined.R_CAL_1M, logic, Num);
                HOKEN_END_IF();
                // Returning here keeps the identical date-bracketed check at the end from running
                // a second time.
                return;
            }
            

            // Reached only with Hoken7Mode off, so no code total or warning precedes this check.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, Num, logic, 0);
            }
            HOKEN_ELSE();
                YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(HokenDefined.R_CAL_1M, logic, Num);
            HOKEN_END_IF();
        }

        #endregion
    }
}
