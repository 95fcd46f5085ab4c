/*
 * Works out the points for one logic constant, and a possible addition for patients under 20, all
 * in CalcHP_Core; the other overrides forward to SBLBaseHP. myTEN is chosen in layers. First come
 * IS_GAIRAI with two SBL_SEARCH_1_BY_LC lookups, or else the calculation-date range, and then a
 * HOKEN_HOUBETSU_isRousai case through GETTEN_LOC. SBL_SANTEI records the value. From
 * H1804_START_DATE on, KASAN_STR also gets it for NENREI under 20, doubled from H2604_START_DATE.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1825eefe-99ea-4154-afe8-20bf7222cc86")]
    [AutomationProxy(false)]
    public class SBL4337HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { HokenDefined.STR_LOGIC_4337 };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4337HP()
            : base()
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
            int myTEN = 0;
            int shinshinDENCD = 0;
            int v35bui = 0;

            HOKEN_IF(hoken[rec].IS_GAIRAI());
                v35bui = SBL_SEARCH_1_BY_LC(rec, HokenDefined.CM_HOJO_V35BUI, 5, HokenDefined.MT_ZERO, HokenDefined.G_DEPTSYU_EX_NO, HokenDefined.F_ZERO, HokenDefined.G_DOCTOR_NO,
                                HokenDefined.S_FROM_ZERO, HokenDefined.E_FROM_MAX, HokenDefined.D_ZERO, 0, 0);
                shinshinDENCD = SBL_SEARCH_1_BY_LC(rec, HokenDefined.CM_CST_SHINSHIN, 5, HokenDefined.MT_ZERO, HokenDefined.G_DEPTSYU_EX_NO, HokenDefined.F_ZERO, HokenDefined.G_DOCTOR_NO, 
                                HokenDefined.S_FROM_ZERO, HokenDefined.E_FROM_MAX, HokenDefined.D_ZERO, (int)HokenDefined.thint.TH_FROM_OLDREC, (int)HokenDefined.thint.TH_TO_IPT1_BASE + HokenDefined.MG_SINSIN);
                // 110 needs a v35bui entry and either no shinshin entry or one whose MASTER_TEN is
                // not 6; a found shinshin entry with MASTER_TEN 6 gives 80. Because ||
                // short-circuits, hoken[shinshinDENCD] is read only after HOKEN_EXIST has accepted
                // the index.
                HOKEN_IF(HOKEN_EXIST(v35bui) && ((!HOKEN_EXIST(shinshinDENCD)) || (hoken[shinshinDENCD].MASTER_TEN() != 6)));
                    SET_NUM(ref myTEN, 110);
                    SETDENCD_LOC(rec, HokenDefined.DENCD_GAIRAI_R);
                HOKEN_ELSE();
                    SET_NUM(ref myTEN, 80);
                    SETDENCD_LOC(rec, HokenDefined.DENCD_GAIRAI_S);
                HOKEN_END_IF();
            HOKEN_ELSE();
                // For records where IS_GAIRAI is false, the value is 150 for calculation dates
                // from H2204_START_DATE to KEISAN_END_DATE, and 70 otherwise.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
                    SET_NUM(ref myTEN, 150);
                HOKEN_ELSE();
                    SET_NUM(ref myTEN, 70);
                HOKEN_END_IF();
            HOKEN_END_IF();

            // In this case DENCD_GAIRAI_TOUSEKI is set whatever the date, but myTEN takes the
            // GETTEN_LOC result only from H2604_START_DATE on.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, HokenDefined.CM_RYOUYOU_KANRI_KAISI, 8, HokenDefined.MT_ZERO, HokenDefined.G_DEPTSYU_EX_NO, HokenDefined.F_ZERO, HokenDefined.G_DOCTOR_NO, 
                                HokenDefined.S_FROM_ZERO, HokenDefined.E_FROM_MAX, HokenDefined.D_ZERO, 0, 0)));
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
                        SET_NUM(ref myTEN, GETTEN_LOC(rec, HokenDefined.DENCD_GAIRAI_TOUSEKI, 280.0f)); // ４月の算定日数が導出できているので使う
                    HOKEN_END_IF();
                    SETDENCD_LOC(rec, HokenDefined.DENCD_GAIRAI_TOUSEKI);
                HOKEN_END_IF();

            SBL_SANTEI(rec, rec, logic, myTEN, HokenDefined.COMMENT_ON);

            // The doubling is a plain C# if that runs after SBL_SANTEI has used myTEN. With 110
            // above and a date from H2604_START_DATE, SBL_SANTEI got 110 and KASAN_STR gets 220.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                if(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
                {
                    myTEN *= 2;
                }

                HOKEN_IF(hoken[rec].NENREI() < 20);
                    KASAN_STR(HokenDefined.CM_KASAN, HokenDefined.CM_SHINSHIN_SEI_JIDOU, "心身医学療法（２０歳未満）加算", myTEN);
                    // This is a plain C# test after KASAN_STR, and the only place in this class
                    // that changes rec.
                    if(HO_FLAG())
                    {
                        rec = REC();
                    }
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
