/*
 * Computes the logic 1329 addition from the admission period that MI_SBL_GET_NYUIN_PERIOD returns
 * as whole months plus leftover days. From H8_START_DATE to KEISAN_END_DATE four steps apply, plus
 * 10 when insurance kind 4 is present or SEIHO_AGE70OVER holds. Otherwise five steps apply. The
 * amount is kept in i1 through SET_NUM and ADD and booked with SBL_SANTEI_CK. Logic 5229 is then
 * booked on a found record when an LC 6015 record also exists and the found record starts the
 * admission.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("eaba98ad-d6c1-4984-ba9e-3c381bb004d2")]
    [AutomationProxy(false)]
    public class SBL1329HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1329" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1329HP() { ;}

        override public uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        override public String[] ReadPast() { return MyReadPast; }
        override public void Init(object[] oVT) { base.Init(oVT); }
        override public long STARTDATE() { return base.STARTDATE(); }
        override public long ENDDATE() { return base.ENDDATE(); }
        override public Int16 SBPhase() { return MySBPhase; }
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {	//特別な低栄養患者食事療養加算

            int i1 = 0;
            int nyuinNissuu = 0;
            int nyuinMonths = 0;
            int nyuinDays = 0;

            // Without HO_FLAG the period stays at 0 months and 0 days, which selects step 1 under
            // either rule.
            if (HO_FLAG())
            {//保険の場合
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
            }

            //胃ろう
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));

            // Each limit is inclusive and also admits exactly one more month with no extra days.
            // So 3 months 0 days is step 1, 3 months 1 day is step 2, and 12 months 0 days is step
            // 3.
            HOKEN_IF(nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0));
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 1, HokenDefined.TEN_NYU_IGAKU_JUTEN1()));
            HOKEN_ELSE_IF(nyuinMonths <= 5 || (nyuinMonths == 6 && nyuinDays == 0));
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 2, HokenDefined.TEN_NYU_IGAKU_JUTEN2()));
            HOKEN_ELSE_IF(nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinDays == 0));
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 3, HokenDefined.TEN_NYU_IGAKU_JUTEN3()));
            HOKEN_ELSE();
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 4, HokenDefined.TEN_NYU_IGAKU_JUTEN4()));
            HOKEN_END_IF();

            // The 10 is added on top of whichever step amount was set, so step 1 becomes its
            // amount plus 10.
            HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
            ADD(ref i1, 10);
            HOKEN_END_IF();
            //鼻腔栄養
            HOKEN_ELSE();
            // Before H8_START_DATE the limits are 1, 3, 6 and 12, with five steps. For example,
            // nyuinMonths = 2 falls in step 2.
            HOKEN_IF(nyuinMonths <= 0 || (nyuinMonths == 1 && nyuinDays == 0));
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 1, HokenDefined.TEN_NYU_IGAKU_JUTEN1()));
            HOKEN_ELSE_IF(nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0));
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 2, HokenDefined.TEN_NYU_IGAKU_JUTEN2()));
            HOKEN_ELSE_IF(nyuinMonths <= 5 || (nyuinMonths == 6 && nyuinDays == 0));
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 3, HokenDefined.TEN_NYU_IGAKU_JUTEN3()));
            HOKEN_ELSE_IF(nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinDays == 0));
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 4, HokenDefined.TEN_NYU_IGAKU_JUTEN4()));
            HOKEN_ELSE();
            SET_NUM(ref i1, (int)GETTEN(rec, 1329, 115, 4, 5, HokenDefined.TEN_NYU_IGAKU_JUTEN5()));
            HOKEN_END_IF();
            HOKEN_END_IF();
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, i1);

            // This search passes R_MUKOU_MUSHI_REC, while the LC 5229 search below does not.
            int i3 = SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            //入院基本料の回避
            int i5 = SBL_SEARCH_1_BY_LC(rec, 5229, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The && short-circuit keeps hoken[i5] from being read when no LC 5229 record was
            // found.
            HOKEN_IF(HOKEN_EXIST(i5) && HOKEN_EXIST(i3) && hoken[i5].IS_NYUIN_KAISHI());
            // Books logic 5229 on record i5, with rec as the source record and i5's own master
            // points.
            SBL_SANTEI(i5, rec, 5229, hoken[i5].MASTER_TEN());
            HOKEN_END_IF();
        }
    };
}
