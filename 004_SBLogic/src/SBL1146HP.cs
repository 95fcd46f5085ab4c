/*
 * Runs logic 0-1146 as a COM class on SBLBaseHP, with one ReadPast entry. CalcHP_Core handles
 * several records in turn. It passes the 5240 record to SBL_SANTEI when a 6012 record also exists.
 * From H8_START_DATE on, when NENREI() is below 6, it adds CM_TENTEKI_NYUYOUJI with a points code
 * that depends on the calculation date. It passes the 5373 record to SBL_SANTEI. Between
 * H14_START_DATE and H2004_START_DATE, it also handles the 5449 record when IS_GAIRAI holds, with
 * points chosen by NENREI.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;
using static SBLBase.HokenDefined;


namespace SBLogic
{
    //保存を行ってくいたたくためのGUIDの指定とクラスインターフェイスの指定、C＃のためI＃表示不要
    //을(를) 사용하여 저장할 GUID 지정과 클래스 인터페이스, C#은 IDispatch가 필요하지 않음
    [Guid("999f14b7-3741-458d-af5d-63571b3340d9")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1146HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1146" };
        private string[] MyReadPast = new string[] { "1146,日,0,1,1146,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region コンストラクタ

        #endregion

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
            //初期処理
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
            int wRec = 0;
            int setRec = 0;

            wRec = SBL_SEARCH_1_BY_LC(rec, 5240u, 6);
            // The 6012 search passes R_MUKOU_MUSHI_REC, which the 5240 search does not.
            HOKEN_IF(HOKEN_EXIST(wRec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012u, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC)));
            SBL_SANTEI(wRec, rec, 5240u,
                        hoken[wRec].MASTER_TEN(), 1);
            HOKEN_END_IF();

            // wCnt picks the GETTEN_CODE variant. It is 1 by default and 0 once CHECK_KEISAN_HANNI
            // places the calculation date in H2804_START_DATE to KEISAN_END_DATE.
            int wCnt = 1;
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE)) { wCnt = 0; }
 
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H8_START_DATE, KEISAN_END_DATE));
            HOKEN_IF(hoken[rec].NENREI() < 6);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE));
            // Both branches guard KASAN on the search finding no existing CM_TENTEKI_NYUYOUJI
            // entry. Only the last GETTEN_CODE argument differs: 42 in the H1804 range and 21
            // before it.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(rec, CM_KASAN, CM_TENTEKI_NYUYOUJI, -1, 4, 0, 0, 0, 208)));
                KASAN(CM_KASAN, CM_TENTEKI_NYUYOUJI, GETTEN_CODE(CM_KASAN, CM_TENTEKI_NYUYOUJI, wCnt, 42));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(rec, CM_KASAN, CM_TENTEKI_NYUYOUJI, -1, 4, 0, 0, 0, 208)));
                KASAN(CM_KASAN, CM_TENTEKI_NYUYOUJI, GETTEN_CODE(CM_KASAN, CM_TENTEKI_NYUYOUJI, wCnt, 21));
            HOKEN_END_IF();
            HOKEN_END_IF();

                // The HOKEN_END_IF just above closed the H1804 split. This rec update therefore
                // sits inside the NENREI and H8 blocks, which the next two HOKEN_END_IF calls
                // close in that order.
                if (HO_FLAG()) { rec = REC(); }
            HOKEN_END_IF();

            HOKEN_END_IF();

            // This search uses kind 5, where the other searches in this method use 6.
            wRec = SBL_SEARCH_1_BY_LC(rec, 5373u, 5);
            HOKEN_IF(HOKEN_EXIST(wRec));
            SBL_SANTEI(wRec, rec, 5373u,
                        hoken[wRec].MASTER_TEN(), 1);
            HOKEN_END_IF();

            //----------------
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H14_START_DATE, H2004_START_DATE));

            wRec = SBL_SEARCH_1_BY_LC(rec, 5449u, 6);
            // setRec first takes the 5449 record's MASTER_TEN() value. When NENREI() is below 15,
            // GETTEN_LOC points replace it. If neither SET_NUM changes it, setRec stays 0.
            HOKEN_IF(HOKEN_EXIST(wRec) && hoken[rec].IS_GAIRAI() && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6128u, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC)));
                SET_NUM(ref setRec,
                    hoken[wRec].MASTER_TEN());


            HOKEN_IF(hoken[rec].NENREI() < 15);
                SET_NUM(ref setRec,
                    GETTEN_LOC(wRec, 1, TEN_CHU_TEN_GAIRAI_KAGAKU_RYOUHOUKASAN_YOU()));
                SETDENCD_LOC(wRec, 1);

            HOKEN_END_IF();

                SBL_SANTEI(wRec, rec, 5449u,
                            setRec, 1);
            HOKEN_END_IF();

            HOKEN_END_IF();
            //----------------
        }
    }
}
