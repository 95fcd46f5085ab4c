/*
 * Applies one insurer-billing rule for a care service. Most overrides return stored settings or
 * pass straight through to the base class, so the rule-specific work sits in CalcHP_Core. That
 * method reads the care-level category of the current record and looks up its entry in the care
 * unit-price table. A nonzero lookup result leads to a billing code being assigned and an
 * eligibility check being run. Otherwise the record is written as HO_MUKOU, possibly after a
 * warning.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using SailBoatLib;

namespace SBLogic
{
    public partial class SBL18300HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804_Kaigo, ISBLogicHP
    {
        // HP算定ロジック取得
        public override UInt32[] GetLogicsHP()
        {
            // Parses the stored MyLogic value into the logic codes this rule reports.
            return ParseMyLogic(this.MyLogic);
        }

        // 過去の算定実績読取設定
        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        // 初期化
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        // 開始日
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        // 終了日
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        // 算定識別
        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }

        // 保険者請求判定
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // 共通情報の設定
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // ロジック本体
        protected override void CalcHP_Core()
        {
            // GetKaigoCodeTen fills Result, the fallback key and the code string through ref, so
            // these initial values only survive if it leaves them untouched.
            Int32 Result = 0;
            Int32 iKetuMuko_Key = 0;
            string sKen_KeizokuHoken_dencd = "";
            Int32 iYouKaigo_Kubun = 0;
            string sErrMsg = null;

            // ------------------------------
            // 介護度区分の取得
            // ------------------------------
            iYouKaigo_Kubun = GET_YOUKAIGO_KUBUN(rec);

            // ------------------------------
            // 介護単価テーブルから介護算定用
            // データの取得
            // ------------------------------
            GetKaigoCodeTen(logic, iYouKaigo_Kubun, ref iKetuMuko_Key, ref Result, ref sKen_KeizokuHoken_dencd);

            // ################################
            HOKEN_IF(!(Result == 0));

                if (HO_FLAG())
                {
                    hoken[rec].id_sum = 0;
                }

                // Calculation dates within H2704_START_DATE to KEISAN_END_DATE take the table's
                // code string converted by getIntDencd; other dates fall back to iKetuMuko_Key.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                                            HokenDefined.H2704_START_DATE,
                                                            HokenDefined.KEISAN_END_DATE));
                SET_HOKEN_KU_DENCD(rec, getIntDencd(sKen_KeizokuHoken_dencd));
                HOKEN_ELSE();
                SET_HOKEN_KU_DENCD(rec, iKetuMuko_Key);
                HOKEN_END_IF();
                // ----------------
                // 算定可能チェック
                // ----------------
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, Result);

            // Reached when the lookup left Result at 0.
            HOKEN_ELSE();

                // #### チェック例外時設定！ ####
                if (HokenDefined.Hoken7Mode)
                {
                    // Warns only if HOKEN_GAI returns 0, the logic-result check returns 0 (it
                    // counts as 0 when HO_FLAG is false), and hoken mode slot 0 equals 1.
                    HOKEN_IF(hoken[rec].HOKEN_GAI() == 0
                        && (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0
                        && (Byte)GET_NUM_hoken_mode(0) == 1);
                    // The message text comes from halgo20_tmpstr4b and is copied into sErrMsg
                    // before output.
                    SET_NUM(ref sErrMsg, HokenDefined.halgo20_tmpstr4b);
                    OUT_WARNINGMSG(sErrMsg);
                    HOKEN_END_IF();
                }

                // 結果書き込み
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();
        }
    }
}
