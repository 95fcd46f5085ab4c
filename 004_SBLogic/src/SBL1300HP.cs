/*
 * Computes a point total for the current record under logic codes 1300 and 1301 and submits it
 * through one SBL_SANTEI_CK call at the end. CalcHP_Core starts from the record's master points in
 * the local TMP. It subtracts one 1301 amount, then adds amounts for 5014, 5015, 5250 and for one
 * of 5016, 5017, 5021 or 5220. Codes 5214, 5207, 5029 and 5028 are charged through SBL_SANTEI on
 * the record found for each code, so their amounts are not added to TMP. The nesting of conditions
 * comes only from the order of the HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("983ac3d1-4e10-4ed7-a0cc-2a311d0dd848")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1300HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP returns these codes after ParseMyLogic; 1301 is also the code GETTEN reads
        /// for the deduction in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = { "0-1300", "0-1301" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array.
        /// </summary>
        private string[] MyReadPast = {

        };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1300HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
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
            int SEIHO_TYPE = 0;
            int TMP = 0;
            int UKE = 0;
            int KYUN = 0;
            int HOU = 0;

            // UKE stays 0 when HO_FLAG is false, so UKE >= 6 fails and only a code 7001 record can
            // satisfy the second half of the deduction test.
            if (this.HO_FLAG())
            {
                HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(this.PHALGO_STRUCT(), this.rec, out UKE, out KYUN, out SEIHO_TYPE);
            }
            // Running total that every ADD and the MINUS_ALGO below work on.
            TMP = hoken[this.rec].MASTER_TEN();

            // Deduction needs insurance kind 4 or SEIHO_AGE70OVER, and also UKE of at least 6 or a
            // 7001 record; e.g. kind 4, UKE 5 and no 7001 leaves TMP unchanged.
            HOKEN_IF(
                (HokenDefined.SBLF.MI_SBL_HAS_HOKENSHURUI(this.PHALGO_STRUCT(), 4)
                || SEIHO_AGE70OVER(this.rec))
                && (UKE >= 6 || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));
            MINUS_ALGO(ref TMP, TMP, (int)GETTEN(this.rec, 1301, 109, 0, 0, HokenDefined.TEN_KANGO_KIHON1_ROU_DEF()));
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5014, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5014, 113, 1008, 0, HokenDefined.TEN_SITURYO_BYOIKASAN()));
            HOKEN_END_IF();
            // HOU keeps the found record because the 5214 amount is read from and charged on that
            // record, not on this.rec.
            HOU = SBL_SEARCH_1_BY_LC(this.rec, 5214, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(HOU));
            SBL_SANTEI(HOU, this.rec, 5214, (int)GETTEN(HOU, 5214, 113, 1040, 0, HokenDefined.TEN_ROUSAI_BYOIKASAN()), 1);
            HOKEN_END_IF();
            // Only the first of 5016, 5017, 5021 and 5220 that is found adds to TMP; a record with
            // both 5016 and 5021 gets only the 5016 amount.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5016, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // Variant 1 needs a day count of at most 30 and no 7001 record; e.g. day 30 with no
            // 7001 gives variant 1, and day 31 or any 7001 record gives variant 2. The 5021 and
            // 5220 branches use 40, and 5220 reads variants 3 and 4.
            HOKEN_IF(hoken[this.rec].NYUIN_NICHI() <= 30
                && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5016, 113, 1000, 1, HokenDefined.TEN_KANGO_TOKU3RUI1()));
            HOKEN_ELSE();
            ADD(ref TMP, (int)GETTEN(this.rec, 5016, 113, 1000, 2, HokenDefined.TEN_KANGO_TOKU3RUI2()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5017, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_IF(hoken[this.rec].NYUIN_NICHI() <= 30
                && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5017, 113, 1001, 1, HokenDefined.TEN_KANGO_TOKU2RUI1()));
            HOKEN_ELSE();
            ADD(ref TMP, (int)GETTEN(this.rec, 5017, 113, 1001, 2, HokenDefined.TEN_KANGO_TOKU2RUI2()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5021, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_IF(hoken[this.rec].NYUIN_NICHI() <= 40
                && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5021, 113, 1005, 1, HokenDefined.TEN_KANGO_TOKU1RUI11()));
            HOKEN_ELSE();
            ADD(ref TMP, (int)GETTEN(this.rec, 5021, 113, 1005, 2, HokenDefined.TEN_KANGO_TOKU1RUI12()));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5220, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_IF(hoken[this.rec].NYUIN_NICHI() <= 40
                && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5220, 113, 1052, 3, HokenDefined.TEN_KANGO_TOKU1RUI21()));
            HOKEN_ELSE();
            ADD(ref TMP, (int)GETTEN(this.rec, 5220, 113, 1052, 4, HokenDefined.TEN_KANGO_TOKU1RUI22()));
            HOKEN_END_IF();
            HOKEN_END_IF();

            // The 5207 variant follows the same order: 10 for 5016, 9 for 5017, 8 for both 5021
            // and 5220, and 5 when none is found.
            HOU = SBL_SEARCH_1_BY_LC(this.rec, 5207, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(HOU));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5016, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SBL_SANTEI(HOU, this.rec, 5207, (int)GETTEN(HOU, 5207, 113, 1006, 10, HokenDefined.TEN_KANGO_TOKU3SIN()), 1);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5017, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SBL_SANTEI(HOU, this.rec, 5207, (int)GETTEN(HOU, 5207, 113, 1006, 9, HokenDefined.TEN_KANGO_TOKU2SIN()), 1);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5021, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SBL_SANTEI(HOU, this.rec, 5207, (int)GETTEN(HOU, 5207, 113, 1006, 8, HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5220, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SBL_SANTEI(HOU, this.rec, 5207, (int)GETTEN(HOU, 5207, 113, 1006, 8, HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
            HOKEN_ELSE();
            SBL_SANTEI(HOU, this.rec, 5207, (int)GETTEN(HOU, 5207, 113, 1006, 5, HokenDefined.TEN_KANGO_KIHON_SIN()), 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // With 5250 present, 6063 gives variant 1, otherwise 6064 gives variant 2; with
            // neither, no 5250 amount is added.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5250, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 6063, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5250, 113, 1081, 1, HokenDefined.TEN_KANGO_YAKAN1()));
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 6064, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5250, 113, 1081, 2, HokenDefined.TEN_KANGO_YAKAN2()));
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 5015, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            ADD(ref TMP, (int)GETTEN(this.rec, 5015, 113, 1009, 0, HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
            HOKEN_END_IF();
            // 5029 and 5028 are charged at the found record's own master points, with no GETTEN
            // lookup.
            HOU = SBL_SEARCH_1_BY_LC(this.rec, 5029, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(HOU));
            SBL_SANTEI(HOU, this.rec, 5029, hoken[HOU].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HOU = SBL_SEARCH_1_BY_LC(this.rec, 5028, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(HOU));
            SBL_SANTEI(HOU, this.rec, 5028, hoken[HOU].MASTER_TEN(), 1);
            HOKEN_END_IF();
            // The list covers the 5000-range codes handled above plus 5013, and ends with 0.
            SET_PRITY_LC_INSHOHU(new uint[] { 5013, 5014, 5016, 5017, 5021, 5207, 5015, 5029, 5028, 5213, 5214, 5220, 5250, 0 }, 1);
            SBL_SANTEI_CK(this.rec, 4, 0, 0, 0, 0, 1, this.logic, TMP);
        }
    }
}
