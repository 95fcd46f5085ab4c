/*
 * Works out the care-fee item for one record and logic, using the base class's
 * HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF branching. CalcHP_Core reads the care level and derives a code
 * and kaigoKubun from it. A nonzero kaigoKubun stores a code and runs the eligibility check.
 * Otherwise a warning may be shown and the record gets HO_MUKOU.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// 障害者支援施設等における特定短期入所療養介護費(JALTAZO2022年10月版)の算定を行います
    /// </summary>
    public partial class SBL18250HP_JALTAZO202210 : SBLBase.SBLBaseHP_JALTAZO202210, SBLBase.ISBLogicHP
    {

#region Metodos

        /// <summary>
        /// 算定に使用するロジック番号を取得します
        /// </summary>
        public override UInt32[] GetLogicsHP()
        {
            // Turns the MyLogic setting into the logic numbers this class handles.
            return ParseMyLogic(this.MyLogic);
        }

        /// <summary>
        /// 使用する過去記録を取得します
        /// </summary>
        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        /// <summary>
        /// メモリの確保などの、初期化処理を行います。
        /// </summary>
        public override void Init(object[] oVT)
        {         
            base.Init(oVT);
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }

        /// <summary>
        /// 機能番号ごとに用意された処理を呼び出します。
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            Int32 kaigoKubun = 0;
            Int32 denCd = 0;
            string logicLog = "";
            Int32 kubun = 0;
            string msgstr = null;

			
            // 要介護状態区分取得
            kubun = GET_YOUKAIGO_KUBUN(rec);

            // Fills denCd, kaigoKubun and logicLog; a kaigoKubun of zero takes the else branch at
            // the outer HOKEN_ELSE.
            GetKaigoCodeTen(logic, kubun, ref denCd, ref kaigoKubun, ref logicLog);

			

            HOKEN_IF(kaigoKubun != 0);
			
            if (HO_FLAG())
            {
                this.hoken[rec].id_sum = 0;
            }
			
            // Inside the H2704_START_DATE to KEISAN_END_DATE range the code is parsed from
            // logicLog; outside it the looked-up denCd is used.
            HOKEN_IF(CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), SBLBase.HokenDefined.H2704_START_DATE , SBLBase.HokenDefined.KEISAN_END_DATE));
            SET_HOKEN_KU_DENCD(rec, getIntDencd(logicLog));
            HOKEN_ELSE();
            this.SET_HOKEN_KU_DENCD(rec, denCd);
            HOKEN_END_IF();

			
            SBL_SANTEI_CK_FOR_KAIGO(rec, 5, 0, 0, 0, 0, 1, logic, kaigoKubun);
            HOKEN_ELSE();
            if (SBLBase.HokenDefined.Hoken7Mode) 
            {
                // Needs HOKEN_GAI to be zero, a zero logic result (only queried when HO_FLAG is
                // set, otherwise taken as zero), and hoken mode 0 equal to 1.
                bool isTarget = this.hoken[rec].HOKEN_GAI() == 0 && ((HO_FLAG()) ? SBLBase.HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(this.PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1;
                HOKEN_IF(isTarget);
                // Only these four ActionLC values get the timing message; any other value gets the
                // stored alternative text.
                HOKEN_IF(pair.ActionLC == 18820 || pair.ActionLC == 18264 || pair.ActionLC == 18271 || pair.ActionLC == 18288);
                // 介護込み要件算定対象
                SET_NUM(ref msgstr, "特定短期入所療養介護費の実施時間が算定要件を満たしていません");
                HOKEN_ELSE();
                // 介護込み要件除外対象
                SET_NUM(ref msgstr, SBLBase.HokenDefined.halgo20_tmpstr4b);
                HOKEN_END_IF();
                // Either message goes out, but only when isTarget holds.
                OUT_WARNINGMSG(msgstr);
                HOKEN_END_IF();
            }
            // Runs whether Hoken7Mode is on or off.
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);

            HOKEN_END_IF();   

        }

        #endregion
    }

}
