/*
 * When a 6090 search finds a record and IS_GAIRAI holds, this calls SBL_SANTEI_CK for the current
 * record and may first raise a warning. Otherwise it marks the record HO_MUKOU. CalcHP_Core reads
 * a result word into Num first. It then opens an outer HOKEN_IF holding a nested HOKEN_IF pair for
 * the warning, followed by HOKEN_ELSE.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;
    using SBLogic.halgo4;
    using SailBoatLib;

    [Guid("CE5699F8-BE8A-411a-A630-5476C32C69B3"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14257HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14257" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14257HP()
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
            int Num = 0;
            // MI_SBL_GET_RONRI_KEKKA is called only while HO_FLAG() is true; otherwise Num stays
            // 0, which passes the HO_HYOUKA bit test below.
            SET_NUM(ref Num, HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6090, 6, 0, 0, 0, 0,
                HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                && hoken[rec].IS_GAIRAI());

                // 判定
                HOKEN_IF(hoken[rec].GET_OYA_ID3() != HokenDefined.SHOHOUSENMIN
                    && (Num & HokenDefined.HO_HYOUKA) == 0);
                // 警告メッセージ IDは一意にすること
                string Message = (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:14257:01 " : "")
                                 + "「処方せん料(抗悪性腫瘍剤管理加算)」は、「処方せん料」の下に入力してください。";
                // The warning lies in the nested block, so it is raised only when GET_OYA_ID3 is
                // not SHOHOUSENMIN and Num lacks the HO_HYOUKA bit; a Num with that bit set skips
                // it.
                OUT_WARNINGMSG(Message);
                HOKEN_END_IF();

                // This call follows the inner HOKEN_END_IF, so it belongs to the outer block
                // whether or not the warning condition held.
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
        }
    }
}
