/*
 * Decides whether logic 4709 is invalidated on the current record. The decision depends on nearby
 * 14924, 14887 and 14791 records, on whether 1000, 6241, 5895 and 5907 records exist, and on the
 * master point level. Everything sits inside an outer HOKEN_IF on the calculation date lying
 * between H2004_START_DATE and KEISAN_END_DATE, closed by the last HOKEN_END_IF. The single
 * ReadPast entry names 14924, the same code searched for idxIki.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("7D429A29-2639-4ccb-BF00-5A4CD6C3C2A3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4709HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4709" };

        private string[] MyReadPast = { "4709,月,0,1,14924,0,0,0,1" };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4709HP()
        {

        }

        public override UInt32[] GetLogicsHP()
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
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        //----------------------------------------
        // 診療内容
        //----------------------------------------
        protected override void CalcHP_Core()
        {
            Int32 idxIki = 0, idxList = 0, idxShinkei = 0;
            Int32 idxOya = 0;

            HOKEN_IF (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                    SBLBase.HokenDefined.H2004_START_DATE,SBLBase.HokenDefined.KEISAN_END_DATE));

            // The three searches share the 80 and 96 window arguments and R_SAME_HOKEN3. Their
            // indexes feed the main condition below.
            idxIki = SBL_SEARCH_1_BY_LC(rec, 14924, 2, 0,
                    80,
                    0, 96, SBLBase.HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0);

            idxList = SBL_SEARCH_1_BY_LC(rec, 14887, 2, 0,
                    80,
                    0, 96, SBLBase.HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0);

            idxShinkei = SBL_SEARCH_1_BY_LC(rec, 14791, 2, 0,
                    80,
                    0, 96, SBLBase.HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0);

            // A 1000 record sets idxList and idxShinkei to NOT_EXIST, which leaves only the idxIki
            // path able to pass the main test.
            HOKEN_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SET_NUM(ref idxList, SBLBase.HokenDefined.NOT_EXIST);
                SET_NUM(ref idxShinkei, SBLBase.HokenDefined.NOT_EXIST);
            HOKEN_END_IF();

            idxOya = SBL_SEARCH_1_BY_LC(rec, 5895, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The parentheses give ((idxIki and 6241 and IS_GAIRAI) or idxList or idxShinkei), and
            // in every case no 5895 record may exist.
            HOKEN_IF ((HOKEN_EXIST(idxIki)
                    && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6241, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
                    && hoken[rec].IS_GAIRAI()
                    || HOKEN_EXIST(idxList) || HOKEN_EXIST(idxShinkei))
                    && HOKEN_NOT_EXIST(idxOya));
                Int32 idxKumi = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 43, 43);

                // idxList is reused here for a search over 1125 and 1122, so its earlier value
                // plays no further part.
                idxList = SBL_SEARCH_1_BY_LC_ARRAY(rec,
                        new UInt32[3]{1125,1122,0},6, 0, 0, 0, 0,0, 0, 0, 0, 0);

                HOKEN_IF (HOKEN_EXIST(idxKumi));
                    // When a 5907 record exists, the SBL_KYUSEIZOUO_550_DISABLE setting decides
                    // the outcome. If it is 1, master points below 550 with no 1125/1122 record
                    // invalidate the logic; for any other value nothing is changed.
                    if (SBLBase.HokenDefined.GS.SBL_KYUSEIZOUO_550_DISABLE == 1)
                    {
                        HOKEN_IF (hoken[rec].MASTER_TEN() < 550 && HOKEN_NOT_EXIST(idxList));
                            SBL_JYOUTAI_KETUSTEI(rec,logic,SBLBase.HokenDefined.HO_MUKOU);
                        HOKEN_END_IF();
                    }
                HOKEN_ELSE();
                    // Without a 5907 record, the logic is invalidated outright.
                    SBL_JYOUTAI_KETUSTEI(rec,logic,SBLBase.HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
