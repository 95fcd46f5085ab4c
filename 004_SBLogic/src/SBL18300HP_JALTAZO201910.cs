/*
 * Defines a care-insurance calculation rule on top of its base class. It supplies a logic
 * definition, a past-read spec and phase 1, and passes Init, dates and CalcHP to the base. Its
 * core looks up a care code and points for the patient's care-need level. If points were found, it
 * sets the claim code and runs the care checks. Otherwise it may warn and marks the item HO_MUKOU.
 */
using System;
using SBLBase;
using SailBoatLib;
using System.Runtime.InteropServices;


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18300HP_JALTAZO201910 : SBLBaseHP_JALTAZO201910_Kaigo, ISBLogicHP
    {
        //レセプトは介護

        #region 自分で定義


        private string[] MyLogic = {
            "U4 訪問区分(1:要支援者以外。初回加算以外。2:要支援者。初回加算以外。3:要支援者。初回加算)"," CALC_FLAG 0",
            "U4 訪問区分（1:要支援者以外。初回加算以外。2:要支援者。初回加算以外。3:要支援者。初回加算）", " CALC_FLAG 2 &HEX_MASK FF000000 YOUKAIGO",
            "I  加算項目コード","CALC_FLAG 1 &HEX_MASK 00002000 SEC_CODE","CALC_FLAG 1 &HEX_MASK 00000100 初回加算", " CALC_FLAG 2 &HEX_MASK FF000000 YOUKAIGO",
            "I  訪問診療識別情報　1:訪問診療の訪問、2:訪問診療以外の訪問", "KAIGO_LOGIC 2416","4@0"
        };

        private string[] MyReadPast = {
            "408|230"
        };

        /// <summary>
        /// Value reported by SBPhase.
        /// </summary>
        private short MySBPhase = 1;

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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            Int32 lngSBCode = 0;
            Int32 lngSBPt = 0;
            string sTensu = "";
            Int32 iSBN = 0;

            string strSMSG = null;


            //要介護度判定
            iSBN = GET_YOUKAIGO_KUBUN(rec);

            // Fills the code, points and tensu string for the care-need level from
            // GET_YOUKAIGO_KUBUN. Zero points send control to the HOKEN_ELSE branch.
            GetKaigoCodeTen(logic, iSBN, ref lngSBCode, ref lngSBPt, ref sTensu);


            HOKEN_IF(lngSBPt != 0);
            if (HO_FLAG() == true)
            {
                // Clears id_sum when the nonzero-points condition holds.
                hoken[rec].id_sum = 0;
            }

            // Within H2704_START_DATE to KEISAN_END_DATE the code comes from the sTensu string.
            // Outside that range, lngSBCode is used.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));

            SET_HOKEN_KU_DENCD(rec, getIntDencd(sTensu));

            HOKEN_ELSE();

            SET_HOKEN_KU_DENCD(rec, lngSBCode);

            HOKEN_END_IF();
            SBL_SANTEI_CK_FOR_KAIGO(rec, 5, 0, 0, 0, 0, 1, logic, lngSBPt);

            HOKEN_ELSE();
            if (HokenDefined.Hoken7Mode == true)
            {
                // Warns only if the item is not excluded, has no stored logic result and hoken
                // mode 0 equals 1.
                HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? SBLBase.HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
                SET_NUM(ref strSMSG, HokenDefined.halgo20_tmpstr4b);
                OUT_WARNINGMSG(strSMSG);
                HOKEN_END_IF();
            }

            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
        #endregion
    }
}
