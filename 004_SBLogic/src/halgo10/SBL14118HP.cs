/*
 * Computes the points for one record of item 14118 and passes them to SBL_SANTEI. GetLogicsHP,
 * ReadPast and SBPhase report configuration held in three fields, while Init, STARTDATE, ENDDATE
 * and CalcHP pass straight through to SBLBaseHP. CalcHP_Core starts from the master points and
 * searches the same record for companion codes to derive a required day count. It then runs
 * date-ranged HOKEN_IF blocks in a fixed order, and each block can overwrite the points, sequence
 * and code left by earlier ones.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic.halgo10
{
    // 14118 生活習慣病管理料

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E1F2D855-1318-4dc9-8891-A7AD5028DFA2")]
    [AutomationProxy(false)]
    public class SBL14118HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Single logic entry, converted to UInt32 values by ParseMyLogic each time GetLogicsHP is
        /// called.
        /// </summary>
        string[] MyLogic = { "0-14118" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14118HP()
        {
        }

        public override UInt32[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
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
        /// Adds nothing to the base call; the item-specific rules are in the protected CalcHP_Core
        /// override.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Uses rec, hoken and logic from the base. Block order matters here, because later blocks
        /// overwrite ten, the sequence and the code set by earlier ones.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // found1 and found2 are reassigned by the second round of searches, so from then on
            // they hold the results for 14119 and 14120, not 14125 and 6222.
            int found1 = 0;
            int found2 = 0;
            int found3 = 0;
            int foundX = 0;
            int foundY = 0;
            int found4 = 0;
            int found5 = 0;
            // Replaced by the master points on the next step; every later rule reads or overwrites
            // this one value.
            int ten = 0;

            ten = hoken[rec].MASTER_TEN();

            // Only when both codes are present are the master points replaced by 80, which the
            // step-down table below then maps to the 65 lookup.
            found1 = SBL_SEARCH_1_BY_LC(rec, 14125u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            found2 = SBL_SEARCH_1_BY_LC(rec, 6222u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(found1) && HOKEN_EXIST(found2));
            SET_NUM(ref ten, 80);
            HOKEN_END_IF();

            // The points only step down when passedDays is at least requiredDays.
            int passedDays = GetPassedDaysFromKaishibi(rec);
            // Stays zero when none of 14119, 14120 or 14121 is found, and a zero here blocks the
            // step-down.
            int requiredDays = 0;
            found1 = SBL_SEARCH_1_BY_LC(rec, 14119u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            found2 = SBL_SEARCH_1_BY_LC(rec, 14120u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            found3 = SBL_SEARCH_1_BY_LC(rec, 14121u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            found4 = SBL_SEARCH_1_BY_LC(rec, 14158u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            found5 = SBL_SEARCH_1_BY_LC(rec, 16332u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The first match wins: with both 14119 and 14121 present, requiredDays is 120, not
            // 80.
            HOKEN_IF(HOKEN_EXIST(found1));
            SET_NUM(ref requiredDays, 120);
            HOKEN_ELSE_IF(HOKEN_EXIST(found2));
            SET_NUM(ref requiredDays, 140);
            HOKEN_ELSE_IF(HOKEN_EXIST(found3));
            SET_NUM(ref requiredDays, 80);
            HOKEN_END_IF();

            // From H2804_START_DATE with 16332 present, the day count comes instead from the start
            // of the R_2MONTH period, replacing the value chosen just above.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(found5));
            // The direct assignments below are guarded by HO_FLAG() rather than made through
            // SET_NUM.
            if (HO_FLAG())
            {
                int[] kikanYmd = new int[3];
                int shushoku = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                // kikanYmd is read below as year, month and day, in that order.
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2MONTH, shushoku, ref kikanYmd);
                DateTime Start1 = new DateTime(2016, 4, 1);
                try
                {
                    DateTime kikanStart = new DateTime(kikanYmd[0], kikanYmd[1], kikanYmd[2]);
                    // A period starting before Start1 needs 180 days; one starting on or after it
                    // needs 120.
                    if (kikanStart < Start1)
                    {
                        requiredDays = 180;
                    }
                    else
                    {
                        requiredDays = 120;
                    }
                }
                catch (Exception)
                {
                    // If the three values do not form a valid date, such as the zeros new int[3]
                    // starts with, the DateTime constructor throws and 120 is used.
                    requiredDays = 120;
                }
            }
            HOKEN_END_IF();

            // The outer test passes only outside the H2004_START_DATE to KEISAN_END_DATE range.
            // The inner test also needs the H1904 range, a non-rousai record, a nonzero day count
            // and passedDays not below it.
            HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1904_START_DATE, HokenDefined.KEISAN_END_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec) && requiredDays != 0 && !(passedDays < requiredDays));
            // Matches the exact master value: 250, 180, 100 and 80 map to GETTEN_CODE lookups
            // passing 210, 150, 85 and 65. Any other ten is left as it is.
            HOKEN_IF(ten == 250);
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 210));
            HOKEN_ELSE_IF(ten == 180);
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 150));
            HOKEN_ELSE_IF(ten == 100);
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 85));
            HOKEN_ELSE_IF(ten == 80);
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 65));
            HOKEN_END_IF();
            SET_HOKEN_SEQ2(rec, 1);
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Applies only between H2204_START_DATE and H2804_START_DATE, and needs 14120 (found2)
            // together with 8202.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.H2804_START_DATE));
            HOKEN_IF(HOKEN_EXIST(found2) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8202u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // As a plain C# statement, this search runs whatever the enclosing HOKEN_IF conditions
            // are.
            foundX = SBL_SEARCH_1_BY_LC(rec, 19006u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(!HOKEN_EXIST(foundX));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 235));
            SETDENCD_LOC(rec, 1);
            SET_HOKEN_SEQ2(rec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Records the code from 1 to 4 chosen by the blocks below, so the reductions further
            // down can store sakiseq + 10. It stays 0 when no block matched, which gives 10.
            int sakiseq = 0;
            // From H2804, 14120 with 19023 gives code 4 when IS_GAIRAI(rec) is true and 2
            // otherwise; 14158 or 16332 with 19023 give 2 or 1. The blocks run in sequence, so a
            // later match overwrites an earlier one.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec));
            foundY = SBL_SEARCH_1_BY_LC(rec, 19023u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(found2) && HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 221));
            if (IS_GAIRAI(rec)) {
                //電算処理コード「4」請求用レセプト電算処理コード「4」
                SETDENCD_LOC(rec, 4);
                SET_HOKEN_SEQ2(rec, 4);
                SET_NUM(ref sakiseq, 4);
            } else {
                //電算処理コード「2」請求用レセプト電算処理コード「2」
                SETDENCD_LOC(rec, 2);
                SET_HOKEN_SEQ2(rec, 2);
                SET_NUM(ref sakiseq, 2);
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(found4) && HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 158));
            if (IS_GAIRAI(rec)) {
                //電算処理コード「2」請求用レセプト電算処理コード「2」
                SETDENCD_LOC(rec, 2);
                SET_HOKEN_SEQ2(rec, 2);
                SET_NUM(ref sakiseq, 2);
            } else {
                //電算処理コード「1」請求用レセプト電算処理コード「1」
                SETDENCD_LOC(rec, 1);
                SET_HOKEN_SEQ2(rec, 1);
                SET_NUM(ref sakiseq, 1);
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(found5) && HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 108));
            if (IS_GAIRAI(rec)) {
                //電算処理コード「2」請求用レセプト電算処理コード「2」
                SETDENCD_LOC(rec, 2);
                SET_HOKEN_SEQ2(rec, 2);
                SET_NUM(ref sakiseq, 2);
            } else {
                //電算処理コード「1」請求用レセプト電算処理コード「1」
                SETDENCD_LOC(rec, 1);
                SET_HOKEN_SEQ2(rec, 1);
                SET_NUM(ref sakiseq, 1);
            }
            HOKEN_END_IF();
            // Between H2404 and H2804, 14120 with 8202 chooses by 19006 and 19023: neither gives
            // 235 with code 1, both give 221 with code 2, and 19023 alone gives 212 with code 3.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2804_START_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec));
            foundY = SBL_SEARCH_1_BY_LC(rec, 19023u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(found2) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8202u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            foundX = SBL_SEARCH_1_BY_LC(rec, 19006u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(!HOKEN_EXIST(foundX) && !HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 235));
            //電算処理コード「1」請求用レセプト電算処理コード「1」
            SETDENCD_LOC(rec, 1);
            SET_HOKEN_SEQ2(rec, 1);
            SET_NUM(ref sakiseq, 1);
            HOKEN_ELSE_IF(HOKEN_EXIST(foundX) && HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 221));
            //電算処理コード「2」請求用レセプト電算処理コード「2」
            SETDENCD_LOC(rec, 2);
            SET_HOKEN_SEQ2(rec, 2);
            SET_NUM(ref sakiseq, 2);
            HOKEN_ELSE_IF(!HOKEN_EXIST(foundX) && HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 3, 212));
            //電算処理コード「3」請求用レセプト電算処理コード「3」
            SETDENCD_LOC(rec, 3);
            SET_HOKEN_SEQ2(rec, 3);
            SET_NUM(ref sakiseq, 3);
            HOKEN_END_IF();
            // With 14120 but no 8202, 19023 alone gives 221 with code 2.
            HOKEN_ELSE_IF(HOKEN_EXIST(found2) && !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8202u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            HOKEN_IF(HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 221));
            //電算処理コード「2」請求用レセプト電算処理コード「2」
            SETDENCD_LOC(rec, 2);
            SET_HOKEN_SEQ2(rec, 2);
            SET_NUM(ref sakiseq, 2);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // These two blocks follow the 14120 ones, so 14158 or 16332 with 19023 overwrite what
            // those branches set, here with code 1.
            HOKEN_IF(HOKEN_EXIST(found4) && HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 158));
            //電算処理コード「1」請求用レセプト電算処理コード「1」
            SETDENCD_LOC(rec, 1);
            SET_HOKEN_SEQ2(rec, 1);
            SET_NUM(ref sakiseq, 1);
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(found5) && HOKEN_EXIST(foundY));
            SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 108));
            //電算処理コード「1」請求用レセプト電算処理コード「1」
            SETDENCD_LOC(rec, 1);
            SET_HOKEN_SEQ2(rec, 1);
            SET_NUM(ref sakiseq, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Reduces the points already chosen: to 80 percent from H2804, otherwise to 90 percent
            // from H2604. For example, ten 221 gives R4SHA5NYU(176.8) and sequence 12 when sakiseq
            // is 2.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(found2));
            int check1;
            if (HO_FLAG())
            {
                check1 = SBL_SEARCH_1_BY_LC(rec, 19052u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                // && binds tighter than ||, so 6350 counts only when IS_GAIRAI(rec) is true, while
                // 19052 alone is enough.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6350u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec) || HOKEN_EXIST(check1));
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.8));
                SET_HOKEN_SEQ2(rec, sakiseq + 10);
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(found2));
            // Runs as a plain statement even when the H2804 branch above was taken.
            int check2 = SBL_SEARCH_1_BY_LC(rec, 19052u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6350u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec) || HOKEN_EXIST(check2));
            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
            SET_HOKEN_SEQ2(rec, sakiseq + 10);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Same reduction for 14158, keyed on 6351, but the sequence is set to 11 whatever
            // sakiseq holds.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(found4));
            int check3;
            if (HO_FLAG())
            {
                check3 = SBL_SEARCH_1_BY_LC(rec, 19052u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6351u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec) || HOKEN_EXIST(check3));
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.8));
                SET_HOKEN_SEQ2(rec, 11);
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(found4));
            int check4 = SBL_SEARCH_1_BY_LC(rec, 19052u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6351u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec) || HOKEN_EXIST(check4));
            SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
            SET_HOKEN_SEQ2(rec, 11);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // For 16332 only the H2804 reduction exists, and it sets the sequence to 3.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && !this.HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(found5));
            if (HO_FLAG())
            {
                int check5 = SBL_SEARCH_1_BY_LC(rec, 19052u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6421u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IS_GAIRAI(rec) || HOKEN_EXIST(check5));
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.8));
                SET_HOKEN_SEQ2(rec, 3);
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            // ten is passed by value, so only changes made above this call reach the recorded
            // points.
            SBL_SANTEI(rec, rec, logic, ten, 3);
            //労災の場合は３の口で電算します
            HOKEN_IF(this.HOKEN_HOUBETSU_isRousai(rec));
            // Runs after SBL_SANTEI and after every earlier SETDENCD_LOC, so 30 is the last code
            // set for such records.
            SETDENCD_LOC(rec, 30);
            HOKEN_END_IF();
        }
    }
}
