/*
 * Computes and records a point value for a record handled by logic codes 4541 to 4546. CalcHP_Core
 * starts ten and baseTen from the record's master points and applies a fixed sequence of steps:
 * reductions, a band adjustment by period length from COUNT_NYUIN_KIKAN_NISUU, a conditional
 * addition and an over-90-day replacement, each gated by calculation-date ranges. It then commits
 * ten with SANTEI and runs a chain of cm_ add-on routines that share this.rec, this.logic and
 * HO_FLAG(). Branching uses paired HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls; as ordinary method
 * calls, they never stop C# from executing the statements between them.
 */
namespace SBLogic
{
    using SBLBase;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Logic class for codes 4541 to 4546; all calculation work is in CalcHP_Core, and the
    /// remaining overrides only report fixed data or pass through to the base class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4541HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// Code number looked up under HokenDefined.CM_KASAN both for point values (sequence 0 and
        /// 1 in GETTEN_CODE) and for registering the period addition in the later-date branch.
        /// </summary>
        private static int NCODE_TOKUTEI_IPPAN_KIKAN = 0xf1;

        /// <summary>
        /// The six logic codes this class answers for; GetLogicsHP turns them into numbers with
        /// ParseMyLogic, and CalcHP_Core switches on the same values.
        /// </summary>
        private string[] MyLogic = new string[] { "0-4541", "0-4542", "0-4543", "0-4544", "0-4545", "0-4546" };

        /// <summary>
        /// Empty, so ReadPast reports no past data names for this logic.
        /// </summary>
        private string[] MyReadPast = new string[0];

        /// <summary>
        /// Returned unchanged by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Passes straight through to the base implementation with the same handles and buffer.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Order matters throughout: every adjustment to ten has to happen before SANTEI(ten), and
        /// baseTen is kept in step with reductions so that the 180-day and gaihaku routines receive
        /// the reduced base.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The period counters are filled only by COUNT_NYUIN_KIKAN_NISUU, so they stay 0 for
            // any step that reads them before that call.
            int nyuinDays = 0;
            int kihonryo = 0;
            int byoinKasan = 0;
            int searchLoc = 0;
            int ten = 0;
            string kikanStr = "";
            int baseTen = 0;
            int months = 0;
            int days = 0;
            int loc = 0;
            bool over90Days = false;
            // byoinKasan and kihonryo are computed here but used only near the end, as arguments
            // to the cm_NyuYouji_Youji_Kasan, cm_ShinseiJi_NyuuJi_Kasan and cm_KangoHojyo_Kasan
            // add-on calls.
            byoinKasan = HokenDefined.BYOINNYUIN_KASAN;
            // Logic codes are paired three apart: 4541/4544, 4542/4545 and 4543/4546 each share
            // one NYUINKIHONRYO constant; any other value leaves kihonryo at 0.
            switch (this.logic)
            {
                case 4541:
                case 4544:
                    kihonryo = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4542:
                case 4545:
                    kihonryo = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4543:
                case 4546:
                    kihonryo = HokenDefined.NYUINKIHONRYO_3;
                    break;
            }
            // baseTen starts equal to ten so that later steps can detect whether a reduction
            // changed the amount.
            SET_NUM(ref ten, MASTER_TEN(this.rec));
            SET_NUM(ref baseTen, ten);
            // Applies only before H1804_START_DATE: code 5376 found in R_1SHOHOU subtracts its own
            // master points; otherwise, when 7116 is present, the fixed
            // TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN is subtracted instead. Code 5377 is
            // handled independently further down.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            loc = LOCATE_LC(HokenDefined.R_1SHOHOU, 5376u);
            HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 7116u)) || HOKEN_EXIST(loc));
            HOKEN_IF(HOKEN_EXIST(loc));
            SUB(ref ten, MASTER_TEN(loc));
            SANTEI_LOC(5376, loc, 0, 1);
            HOKEN_ELSE();
            SUB(ref ten, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
            HOKEN_END_IF();
            ADD_LOGIC(ref ten, 0, 7116u);
            HOKEN_END_IF();
            loc = LOCATE_LC(HokenDefined.R_1SHOHOU, 5377u);
            HOKEN_IF(HOKEN_EXIST(loc));
            SUB(ref ten, MASTER_TEN(loc));
            SANTEI_LOC(5377, loc, 0, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Reductions run in this order, and baseTen follows them only in two cases: when the
            // gaihaku setting is 1 and ten changed, and when the H22 or H30 step changed it.
            SBL_NYUIN_GENGAKU(this.rec, ref ten);
            HOKEN_IF((HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && (ten != baseTen));
            SET_NUM(ref baseTen, ten);
            HOKEN_END_IF();
            cm_H14NyuinGensan(this.rec, ref ten);
            // The check below is a plain C# if, so it compares the amount before and after the H22
            // and H30 reductions whatever the current HOKEN_IF state is.
            int tenBefore = ten;
            H22_KIHON_NYUUIN_GENSAN(this.rec, HO_FLAG(), ref ten, baseTen);
            H30_NYUUIN_GENSAN(this.rec, HO_FLAG(), ref ten, baseTen);
            if (tenBefore != ten)
            {
                baseTen = ten;
            }
            // From H2404_START_DATE, SBL_H24_NYUIN_GENGAKU reduces ten and reports the two
            // conditions; each one that holds also registers CM_KASAN code 283 or 284, except in
            // Hoken7Mode.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            bool tokuteiJikan, tokuteiYoubi;
            // The two flags are filled by out parameters, and in C# this call always runs, so both
            // are assigned before the period-label appends read them.
            SBL_H24_NYUIN_GENGAKU(this.rec, ref ten, this.logic, out tokuteiJikan, out tokuteiYoubi);
            HOKEN_IF(tokuteiJikan && !HokenDefined.Hoken7Mode);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 283, 0, ref loc, ref this.rec);
            HOKEN_END_IF();
            HOKEN_IF(tokuteiYoubi && !HokenDefined.Hoken7Mode);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 284, 0, ref loc, ref this.rec);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Before H1804_START_DATE, code 5378 subtracts its master points and marks the record
            // with flag value 2.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            loc = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378u);
            HOKEN_IF(HOKEN_EXIST(loc));
            SUB(ref ten, MASTER_TEN(loc));
            SANTEI_LOC(5378, loc, 0, 1);
            HOKEN_IF(GETDENCD_LOC(this.rec, 2) != 0);
            SETDENCD_LOC(this.rec, 2);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // nyuinDays drives the over-90-day flag, the workers' compensation multiplier and the
            // period bands, while months and days are used only for the code 244 eligibility test.
            this.COUNT_NYUIN_KIKAN_NISUU(out months, out days, out nyuinDays);
            // Example: a record that passes ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC with 91 days
            // sets over90Days; 90 days does not.
            HOKEN_IF((ROUJIN_HOKEN_REC(this.rec) || SEIHO_AGE70OVER_REC(this.rec)) && (nyuinDays > 90));
            SET_NUM(ref over90Days, true);
            HOKEN_END_IF();
            // For HOKEN_HOUBETSU_isRousai records this branch has two cases. If code 18290 is
            // found, the current amount is copied into id_12. Otherwise ten is scaled before the
            // period bands are added: 1000 points at 14 days or fewer becomes R4SHA5NYU(1300.0),
            // and at 15 days or more it becomes R4SHA5NYU(1010.0).
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(this.rec));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 18290u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            if (HO_FLAG())
            {
                this.hoken[this.rec].id_12 = ten;
            }
            HOKEN_ELSE();
            HOKEN_IF((nyuinDays <= 14));
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.3));
            this.KasanRousaiCode(ref this.rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, this.logic);
            HOKEN_ELSE();
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.01));
            this.KasanRousaiCode(ref this.rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, this.logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Period bands. Before H1804, codes 4541-4543 add 512 for 14 days or fewer, add 207
            // for 15 to 30 days, add nothing below 180 days and subtract 50 at 180 or more; the
            // other three codes use 372, 167 and -30. Example: logic 4545 with 20 days adds 167
            // and sets the 15-to-30-day label.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            HOKEN_IF((4541u <= this.logic) && (this.logic <= 4543u));
            HOKEN_IF((nyuinDays <= 14));
            ADD(ref ten, 512);
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 0) != 0);
            this.KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 0, ref loc);
            if (HO_FLAG())
            {
                this.rec = this.REC();
            }
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "14日以内");
            HOKEN_ELSE_IF((nyuinDays <= 30));
            ADD(ref ten, 207);
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 0) != 0);
            this.KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 0, ref loc);
            if (HO_FLAG())
            {
                this.rec = this.REC();
            }
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "15日以上30日以内");
            // An empty band: stays from 31 to 179 days leave ten and kikanStr unchanged.
            HOKEN_ELSE_IF((nyuinDays < 180));
            HOKEN_ELSE();
            SUB(ref ten, 50);
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 0) != 0);
            this.KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 0, ref loc);
            if (HO_FLAG())
            {
                this.rec = this.REC();
            }
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "180日以上");
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((nyuinDays <= 14));
            ADD(ref ten, 372);
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 0) != 0);
            this.KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 0, ref loc);
            if (HO_FLAG())
            {
                this.rec = this.REC();
            }
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "14日以内");
            HOKEN_ELSE_IF((nyuinDays <= 30));
            ADD(ref ten, 167);
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 0) != 0);
            this.KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 0, ref loc);
            if (HO_FLAG())
            {
                this.rec = this.REC();
            }
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "15日以上30日以内");
            HOKEN_ELSE_IF((nyuinDays < 180));
            HOKEN_ELSE();
            SUB(ref ten, 30);
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 0) != 0);
            this.KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 0, ref loc);
            if (HO_FLAG())
            {
                this.rec = this.REC();
            }
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "180日以上");
            HOKEN_END_IF();
            HOKEN_END_IF();
            // From H1804 onward, stays of 14 days or fewer add 652, or 712 from H2004, or from
            // H2604 the master value of code 0xf1 sequence 0 with 712 as the default. Stays of 15
            // to 30 days add 207, or from H2604 the value of sequence 1 with 207 as the default.
            // Longer stays add nothing here.
            HOKEN_ELSE();
            HOKEN_IF((nyuinDays <= 14));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, 712d));
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.H2604_START_DATE));
            ADD(ref ten, 712);
            HOKEN_ELSE();
            ADD(ref ten, 652);
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "14日以内");
            this.SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref loc, ref this.rec);
            SETDENCD_LOC(loc, 0);
            HOKEN_ELSE_IF((nyuinDays <= 30));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 1, 207d));
            HOKEN_ELSE();
            ADD(ref ten, 207);
            HOKEN_END_IF();
            SET_NUM(ref kikanStr, "15日以上30日以内");
            this.SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref loc, ref this.rec);
            // Marks the registered addition as sequence 1, matching the second point value read
            // for this band.
            SET_HOKEN_SEQ(loc, 1);
            SETDENCD_LOC(loc, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // The reduction labels are appended after the period label, on new lines, whichever
            // band was chosen; kikanStr may be empty when neither 14-day nor 30-day band applied.
            if (tokuteiJikan)
            {
                kikanStr = kikanStr + "\r\n特定時間入退院減算";
            }
            if (tokuteiYoubi)
            {
                kikanStr = kikanStr + "\r\n特定曜日入退院減算";
            }
            // This call overwrites this.rec through an out parameter; ten goes in as computed
            // earlier and comes back with the 180-day reduction applied.
            this.cm_H14_Over180DaysNyuinGengaku(out this.rec, this.logic, HO_FLAG(), ref ten, baseTen);
            // From 2002-10-01, when 5472 is present, the record's flag becomes 6 if 5378 is also
            // present, or 4 if it is not. loc is reused, so the 5472 position is lost after this
            // check.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001L, (long)HokenDefined.KEISAN_END_DATE));
            loc = LOCATE_LC(HokenDefined.R_1SHOHOU, 5472u);
            HOKEN_IF(HOKEN_EXIST(loc));
            loc = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378u);
            HOKEN_IF(HOKEN_EXIST(loc));
            HOKEN_IF(GETDENCD_LOC(this.rec, 6) != 0);
            SETDENCD_LOC(this.rec, 6);
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(GETDENCD_LOC(this.rec, 4) != 0);
            SETDENCD_LOC(this.rec, 4);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // loc holds the 5930 search result and searchLoc the ID_SUUJI_SHUSHOKU result; both
            // are consumed by the code 244 addition below.
            loc = this.SBL_SEARCH_1_BY_LC(this.rec, 5930u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            searchLoc = this.SBL_SEARCH_1_BY_CODE(this.rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            bool kasanTarget = false;
            // Plain C# test. From H2604 the window is one month, before that three: a found
            // searchLoc must pass CHECK_KIKANNAI; otherwise the counted months decide. Example for
            // three months: months 3 and days 0 qualifies, months 3 and days 1 does not.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if ((HOKEN_EXIST(searchLoc) && (this.CHECK_KIKANNAI(HokenDefined.R_1MONTH, searchLoc) != 0)) || (HOKEN_NOT_EXIST(searchLoc) && ((months < 1) || ((months == 1) && (days == 0)))))
                {
                    kasanTarget = true;
                }
            }
            else if ((HOKEN_EXIST(searchLoc) && (this.CHECK_KIKANNAI(HokenDefined.R_3MONTH, searchLoc) != 0)) || (HOKEN_NOT_EXIST(searchLoc) && ((months < 3) || ((months == 3) && (days == 0)))))
            {
                kasanTarget = true;
            }
            // Adds the value of CM_KASAN code 244 (100 if none is found) only when 5930 was found
            // and the window test passed; searchLoc is overwritten by the ref parameter.
            HOKEN_IF(HOKEN_EXIST(loc));
            HOKEN_IF(kasanTarget);
            ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, 244, 0, 100d));
            this.SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 244, 0, ref searchLoc, ref this.rec);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Between H1804 and H2604, over90Days replaces ten outright with the value of code
            // 113/1478 (default 928), discarding every addition and reduction made so far.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2604_START_DATE) && over90Days);
            SET_NUM(ref ten, (double)GETTEN_CODE(113, 1478, 0, 928d));
            SETDENCD_CODE(this.rec, 113, 1478, 6);
            HOKEN_END_IF();
            // Commits the amount; later steps only label the record or run add-ons, and do not
            // change ten.
            SANTEI(ten);
            this.cm_AppendNyuinKikanStrToKoumokuMei(this.rec, kikanStr);
            // Between H2404 and H2604, the period text is stored in slot 22, 20 or 21. Slots 22
            // and 20 apply only to logic 4541 with 6326 present, split on whether 6327 is also
            // found; slot 21 is used when 6327 alone is found, and in that case over90Days also
            // re-flags code 113/1478 with 21.
            loc = this.SBL_SEARCH_1_BY_LC(this.rec, 6326u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            searchLoc = this.SBL_SEARCH_1_BY_LC(this.rec, 6327u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(loc) && (this.logic == 4541u));
            HOKEN_IF(HOKEN_EXIST(searchLoc));
            this.SET_HOKEN_SEQ3_STR(this.rec, 22, kikanStr);
            HOKEN_ELSE();
            this.SET_HOKEN_SEQ3_STR(this.rec, 20, kikanStr);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(searchLoc));
            this.SET_HOKEN_SEQ3_STR(this.rec, 21, kikanStr);
            HOKEN_IF(over90Days);
            SETDENCD_CODE(this.rec, 113, 1478, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // cm_Gaihaku is always called in C# with the reduced baseTen; the add-on chain is
            // meant to apply only when it returns false.
            HOKEN_IF(!this.cm_Gaihaku(this.rec, this.logic, HO_FLAG(), baseTen, HokenDefined.TRUE));
            // Code 18024 is recorded at its master points with flag 2 only when 6276 is also
            // present and the date is before H2404; otherwise it is handed to SBL_JYOUTAI_KETUSTEI
            // with HO_MUKOU.
            loc = this.SBL_SEARCH_1_BY_LC(this.rec, 18024u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            searchLoc = this.SBL_SEARCH_1_BY_LC(this.rec, 6276u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(loc));
            HOKEN_IF(HOKEN_EXIST(searchLoc) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
            this.SBL_SANTEI(loc, this.rec, 18024u, MASTER_TEN(loc), 1);
            SETDENCD_LOC(loc, 2);
            HOKEN_ELSE();
            this.SBL_JYOUTAI_KETUSTEI(loc, 18024u, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE));
            this.cm_NyuinJiIgakuKanri_Kasan(this.rec, this.logic, HO_FLAG());
            HOKEN_END_IF();
            this.cm_ShoukaiGairai_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KyuseiKiByouin_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KyuseiKiTokuteiByouin_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KinkyuIryouKanri_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_ZaitakuKanjyaOukyu_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_ShinRyouroku_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_NyuYouji_Youji_Kasan(this.rec, this.logic, HO_FLAG(), byoinKasan);
            this.cm_ShinseiJi_NyuuJi_Kasan(this.rec, this.logic, HO_FLAG(), kihonryo);
            this.cm_NanByou_NiruiKansen_Kasan(this.rec, this.logic, HO_FLAG());
            // True before H2204_START_DATE and false from that date on; it is passed to the
            // ChouJyuushou add-on.
            bool chouJyuushouFlag = true;
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref chouJyuushouFlag, false);
            HOKEN_END_IF();
            this.cm_ChouJyuushou_JyunChouJyushou_Kasan(this.rec, this.logic, HO_FLAG(), chouJyuushouFlag);
            this.cm_KangoHojyo_Kasan(this.rec, this.logic, HO_FLAG(), kihonryo);
            // YAKAN_KINMU_KANGO takes the logic code as an int and runs only before
            // H1804_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            this.YAKAN_KINMU_KANGO(this.rec, (int)this.logic);
            HOKEN_END_IF();
            this.cm_Chiiki_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_RyouyouKankyo_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_HIVKansenSha_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_JyuuShouSha_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_MukinChiryouShitsu_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_HouShaSenChiryouByoushitsu_Kasan(this.rec, this.logic, HO_FLAG());
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
            this.cm_ShinseijiNyuinIryouKanri_Kasan(this.rec, this.logic, HO_FLAG());
            HOKEN_END_IF();
            this.cm_ShouniRyouyouKankyoTokubetu_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KanwakeaShinryou_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_RinShouKenshuu_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_Ritou_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_GanShinryoRenkeiKyotenByoin_kasan(this.rec, this.logic, HO_FLAG());
            this.cm_EiyouKanriJisshi_kasan(this.rec, this.logic, HO_FLAG());
            this.cm_IryouAnzzenTaisakuJisshi_kasan(this.rec, this.logic, HO_FLAG());
            this.cm_JyokusouKanjaKanri_kasan(this.rec, this.logic, HO_FLAG());
            this.cm_JyokusouHiRiskKanjaCare_kasan(this.rec, this.logic, HO_FLAG());
            this.cm_HiRiskBunbenKanri_kasan(this.rec, this.logic, HO_FLAG());
            this.cm_ChouKyuseikiNousocchuu_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_NinsanpuKinkyuHansoNyuin_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_NiruiKansenshouKanjaRyouyou_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_HiRiskNihshinKanri_Kasan(this.rec, this.logic, HO_FLAG());
            // These two add-ons apply only to calculation dates before H2204_START_DATE; the
            // add-ons after them run for every date.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0L, (long)HokenDefined.H2204_START_DATE));
            this.cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KoukiTaiinChousei_Kasan(this.rec, this.logic, HO_FLAG());
            HOKEN_END_IF();
            this.cm_KoukiSougouHyouka_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KyuseikiKangoHojyo_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_EiyouSupportTeam_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KyukyuHansouShoukai_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KokyuuCareTeam_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KyoudoKoudouShougai_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_JyuudoAlcholIzonshou_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_SesshokuShougai_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KyuseikiTaiinChousei_Kasan(this.rec, this.logic, HO_FLAG());
            this.cm_KouhatsuShiyouTaisei_Kasan(this.rec, this.logic, HO_FLAG());
            HOKEN_END_IF();
        }

        /// <summary>
        /// Uses the base class end date unchanged.
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// Returns the numeric form of the six codes in MyLogic, in the same order.
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
        }

        /// <summary>
        /// Initialisation is left entirely to the base class.
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// Always returns the same empty array instance.
        /// </summary>
        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// Returns HokenDefined.SBPHASE_DEFAULT unless MySBPhase is changed elsewhere in the class.
        /// </summary>
        public override short SBPhase()
        {
            return this.MySBPhase;
        }
    }
}
