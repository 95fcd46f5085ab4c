/*
 * Decides logic 4343 for outpatient records. It is calculated when the date is in the H8 range, no
 * 5907 record with 24,24 exists, and a valid 6083 record exists. Otherwise it is marked HO_MUKOU.
 * Before calculating, a warning is shown if the record's parent is not SHOHOUSENMIN, the prior
 * result lacks the HO_HYOUKA bit, and id_hogai is 0. The warning does not stop the calculation.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("76629c06-c992-47bb-89a1-b6a399ae2df3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4343HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-4343"
        };
        string[] MyReadPast = new string[]
        {
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4343HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(Object[] oVT)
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            int ret = 0;
            // The prior logic result is fetched only when HO_FLAG() is true; otherwise ret is 0. A
            // ret of 0 always passes the HO_HYOUKA bit test below.
            SET_NUM(ref ret, HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);
            // All four conditions are joined by &&, so a non-outpatient record is invalidated even
            // when the searches match.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 24, 24)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6083, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && hoken[rec].IS_GAIRAI());
                // The warning needs all three conditions. A parent of SHOHOUSENMIN, a set
                // HO_HYOUKA bit, or a non-zero id_hogai suppresses it.
                HOKEN_IF(hoken[rec].GET_OYA_ID3() != SBLBase.HokenDefined.SHOHOUSENMIN && (ret & HokenDefined.HO_HYOUKA) == 0 && hoken[rec].id_hogai == 0);
                    // The "SBLogic:4343:01 " prefix is added only when SBL_NUM_MESSAGEBOX is set.
                    string S = (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:4343:01 " : "") + "「処方せん料(特定疾患処方管理加算)」は、「処方せん料」の下に入力してください。";
                    OUT_WARNINGMSG(S);
                HOKEN_END_IF();
                // This call sits after the inner HOKEN_END_IF, so it runs in the outer branch
                // whether or not the warning was shown.
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());  // 理由コードを取ってくる
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);  // 無効
            HOKEN_END_IF();

        }

    }
}
