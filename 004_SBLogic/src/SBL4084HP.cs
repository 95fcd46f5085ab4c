/*
 * Works out the points value ten for logic "0-4084" and passes it to SBL_SANTEI_CK. It then adds
 * an age-based kasan and charges codes 5229 and 5334, each under its own conditions. The stay
 * length from MI_SBL_GET_NYUIN_PERIOD picks one of eight bands. The outer branch chooses between
 * the ROU point table and the plain one. In the first five bands, a 7112 or 7113 record picks a
 * further variant. ten then goes through the rousai, 6005 and ALGO_NYUIN_KANRI_KASANRITSU
 * adjustments in that order. After each KASAN, rec can be replaced by REC(), so the later searches
 * use that record.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    // 入院医学管理料（療）
    [Guid("85a4d39f-eaef-4c83-9bd4-98464525536f")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4084HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4084" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            // These stay at 0 when HO_FLAG() is false, which puts the stay in the first band
            // (nyuinMonths 0, nyuinDays up to 14).
            int nyuinMonths = 0;
            int nyuinDays = 0;
            int nyuinNissuu = 0;
            int ten = 0;
            int iCount = 0;
            int kugi = 0;
            int iSinryo = 0;
            int i = 0;

            if (HO_FLAG())
            {
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
            }

            // Callers where MI_SBL_HAS_HOKENSHURUI reports kind 4, or where SEIHO_AGE70OVER holds,
            // take the TEN_NYU_IGAKU_BYO_ROU ladder (GETTEN variants 1 to 14). All others take the
            // TEN_NYU_IGAKU_BYO ladder (variants 15 to 28), and only that ladder can get the
            // rousai uplift.
            HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
            // Each stay band ends at N, or at N+1 when nyuinDays is 0. For example, nyuinMonths 1
            // with nyuinDays 0 still falls in the second band, not the third.
            HOKEN_IF(nyuinMonths == 0 && nyuinDays <= 14);
            // In the first band, 7112 is checked before 7113, so a stay with both records gets the
            // _20 amount, variant 1.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // GETTEN gets 4084, 115 and a variant number that differs for each of the 28 amounts,
            // with the HokenDefined value as the last argument.
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 1, HokenDefined.TEN_NYU_IGAKU_BYO_ROU1_20()));
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 2, HokenDefined.TEN_NYU_IGAKU_BYO_ROU1_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 3, HokenDefined.TEN_NYU_IGAKU_BYO_ROU1()));
            HOKEN_END_IF();
            // The second band is nyuinMonths 0 with nyuinDays over 14, or exactly one month with
            // no days. A negative nyuinMonths also lands here.
            HOKEN_ELSE_IF(nyuinMonths <= 0 || (nyuinMonths == 1 && nyuinDays == 0));
            // From this band through the fifth, 7112 and 7113 are not told apart: either one
            // selects the _30 amount.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 4, HokenDefined.TEN_NYU_IGAKU_BYO_ROU2_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 5, HokenDefined.TEN_NYU_IGAKU_BYO_ROU2()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(nyuinMonths <= 1 || (nyuinMonths == 2 && nyuinDays == 0));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 6, HokenDefined.TEN_NYU_IGAKU_BYO_ROU3_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 7, HokenDefined.TEN_NYU_IGAKU_BYO_ROU3()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 8, HokenDefined.TEN_NYU_IGAKU_BYO_ROU4_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 9, HokenDefined.TEN_NYU_IGAKU_BYO_ROU4()));
            HOKEN_END_IF();
            // For example, nyuinMonths 6 with nyuinDays 0 is still in this fifth band, while
            // nyuinMonths 6 with nyuinDays 1 moves to the sixth.
            HOKEN_ELSE_IF(nyuinMonths <= 5 || (nyuinMonths == 6 && nyuinDays == 0));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 10, HokenDefined.TEN_NYU_IGAKU_BYO_ROU5_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 11, HokenDefined.TEN_NYU_IGAKU_BYO_ROU5()));
            HOKEN_END_IF();
            // The sixth and seventh bands, up to 12 and 18 months, each use a single amount with
            // no 7112 or 7113 check.
            HOKEN_ELSE_IF(nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinDays == 0));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 12, HokenDefined.TEN_NYU_IGAKU_BYO_ROU6()));
            HOKEN_ELSE_IF(nyuinMonths <= 17 || (nyuinMonths == 18 && nyuinDays == 0));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 13, HokenDefined.TEN_NYU_IGAKU_BYO_ROU7()));
            // Anything past 18 whole months, including 18 months plus any days, gets variant 14.
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 14, HokenDefined.TEN_NYU_IGAKU_BYO_ROU8()));
            HOKEN_END_IF();
            HOKEN_ELSE();
            // Same eight bands and boundaries as the ROU ladder, using variants 15 to 28.
            HOKEN_IF(nyuinMonths == 0 && nyuinDays <= 14);
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 15, HokenDefined.TEN_NYU_IGAKU_BYO1_20()));
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 16, HokenDefined.TEN_NYU_IGAKU_BYO1_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 17, HokenDefined.TEN_NYU_IGAKU_BYO1()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(nyuinMonths <= 0 || (nyuinMonths == 1 && nyuinDays == 0));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 18, HokenDefined.TEN_NYU_IGAKU_BYO2_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 19, HokenDefined.TEN_NYU_IGAKU_BYO2()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(nyuinMonths <= 1 || (nyuinMonths == 2 && nyuinDays == 0));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 20, HokenDefined.TEN_NYU_IGAKU_BYO3_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 21, HokenDefined.TEN_NYU_IGAKU_BYO3()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 22, HokenDefined.TEN_NYU_IGAKU_BYO4_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 23, HokenDefined.TEN_NYU_IGAKU_BYO4()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(nyuinMonths <= 5 || (nyuinMonths == 6 && nyuinDays == 0));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7112, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
            || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7113, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 24, HokenDefined.TEN_NYU_IGAKU_BYO5_30()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 25, HokenDefined.TEN_NYU_IGAKU_BYO5()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinDays == 0));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 26, HokenDefined.TEN_NYU_IGAKU_BYO6()));
            HOKEN_ELSE_IF(nyuinMonths <= 17 || (nyuinMonths == 18 && nyuinDays == 0));
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 27, HokenDefined.TEN_NYU_IGAKU_BYO7()));
            HOKEN_ELSE();
            SET_NUM(ref ten, (int)GETTEN(rec, 4084, 115, 0, 28, HokenDefined.TEN_NYU_IGAKU_BYO8()));
            HOKEN_END_IF();
            // The rousai uplift runs only on this plain-table path and comes before the other
            // adjustments. For ten 1000, R4SHA5NYU receives 1300.0.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.3));
            HOKEN_END_IF();
            HOKEN_END_IF();

            // 逓減
            iCount = SBL_SEARCH_1_BY_LC(rec, 6005, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // A 6005 record scales ten by 0.8 after any rousai uplift. For ten 1000, R4SHA5NYU
            // receives 800.0.
            HOKEN_IF(HOKEN_EXIST(iCount));
            SET_NUM(ref ten, R4SHA5NYU(ten * 0.8));
            HOKEN_END_IF();

            // A rate below 100 leaves ten unchanged. At a rate of 120, ten 800 is passed to
            // R4SHA5NYU as 960.0. The rate is cast to float before it is divided by 100d.
            HOKEN_IF(HokenDefined.ALGO_NYUIN_KANRI_KASANRITSU >= 100);
            SET_NUM(ref ten, R4SHA5NYU(ten * ((float)HokenDefined.ALGO_NYUIN_KANRI_KASANRITSU / 100d)));
            HOKEN_END_IF();

            // ten carries every adjustment by this point. The kasan and the 5229 and 5334 charges
            // below are handled after this call.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);

            // The age limit for the CM_NYU_NYUYOU kasan is 3 when CHECK_KEISAN_HANNI places
            // GET_KEISAN_DATE() between H9_START_DATE and KEISAN_END_DATE, and 2 otherwise.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref i, 3);
            HOKEN_ELSE();
            SET_NUM(ref i, 2);
            HOKEN_END_IF();

            // At most one kasan is added. With i at 3, age 2 gets CM_NYU_NYUYOU, age 4 gets
            // CM_NYU_YOU, and age 6 gets neither.
            HOKEN_IF(hoken[rec].NENREI() < i);
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_NYUYOU, (int)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_NYUYOU, 0, HokenDefined.TEN_NYU_NYUYOU()));
            // Reloading rec from REC() after KASAN means the 5229, 6015 and later searches run
            // against that record.
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_ELSE_IF(hoken[rec].NENREI() < 6); // 6歳未満
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_YOU, (int)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_YOU, 0, HokenDefined.TEN_NYU_YOU()));
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();

            // Both searches return a record index, and kugi is then used to index hoken and passed
            // to SBL_SANTEI. The 5229 search passes 0 where the others pass R_MUKOU_MUSHI_REC.
            kugi = SBL_SEARCH_1_BY_LC(rec, 5229, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            iSinryo = SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            // 5229 is charged at its MASTER_TEN only when both records exist and the 5229 record
            // reports IS_NYUIN_KAISHI.
            HOKEN_IF(HOKEN_EXIST(kugi) && HOKEN_EXIST(iSinryo) && hoken[kugi].IS_NYUIN_KAISHI());
            SBL_SANTEI(kugi, rec, 5229, hoken[kugi].MASTER_TEN(), 1);
            HOKEN_END_IF();

            // The 5334 charge needs GET_KEISAN_DATE() within H8_START_DATE to KEISAN_END_DATE and
            // at least one record among codes 7018 to 7024, 7033 and 7034.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7018, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7019, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7020, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7021, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7022, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7023, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7024, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7033, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
              HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7034, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

            // kugi is reused here, since its 5229 value is not needed after the charge above.
            kugi = SBL_SEARCH_1_BY_LC(rec, 5334, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(kugi));
            SBL_SANTEI(kugi, rec, 5334, hoken[kugi].MASTER_TEN(), 1);
            HOKEN_END_IF();
            // These two close the 7018–7034 record check and the H8 date-range check.
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
