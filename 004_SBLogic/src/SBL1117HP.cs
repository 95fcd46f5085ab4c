/*
 * Calculates the points for logic 1117. It sums per-shot imaging points over the counted shots, in
 * two parts: a photography part (score1) and a diagnosis part (score2). It records the total,
 * halving it when logic 5027 is found and cutting part of the diagnosis points when logic 5897 is
 * found. It then adds an age-based surcharge for neonates, infants or toddlers, with rates and age
 * limits chosen by the calculation date. The other overrides only return this class's fields or
 * pass straight to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("155c3bb2-3625-4246-9a16-28202f7aa334")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1117HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic in GetLogicsHP to give the logic numbers this class registers.
        /// </summary>
        string[] MyLogic = {"0-1117"};
        /// <summary>
        /// Holds one empty string, which ReadPast returns as is.
        /// </summary>
        string[] MyReadPast = { "" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1117HP()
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

        /// <summary>
        /// HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls that nest
        /// like if-blocks. Every C# statement between them still runs, so plain arithmetic that
        /// must depend on a condition is wrapped in if (HO_FLAG()).
        /// </summary>
        protected override void CalcHP_Core()
        {
            int nyuyouAgeLimit = 0;
            int youjiAgeLimit = 0;
            int satsueicnt = 0;
            double score1 = 0.0f;
            double score2 = 0.0f;
            double shinseijiRate = 0.0f;
            double nyuyouRate = 0.0f;
            double youjiRate = 0.0f;
            satsueicnt = COUNT_SATUEI_KAISU(rec);
            // The photography part passes its GETTEN value as the second argument of
            // SUM_SATUEI_TEN_DOUBLE. The value depends on IsDigitalSatsuei(rec), and the sum runs
            // over satsueicnt shots.
            score1 = SUM_SATUEI_TEN_DOUBLE(0.0f, GETTEN(rec, 1117, 92, 1001, 2, HokenDefined.TEN_ZOEIZAISATUEI(IsDigitalSatsuei(rec))), satsueicnt);
            // The diagnosis part passes its GETTEN value as the first argument instead, with 0 in
            // the photography slot.
            score2 = SUM_SATUEI_TEN_DOUBLE(GETTEN(rec, 1117, 92, 1001, 1, HokenDefined.TEN_ZOEIZAISINDAN()), 0.0f, satsueicnt);
            // When 5897 exists, half of one diagnosis point value is taken off the summed
            // diagnosis part. For example, if GETTEN gives 450 and score2 is 450, score2 becomes
            // 225.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5897, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            if (HO_FLAG())
            {
                score2 -= GETTEN(rec, 1117, 92, 1001, 1, HokenDefined.TEN_ZOEIZAISINDAN()) / 2.0f;
            }
            HOKEN_END_IF();
            // With 5027, each part is halved and passed through R4SHA5NYU on its own before the
            // two are added. This can differ from rounding the halved total once.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SBL_SANTEI(rec, rec, logic, (R4SHA5NYU(score1 / 2) + R4SHA5NYU(score2 / 2)), 1);
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(score1) + R4SHA5NYU(score2), 1);
            HOKEN_END_IF();
            // Recomputed from the same inputs as the first sum, because the surcharge below is
            // based on the photography part only.
            score1 = SUM_SATUEI_TEN_DOUBLE(0.0f, GETTEN(rec, 1117, 92, 1001, 2, HokenDefined.TEN_ZOEIZAISATUEI(IsDigitalSatsuei(rec))), satsueicnt);
            // The surcharge block is entered only for a non-zero shot count.
            HOKEN_IF(satsueicnt);
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref score1, score1 / 2);
            HOKEN_END_IF();
            // Rates are chosen by the calculation date: 1.8, 1.5 and 1.3 from H2804 on; 1.1 and
            // 1.05 before H8.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref shinseijiRate, 1.8);
            SET_NUM(ref nyuyouRate, 1.5);
            SET_NUM(ref youjiRate, 1.3);
            // Between H8 and H2804 there is no toddler rate: youjiRate stays 0 and youjiAgeLimit stays 0.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H2804_START_DATE));
            SET_NUM(ref shinseijiRate, 1.3);
            SET_NUM(ref nyuyouRate, 1.15);
            HOKEN_ELSE();
            SET_NUM(ref shinseijiRate, 1.1);
            SET_NUM(ref nyuyouRate, 1.05);
            HOKEN_END_IF();
            // The age limits. Before H2804, youjiAgeLimit is 0 and NENREI() < 0 never holds, so the toddler
            // surcharge applies only from H2804 on.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref nyuyouAgeLimit, 3);
            SET_NUM(ref youjiAgeLimit, 6);
            // The infant age limit is split at H9, while the rates above split at H8. So before H9
            // the limit is 2 and from H9 on it is 3.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.H2804_START_DATE));
            SET_NUM(ref nyuyouAgeLimit, 3);
            HOKEN_ELSE();
            SET_NUM(ref nyuyouAgeLimit, 2);
            HOKEN_END_IF();
            // Only one surcharge is applied, checked in the order newborn, infant, toddler. Each
            // adds the rounded product minus the rounded base. For example, with score1 200 and
            // rate 1.5, R4SHA5NYU(300) − R4SHA5NYU(200) gives 100.
            HOKEN_IF(hoken[rec].IsSHINSEIJI());
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_SINSEI, (R4SHA5NYU(score1 * shinseijiRate) - R4SHA5NYU(score1)));
            if (HO_FLAG())
            {
                // rec is replaced from REC() when this branch's condition held. The ELSE_IF
                // conditions below then read hoken[rec] with the new rec, so keep this order when
                // changing the branches.
                rec = REC();
            }
            HOKEN_ELSE_IF((hoken[rec].NENREI() < nyuyouAgeLimit));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_NYUYOU, (R4SHA5NYU(score1 * nyuyouRate) - R4SHA5NYU(score1)));
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_ELSE_IF((hoken[rec].NENREI() < youjiAgeLimit));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_YOUJI, (R4SHA5NYU(score1 * youjiRate) - R4SHA5NYU(score1)));
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
