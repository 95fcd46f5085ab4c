/*
 * Chooses the inpatient point value for logic 1312, records it with SBL_SANTEI_CK, then adds
 * age-based and related charges. The value comes from one of two eight-band tables. Insurance type
 * 4 or SEIHO_AGE70OVER(rec) picks the table, and the band is set by hospitalization months and
 * days, which are read only when HO_FLAG() is true. santei is then scaled in turn by the rousai
 * factor, the 6005 factor and the kanri rate, each product going through R4SHA5NYU before it is
 * stored. After the KASAN calls, rec is reread from REC() under HO_FLAG(), and the later searches
 * use that rec.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    [Guid("cffee4d0-a724-4cca-96ac-c0b2c6780715"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1312HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic in GetLogicsHP into the logic values this class handles.
        /// </summary>
        private string[] MyLogic = { "0-1312" };

        /// <summary>
        /// ReadPast returns this empty array itself.
        /// </summary>
        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // constructor
        public SBL1312HP()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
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
        /// <summary>
        /// Forwards all four arguments unchanged to the base implementation.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        /// <summary>
        /// The point value is built in the local santei. rec and logic are fields of the base
        /// class, and rec can be reassigned here.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // ３．処理
            int santei = 0;
            // nyuinMonths and nyuinDays are filled only for combined-insurance claims. Otherwise both
            // stay 0, so the first band applies.
            int nyuinMonths = 0;
            int nyuinDays = 0;
            int nyuinNissuu = 0;
            // iwaku is reused: first for the 6005 search, then for the 5229 search, then for the
            // 5334 search.
            int iwaku = 0;
            // Holds the 6015 search result, used only in the 5229 check.
            int kanri = 0;

            // The call writes all three out values, replacing the zero defaults.
            if (HO_FLAG()) //保険併用
            {
                //本レセ入院期間の取得
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
            }

            //　算定条件
            HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4)
                || SEIHO_AGE70OVER(rec));
            // The outer condition is insurance type 4 or a welfare patient aged 70 or over. It
            // selects the ROU point table; all other cases take the table under the outer
            // HOKEN_ELSE. The first band is nyuinMonths 0 with at most 14 days.
            HOKEN_IF(nyuinMonths == 0 && !(nyuinDays > 14));
            // The fifth GETTEN argument runs 1 to 8 through this table and 9 to 16 through the
            // other, one value per band. Each result is cast to int before SET_NUM stores it in
            // santei.
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 1, HokenDefined.TEN_NYU_IGAKU_BYO_ROU1()));
            // Bands are checked in order. Each band takes the months up to its bound, plus the
            // next month when nyuinDays is 0. For example, nyuinMonths 1 with nyuinDays 0 falls in band 2,
            // while nyuinMonths 1 with nyuinDays 3 falls in band 3. A negative nyuinMonths lands in band 2.
            HOKEN_ELSE_IF(nyuinMonths <= 0 || nyuinMonths == 1 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 2, HokenDefined.TEN_NYU_IGAKU_BYO_ROU2()));
            HOKEN_ELSE_IF(nyuinMonths <= 1 || nyuinMonths == 2 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 3, HokenDefined.TEN_NYU_IGAKU_BYO_ROU3()));
            HOKEN_ELSE_IF(nyuinMonths <= 2 || nyuinMonths == 3 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 4, HokenDefined.TEN_NYU_IGAKU_BYO_ROU4()));
            HOKEN_ELSE_IF(nyuinMonths <= 5 || nyuinMonths == 6 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 5, HokenDefined.TEN_NYU_IGAKU_BYO_ROU5()));
            HOKEN_ELSE_IF(nyuinMonths <= 11 || nyuinMonths == 12 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 6, HokenDefined.TEN_NYU_IGAKU_BYO_ROU6()));
            HOKEN_ELSE_IF(nyuinMonths <= 17 || nyuinMonths == 18 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 7, HokenDefined.TEN_NYU_IGAKU_BYO_ROU7()));
            HOKEN_ELSE();
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 8, HokenDefined.TEN_NYU_IGAKU_BYO_ROU8()));
            HOKEN_END_IF();
            // Outer else: neither insurance type 4 nor SEIHO_AGE70OVER(rec), so the same band
            // bounds pick from the non-ROU table.
            HOKEN_ELSE();
            HOKEN_IF(nyuinMonths == 0 && !(nyuinDays > 14));
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 9, HokenDefined.TEN_NYU_IGAKU_BYO1()));
            HOKEN_ELSE_IF(nyuinMonths <= 0 || nyuinMonths == 1 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 10, HokenDefined.TEN_NYU_IGAKU_BYO2()));
            HOKEN_ELSE_IF(nyuinMonths <= 1 || nyuinMonths == 2 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 11, HokenDefined.TEN_NYU_IGAKU_BYO3()));
            HOKEN_ELSE_IF(nyuinMonths <= 2 || nyuinMonths == 3 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 12, HokenDefined.TEN_NYU_IGAKU_BYO4()));
            HOKEN_ELSE_IF(nyuinMonths <= 5 || nyuinMonths == 6 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 13, HokenDefined.TEN_NYU_IGAKU_BYO5()));
            HOKEN_ELSE_IF(nyuinMonths <= 11 || nyuinMonths == 12 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 14, HokenDefined.TEN_NYU_IGAKU_BYO6()));
            HOKEN_ELSE_IF(nyuinMonths <= 17 || nyuinMonths == 18 && nyuinDays == 0);
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 15, HokenDefined.TEN_NYU_IGAKU_BYO7()));
            HOKEN_ELSE();
            SET_NUM(ref santei, (int)GETTEN(rec, 1312, 115, 0, 16, HokenDefined.TEN_NYU_IGAKU_BYO8()));
            HOKEN_END_IF();
            // Still inside the outer else, so the 1.3 factor touches only values from the non-ROU
            // table; for example, santei 1000 becomes 1300.0 before R4SHA5NYU.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            SET_NUM(ref santei, R4SHA5NYU((double)santei * 1.3));
            HOKEN_END_IF();
            HOKEN_END_IF();
            // 救命センター等による加算
            iwaku = SBL_SEARCH_1_BY_LC(rec, 6005, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // Sits after the outer END_IF, so it applies to either table; for example, 1300
            // becomes 1040.0 before R4SHA5NYU.
            HOKEN_IF(HOKEN_EXIST(iwaku));
            SET_NUM(ref santei, R4SHA5NYU((double)santei * 0.8));
            HOKEN_END_IF();
            // 入院管理加算を加算する
            HOKEN_IF((HokenDefined.ALGO_NYUIN_KANRI_KASANRITSU >= 100));
            SET_NUM(ref santei, R4SHA5NYU((double)santei * ((double)HokenDefined.ALGO_NYUIN_KANRI_KASANRITSU / 100)));
            HOKEN_END_IF();
            // 算定のセット
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, santei);
            // 小児加算
            HOKEN_IF((hoken[rec].NENREI() < 2));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_NYUYOU, (int)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_NYUYOU, 0, HokenDefined.TEN_NYU_NYUYOU()));
            // レセの表に戻してカーソルを戻す
            if (HO_FLAG())
            {
                // An ordinary C# if, not part of the HOKEN_IF chain. rec is reread because every
                // later search and hoken[] access uses it.
                rec = REC();
            }
            HOKEN_ELSE_IF((hoken[rec].NENREI() < 6));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_YOU, (int)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_YOU, 0, HokenDefined.TEN_NYU_YOU()));
            if (HO_FLAG())
            {
                // Same reread after the CM_NYU_YOU add-on.
                rec = REC();
            }
            HOKEN_END_IF();

            // ５２２９と６０１５があり、５２２９が入院開始の場合は５２２９を算定する
            iwaku = SBL_SEARCH_1_BY_LC(rec, 5229, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // 5229 is searched with no flag bits and 6015 with R_MUKOU_MUSHI_REC. The 5229 record
            // found is the one checked for IS_NYUIN_KAISHI and then booked.
            kanri = SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(iwaku) && HOKEN_EXIST(kanri) && hoken[iwaku].IS_NYUIN_KAISHI());
            // Points come from the found 5229 record's own MASTER_TEN, not from santei.
            SBL_SANTEI(iwaku, rec, 5229, hoken[iwaku].MASTER_TEN(), 1);
            HOKEN_END_IF();

            // 小児入院医療管理加算について
            // ●レセプトの算定日(診療年月日)が平8年以降の場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
                // C# || stops at the first code found, so the remaining searches in the list are
                // not made. All nine use 8 and R_MUKOU_MUSHI_REC.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7018, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7019,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7020,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7021,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7022,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7023,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7024,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7033,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7034,8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // 5334 is searched like 5229, with no flag bits, and booked at its own master points
            // when found.
            iwaku = SBL_SEARCH_1_BY_LC(rec, 5334, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(iwaku));
            SBL_SANTEI(iwaku, rec, 5334, hoken[iwaku].MASTER_TEN(), 1);
            HOKEN_END_IF();
            // Closes the nine-code block; the next line closes the date-range block.
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
