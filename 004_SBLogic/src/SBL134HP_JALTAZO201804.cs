/*
 * Builds the drug-price addition totals (CM_KASAN records) for record rec under the seven logic
 * codes 134, 135, 137, 139, 140, 144 and 145. GetLogicsHP hands MyLogic to ParseMyLogic, and
 * CalcHP forwards to the base class. CalcHP_Core branches on the parent category
 * hoken[rec].OYA_ID3(), derives amounts and counts, and writes totals through MAKE_TOTAL_INT,
 * MAKE_TOTAL_ORIGINAL and related calls. Branches are written as
 * HOKEN_IF/HOKEN_ELSE_IF/HOKEN_ELSE/HOKEN_END_IF calls that pair up by nesting order, so adding or
 * removing one shifts every later branch. The private helpers count narcotic prescriptions and sum
 * amounts across records sharing one parent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Logic class for the seven codes; the same codes recur below as zero-terminated uint arrays,
    /// and those literals must be kept in step with MyLogic by hand.
    /// </summary>
    public class SBL134HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// Each entry has the form "0-code" and is turned into numbers by ParseMyLogic in
        /// GetLogicsHP.
        /// </summary>
        string[] MyLogic = new string[] { "0-134", "0-135", "0-137", "0-139", "0-140", "0-144", "0-145" };
        /// <summary>
        /// Empty array, so ReadPast returns a non-null array with no entries.
        /// </summary>
        string[] MyReadPast = new string[] { };
        /// <summary>
        /// Returned unchanged by SBPhase.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL134HP_JALTAZO201804()
        {
        }
        public override uint[] GetLogicsHP()
        {
            // Parses MyLogic again on every call; nothing is cached.
            return ParseMyLogic(this.MyLogic);
        }
        public override string[] ReadPast()
        {
            return (this.MyReadPast);
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        /*臨時改定開始日*/
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }
        /*臨時改定終了日*/
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }
        /*SB変換フェイズ*/
        public override short SBPhase()
        {
            return (this.MySBPhase);
        }

        /// <summary>
        /// Passes all four arguments to the base implementation unchanged.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        /// <summary>
        /// Works through one mutually exclusive chain keyed on the parent category of rec; each
        /// branch writes at most a few totals, and the injection branch may also redirect logic to
        /// later records.
        /// </summary>
        protected override void CalcHP_Core()
        {
            /*ローカル変数*/
            int Ai = 0;
            int BB = 0;
            int BD = 0;
            int BH = 0;
            int BI = 0;
            int BP = 0;
            int BQ = 0;
            int BR = 0;
            double BW = 0;
            int BX = 0;
            int BZ = 0;
            int CE = 0;
            int CF = 0;
            float CJ = 0;
            float CL = 0;
            int ct = 0;
            int CP = 0;
            decimal CR = 0;
            decimal CU = 0;
            bool CV = false;
            decimal CY = 0;
            // CZ is the reduction factor used in BD and in GENGAKU_TOTALREC_HOSEI. It starts at
            // 0.9, is set to 0.8 for the multi-drug case and to 0.4 for the two-step case; the 0.4
            // check runs later, so it wins when both hold.
            double CZ = 0.9;
            bool CDD = false;
            bool isTwoStep = false;
            bool isKouseishinTazaiTouyochohyoho = false;
            double CEE;
            /*マイコードスタート*/
            if (NAIHUKUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= GAIYOUMAX
            && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6382, 8, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {

                // Early path for parent categories NAIHUKUMIN..GAIYOUMAX that have a code-6382
                // level-8 record, searched with R_MUKOU_MUSHI_REC.
                CEE = 0;
                COUNT_SUM_LC_YAKUZAI_DOUBLE(R_1RAIIN, new uint[] { 134,135,137,139,140,144,145,0 }, null, 18, ref BB, ref CEE, 0, null, null, null, ref CE, 0, null, null);
                // BD is the per-day sum times the dosing days, passed through R4SHA5NYU; for
                // example CEE 1.25 over 14 days gives 17.5 before rounding.
                SET_NUM(ref BD, R4SHA5NYU(CEE * TOUYAKU_DAYS(rec)));
                ct = MAKE_TOTAL_INT(R_1RAIIN, new uint[] { 134,135,137,139,140,144,145,0 }, CM_KASAN, TOTAL_TOYAKU_YAKU, 1, BD);
                // The new total is flagged through status.ten_ga_kingaku; the return then skips
                // DELETE_SAMPLE_TEN and all the logic below.
                hoken[ct].status.ten_ga_kingaku = 1;

                return;
            }

            // Runs only when the early path above was not taken.
            DELETE_SAMPLE_TEN(R_1SHOHOU, new uint[] { 134,135,137,139,140,144,145,0 });

            HOKEN_IF(((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1332, 4)))
                        || (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1333, 4))))
                     && hoken[rec].NYUIN_GETU() >= 12
                     && TEN_NYUIN_MAX_KUTEN() != 0);
            SET_NUM(ref BI, TEN_NYUIN_MAX_KUTEN());
            HOKEN_ELSE_IF((((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6))
                         && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049, 6)))
                        || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6)))
                     && (((ISBLFunction)SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4)
                         || SEIHO_AGE70OVER(rec))
                     && !(hoken[rec].NYUIN_GETU() < 12)));
            SET_NUM(ref BI, 102);
            HOKEN_END_IF();

            decimal CS, CT;
            // BH receives a count, CS a decimal sum and CT a second amount for the seven codes; CR
            // starts as a copy of CS and is adjusted below, while CS itself is kept.
            SBL_COUNT_SUM_LC_DECIMAL2(rec, new uint[] { 134,135,137,139,140,144,145,0 }, 2, 6, 0, 0, 0, 0, 0, out BH, out CS, out CT);

            CR = CS;
            // CV and CU are filled only under this setting; every later use of CU is guarded by
            // the same setting and CV, so their default values are never used.
            if (GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
            {
                decimal Tmp;
                SBL_COUNT_SUM_LC_SAMEPARENT(rec, out CV, out Tmp);
                CU = Tmp;
            }

            HOKEN_IF(cm_CheckHisanteiKotsuenKensa(rec) == TRUE);
            SET_NUM(ref CR, 0);
            SET_NUM(ref CT, 0);
            SET_NUM(ref BW, 0);
            SET_NUM(ref BH, 0);
            HOKEN_END_IF();

            // 除外規定
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
            HOKEN_IF(IS_GAIRAI(rec) && UGAI_ONLY(rec));
            SET_NUM(ref CR, 0);
            SET_NUM(ref BW, 0);
            SET_NUM(ref BH, 0);
            HOKEN_END_IF();
            HOKEN_END_IF();

            decimal CDF = 0;
            // CDF is subtracted from both amounts; for example CS 12.4 and CDF 3.0 give CR 9.4,
            // and CT becomes TOUCH_TOUYAKU_RYOU of 9.4.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE)
                  && IsShippu70Over_CalcOverTen(rec, out CDF));
            SET_NUM(ref CR, CR - CDF);
            SET_NUM(ref CT, TOUCH_TOUYAKU_RYOU_DECIMAL(CS - CDF));
            HOKEN_END_IF();

            // SHOHOUSENMIN deliberately matches first and does nothing, so none of the later
            // branches apply to it.
            HOKEN_IF(hoken[rec].GET_OYA_ID3() == SHOHOUSENMIN);
            HOKEN_ELSE_IF((hoken[rec].OYA_ID3() == TOKUTEIYAKU)
                          || (hoken[rec].OYA_ID3() == TOKUYAKU_KYU));
            // For TOKUTEIYAKU and TOKUYAKU_KYU, the record is calculated as itself, and field 30
            // is then set to 0.
            SBL_SANTEI(rec, rec, logic);
            SET_NUM_HOKEN(rec, 30, 0);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 983, 6)));
            SBL_SANTEI(rec, rec, logic);
            // Categories SONOTAZAITAKU and 28 use the same-parent amount CU when it applies, then
            // total only above the threshold.
            HOKEN_ELSE_IF((hoken[rec].OYA_ID3() == SONOTAZAITAKU)
                          || (hoken[rec].OYA_ID3() == 28));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1) && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();

            // Amounts of exactly 1.5 or less produce no total. The same rule is used by every
            // category branch below except HOUSHARYO, and in SBL_COUNT_SUM_LC_SAMEPARENT.
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_ZAITAKU_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            // Main oral and external drug branch: the test is NAIHUKUMIN <= OYA_ID3 <= GAIYOUMAX,
            // written with a negated greater-than.
            HOKEN_ELSE_IF((NAIHUKUMIN <= hoken[rec].OYA_ID3())
                          && !(hoken[rec].OYA_ID3() > GAIYOUMAX));
            // Looks up the code-1510 level-5 record; when MI_SBL_IS_VALID fails, the search adds
            // R_MUKOU_MUSHI_REC.
            HOKEN_IF(((ISBLFunction)SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), rec));
            SET_NUM(ref ct, SBL_SEARCH_1_BY_LC(rec, 1510, 5));
            HOKEN_ELSE();
            SET_NUM(ref ct, SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            HOKEN_END_IF();

            bool isKouseishinTensu = false;
            if (!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4620, 5))
                && ((!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2908, 5))
                     && !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4622, 5))
                     && !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4623, 5))
                     && !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4624, 5)))
                    || (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5947, 5))
                        || ((IGBINF01)GB01).GB_G_DPCDataMode == 2
                        || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14820, 6))))
                && !HOKEN_EXIST(LOCATE_LC_ID3NCODE_ARREY(R_1RAIIN, new uint[] { 1812,1813,1814,1892,1924,1927,4064,4081,4089,4097,4712,4716,4722,4724,4729,0 }, null, null))
                && HOKEN_EXIST(ct)
                && HOKEN_EXIST(LOCATE_KUSURI(R_1SHOHOU, new uint[] { hoken[rec].GET_OYA_ID3(), 0 }, MA_YAKU | KAKUSEIZAI | DOKUYAKU | KOU_SEISHIN, new uint[] { 5851, 0 }))
               )
            {
                isKouseishinTensu = true;
            }

            HOKEN_IF(isKouseishinTensu);
            string tmpstr = halgo8_tmpstr0;

            // When no code-14046 record exists, CM_MA_SHO is added alongside CM_MA_CHO.
            Ai = SBL_SEARCH_1_BY_LC(rec, 14046, 5);

            HOKEN_IF(hoken[rec].IS_GAIRAI());

            // The same code 5907 is searched at levels 6 and 4. A level-6 hit makes the addition
            // scale with the prescription count. Otherwise, when there is no level-4 hit, a
            // once-per-visit check is used instead.
            ct = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 42, 42);
            BP = SBL_SEARCH_1_BY_LC(rec, 5907, 4, 0, 0, 0, 0, 0, 0, 0, 42, 42);
            HOKEN_IF(HOKEN_EXIST(ct));

            // BH is overwritten with the count from COUNT_MAYAKU_SHOHOU_KAISUU, and that value
            // flows into the later totals; the points are unit points times BH, so 2 points over 3
            // prescriptions give 6.
            SET_NUM(ref BH, COUNT_MAYAKU_SHOHOU_KAISUU());
            KASAN_AND_SETLOC_STR(CM_KASAN, CM_MA_CHO, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1d) * BH, ref ct, tmpstr);
            HOKEN_IF(HOKEN_EXIST(ct));
            SET_NUM_HOKEN(ct, hokenLab.s20, BH);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_NOT_EXIST(Ai));
            KASAN_AND_SETLOC_STR(CM_KASAN, CM_MA_SHO, GETTEN_CODE(CM_KASAN, CM_MA_SHO, 0, 1d) * BH, ref ct, tmpstr);
            HOKEN_IF(HOKEN_EXIST(ct));

            SET_NUM_HOKEN(ct, hokenLab.s20, BH);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(BP));
            KASAN_CK_STR(R_1RAIIN | R_SAME_DOCTOR | R_SAME_SHINRYOUKA, 1, CM_KASAN, CM_MA_CHO, tmpstr, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1d));
            // rec is re-read through REC() after the call and only when HO_FLAG is set; later
            // lookups use the updated value.
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_IF(HOKEN_NOT_EXIST(Ai));
            KASAN_CK(R_1RAIIN | R_SAME_DOCTOR | R_SAME_SHINRYOUKA, 1, CM_KASAN, CM_MA_SHO, GETTEN_CODE(CM_KASAN, CM_MA_SHO, 0, 1d));
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Non-outpatient path: the same 5907 tests, but the once-per-visit check is replaced
            // by a per-day check (R_1DAY), and created records are marked with SETDENCD_LOC.
            HOKEN_ELSE();
            ct = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 42, 42);
            BP = SBL_SEARCH_1_BY_LC(rec, 5907, 4, 0, 0, 0, 0, 0, 0, 0, 42, 42);
            HOKEN_IF(HOKEN_EXIST(ct));
            SET_NUM(ref BH, COUNT_MAYAKU_SHOHOU_KAISUU());
            KASAN_AND_SETLOC_STR(CM_KASAN, CM_MA_CHO, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1d) * BH, ref ct, tmpstr);
            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_IF(HOKEN_EXIST(ct));
            SET_NUM_HOKEN(ct, hokenLab.s20, BH);
            SETDENCD_LOC(ct, 1);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(BP));
            KASAN_CK_STR_AND_SETLOC(R_1DAY, 1, CM_KASAN, CM_MA_CHO, tmpstr, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1d), ref ct);
            if (HO_FLAG())
            {
                rec = REC();
            }
            // ct >= 0 is checked before hoken[ct] is indexed.
            HOKEN_IF((HOKEN_EXIST(ct)) && (ct >= 0) && (hoken[ct].IS_NYUIN()));
            SETDENCD_LOC(ct, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // tmp2x is the drug-count threshold compared with BB: 10 by default, 8 from H8 and 7
            // from H12; later checks overwrite earlier ones, so 7 applies from H12 on.
            int tmp2x = 0;

            // Counts code-134 drugs with the listed exclusions; from H8 on, BB is replaced by the
            // count returned in CE.
            COUNT_SUM_LC_YAKUZAI(R_1RAIIN, new uint[] { 134, 0 },
                                               new uint[] { 5806, 990, 0 },
                                               32,
                                               out BB, out CL,
                                               SANZAI_KONGOU, new uint[] { 2, 4, 5, 0 }, new uint[] { 5809, 0 }, new uint[] { 5836, 5837, 0 }, out CE, 20.5d, new uint[] { (uint)NAIYAKU, 0 }, null);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H8_START_DATE, KEISAN_END_DATE));
            SET_NUM(ref BB, CE);
            SET_NUM(ref tmp2x, 8);
            HOKEN_ELSE();
            SET_NUM(ref tmp2x, 10);
            HOKEN_END_IF();

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H12_START_DATE, KEISAN_END_DATE));
            SET_NUM(ref tmp2x, 7);
            HOKEN_END_IF();

            decimal tazaiTouyochohyoho = 0;
            bool isTazai = false;
            // Multi-drug case: KouseishinyakuTazaiTouyo must report true and the record must be
            // outpatient; tazaiTouyochohyoho then holds the amount subject to the 0.8 factor.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2610_START_DATE, KEISAN_END_DATE));
            HOKEN_IF(KouseishinyakuTazaiTouyo(rec,
                                              SearchPeriod.SB_SRCH_EXIST_1MONTH,
                                              1510,
                                              KouseishinOption.IshiShinryokaMushi,
                                              out isTazai,
                                              out tazaiTouyochohyoho)
                     && hoken[rec].IS_GAIRAI());
            SET_NUM(ref isKouseishinTazaiTouyochohyoho, true);
            SET_NUM(ref CZ, 0.8);
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2704_START_DATE, KEISAN_END_DATE));
            // Two-step case: code 6349, at least 30 dosing days and an outpatient record.
            HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6349, 6)))
                      && (TOUYAKU_DAYS(rec) >= 30)
                      && hoken[rec].IS_GAIRAI());
            SET_NUM(ref isTwoStep, true);
            SET_NUM(ref CZ, 0.4);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // CP is the unreduced amount, with truncation after multiplying; CT 3.7 over 14 days
            // gives 51.8, which becomes 51.
            SET_NUM(ref CP, (int)(CT * hoken[rec].TOUYAKU_DAYS()));

            // If the 14889 and 14790 searches hit the same record, ct is cleared, and code 16341
            // or 16342 is tried instead; a remaining ct blocks flag1 from H2604 on.
            ct = SBL_SEARCH_1_BY_LC(rec, 14889, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            BP = SBL_SEARCH_1_BY_LC(rec, 14790, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(ct) && (ct == BP));
            SET_NUM(ref ct, NOT_EXIST);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_NOT_EXIST(ct));
            SET_NUM(ref ct, SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 16341, 16342, 0 }, 5));
            HOKEN_END_IF();

            var flag1 = false;
            var flag2 = false;
            // A plain C# date test. From H2604, flag1 also becomes true for the multi-drug or
            // two-step cases alone, whatever the count; before that, only the count rule applies.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE))
            {
                HOKEN_IF(((BB >= tmp2x)
                           && hoken[rec].IS_GAIRAI()
                           && hoken[hoken[rec].OYA_REC()].OYA_ID3() == NAIYAKU
                           && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5837, 6))
                           && HOKEN_NOT_EXIST(ct))
                           || isKouseishinTazaiTouyochohyoho
                           || isTwoStep);
                SET_NUM(ref flag1, true);
                HOKEN_END_IF();
            }
            else
            {
                HOKEN_IF((BB >= tmp2x)
                         && hoken[rec].IS_GAIRAI()
                         && hoken[hoken[rec].OYA_REC()].OYA_ID3() == NAIYAKU
                         && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5837, 6)));
                SET_NUM(ref flag1, true);
                HOKEN_END_IF();
            }

            HOKEN_IF(flag1);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE));
            HOKEN_IF(isKouseishinTazaiTouyochohyoho);
            // These plain C# statements run no matter which HOKEN branch is active, so HO_FLAG is
            // checked explicitly.
            if (HO_FLAG())
            {
                int tmp;
                int tmp2;
                int iSpecified;
                int iOthers;

                // iSpecified is the multi-drug part over all days and tmp the whole CR over all
                // days, both truncated to int.
                iSpecified = (int)(TOUCH_TOUYAKU_RYOU(tazaiTouyochohyoho) * hoken[rec].TOUYAKU_DAYS());
                tmp = (int)(TOUCH_TOUYAKU_RYOU(CR) * hoken[rec].TOUYAKU_DAYS());

                iOthers = 0;
                // Recounts with four more exclusion codes (16712 to 16715). flag2 is set when this
                // count reaches tmp2x, and BB is overwritten again.
                COUNT_SUM_LC_YAKUZAI(R_1RAIIN, new uint[] { 134, 0 },
                                               new uint[] { 5806, 990, 16712, 16713, 16714, 16715, 0 },
                                               32,
                                               out BB,
                                               out CL,
                                               SANZAI_KONGOU,
                                               new uint[] { 2, 4, 5, 0 },
                                               new uint[] { 5809, 0 },
                                               new uint[] { 5836, 5837, 0 },
                                               out CE,
                                               20.5d,
                                               new uint[] { (uint)NAIYAKU, 0 },
                                               null);
                if (CE >= tmp2x)
                {
                    flag2 = true;
                }

                // With the setting on and flag2, the other part is computed from CR minus the
                // multi-drug amount, and CP is rebuilt as the sum of both parts. Otherwise it is
                // tmp minus iSpecified; for example tmp 140 and iSpecified 56 give 84.
                if ((GS201804.SBL_KOUSEISHIN_CALCTOKYO != 0) && flag2)
                {
                    iOthers = (int)(TOUCH_TOUYAKU_RYOU(CR - tazaiTouyochohyoho) * hoken[rec].TOUYAKU_DAYS());
                    SET_NUM(ref CP, iOthers + iSpecified);
                }
                else
                {
                    iOthers = tmp - iSpecified;
                }

                // Keeps the other part before any reduction, for the change tests and debug output
                // below.
                var KouseishinOtherTen = iOthers;

                // 小数第一位の丸め
                if (flag2 && hoken[hoken[rec].OYA_REC()].OYA_ID3() == NAIYAKU)
                {
                    iOthers = r45(iOthers * 0.9);
                }

                // The multi-drug part uses CZ (0.8, or 0.4 in the two-step case); 56 times 0.8 is
                // 44.8 before r45.
                tmp2 = r45(iSpecified * CZ);

                BD = iOthers + tmp2;

                // Every reduction that changed a value is recorded as its own info total, carrying
                // the reduced and unreduced points. BD and BH are then cleared, so neither the
                // TOTAL_TOYAKU_YAKU total nor the plain total below is made from BD.
                if (flag2 && !Hoken7Mode)
                {
                    if (iSpecified != tmp2)
                    {
                        MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_KOUSEISHIN_TAZAI_INFO, BH, tmp2, iSpecified);
                        BD = 0;
                        BH = 0;
                    }

                    if (iOthers != KouseishinOtherTen)
                    {
                        MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_7_TAZAI_INFO, BH, iOthers, KouseishinOtherTen);
                        BD = 0;
                        BH = 0;

                        // With the setting at 1, a 0.9 correction is applied over the month range
                        // or the visit range, depending on SBL_YAKUZAI_TOTAL_MONTH.
                        HOKEN_IF(GS201804.SBL_KOUSEISHIN_CALCTOKYO == 1);
                        int index = GS.SBL_YAKUZAI_TOTAL_MONTH == 1 ? R_CAL_1M : R_1RAIIN;
                        GENGAKU_TOTALREC_HOSEI(index, new uint[] { (uint)CM_KASAN, 0 }, new uint[] { (uint)TOTAL_7_TAZAI_INFO, 0 }, 0.9);
                        HOKEN_END_IF();
                    }
                }
                else if (flag2 && Hoken7Mode && GS201804.SBL_KOUSEISHIN_CALCTOKYO == 1 && iOthers != KouseishinOtherTen)
                {
                    Array arreyKasan = new int[10];
                    // Collects earlier TOTAL_7_TAZAI_INFO records; nKasanArreySize bounds the loop
                    // that follows.
                    int nKasanArreySize = SBL_SEARCH_BY_CODE(rec, CM_KASAN, TOTAL_7_TAZAI_INFO, -1, 5, 0, 0, 0, 208, 0, 0, 0, 0, 0, ref arreyKasan);
                    var oldTotalTen = 0;
                    var newTotalTen = 0;

                    // 新しいTOTALを作成するため過去のTOTALの点数を全て求める
                    for (var i = 0; i < nKasanArreySize; i += 1)
                    {
                        ct = (int)arreyKasan.GetValue(i);
                        oldTotalTen += (int)hoken[ct].genka;
                        newTotalTen += (int)hoken[ct].id_14;
                    }

                    // 過去のTOTAＬ + 現在の点数算定値
                    oldTotalTen += KouseishinOtherTen;
                    newTotalTen += iOthers;

                    var totalCalcResult = r45(oldTotalTen * 0.9);

                    if (totalCalcResult != newTotalTen)
                    {
                        iOthers += totalCalcResult - newTotalTen; // 整合性を合わせるため、差分を今の算定値に足すか引く

                        BD = iOthers + tmp2;
                    }

                    // Created with zero points, then genka and id_14 are set to the unreduced and
                    // reduced values, which is what the loop above reads on later calls.
                    var newTotalIndex = MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_7_TAZAI_INFO, BH, 0, 0);
                    hoken[newTotalIndex].genka = KouseishinOtherTen;
                    hoken[newTotalIndex].id_14 = iOthers;
                }

                var dbgInfo = GetKouseishinDbgInfo(rec, 1510);
                // Debug detail is filled only when the output switch is 1, dbgInfo exists and
                // iSpecified is non-zero; otherTenBefore stays 0.0 unless the 0.9 reduction
                // changed the other part.
                if (((IGBINF01)GB01).GB_HOKENDISKOUT_SWITCH == 1
                    && dbgInfo != null
                    && iSpecified != 0)
                {
                    var item = dbgInfo.GetItem(rec);
                    item.kouseishinTenBefore = iSpecified;
                    item.kouseishinTen = tmp2;
                    item.otherTen = iOthers;
                    item.otherTenBefore = 0.0;
                    if (iOthers != KouseishinOtherTen)
                    {
                        item.otherTenBefore = KouseishinOtherTen;
                    }
                    item.genzanTen = iSpecified - tmp2;
                    item.nisuu = hoken[rec].TOUYAKU_DAYS();
                }
            }
            HOKEN_ELSE();
            // Here CT is truncated before multiplying; CT 3.7 over 14 days at 0.9 gives 3 × 14 ×
            // 0.9 = 37.8 before r45.
            SET_NUM(ref BD, r45((int)CT * hoken[rec].TOUYAKU_DAYS() * CZ));
            HOKEN_END_IF();
            HOKEN_ELSE();
            SET_NUM(ref BD, r45((int)CT * hoken[rec].TOUYAKU_DAYS() * CZ));
            HOKEN_END_IF();

            SET_NUM(ref BR, TRUE);
            HOKEN_ELSE();
            SET_NUM(ref BD, (int)(CT * hoken[rec].TOUYAKU_DAYS()));
            HOKEN_END_IF();

            HOKEN_IF(BI != 0);

            // Cap: BX is the visit days limited to 30, and BZ is the sum of the month's three
            // total kinds; with BI 102 and BX 20 the limit is 2040, so BZ 2000 and BD 100 leave BD
            // 40, and BZ 2050 leaves 0.
            SET_NUM(ref BX, Math.Min(COUNT_SHINRYOU_DAYS(), 30));
            COUNT_SUM_CODE(R_CAL_1M,
                           new uint[] { (uint)CM_KASAN, (uint)CM_KASAN, (uint)CM_KASAN, 0 },
                           new uint[] { (uint)TOTAL_TOYAKU_YAKU, (uint)TOTAL_CHUSHA_YAKU, (uint)TOTAL_CHUSHA_YAKU2, 0 },
                           out BQ, out BZ);

            HOKEN_IF(BZ >= BI * BX);
            SET_NUM(ref BD, 0);
            HOKEN_ELSE_IF(BZ + BD >= BI * BX);
            SET_NUM(ref BD, BI * BX - BZ);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_IF(BD == 0);
            SET_NUM(ref BH, 0);
            HOKEN_END_IF();

            // The reduced total carries both BD and the unreduced CP; it is skipped when flag2
            // holds outside Hoken7Mode, because that path already wrote its own totals.
            HOKEN_IF((BR != 0)
                     && (BD != 0)
                     && (!flag2 || Hoken7Mode));

            int ar;
            if (GS.SBL_YAKUZAI_TOTAL_MONTH == 1)
            {
                ar = R_CAL_1M;
            }
            else
            {
                ar = R_1RAIIN;
            }
            MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_TOYAKU_YAKU, BH, BD, CP);

            // The empty first branch skips the CZ correction in the multi-drug case, whose amounts
            // were already reduced part by part.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE)
                     && isKouseishinTazaiTouyochohyoho);
            HOKEN_ELSE();
            GENGAKU_TOTALREC_HOSEI(ar, new uint[] { (uint)CM_KASAN, 0 }, new uint[] { (uint)TOTAL_TOYAKU_YAKU, 0 }, CZ);
            HOKEN_END_IF();

            HOKEN_ELSE();
            HOKEN_IF(BD != 0);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_TOYAKU_YAKU, BH, BD);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // The test, radiology and later category branches repeat the pattern: use CU when the
            // same-parent rule applies, then total above 1.5 under their own total code.
            HOKEN_ELSE_IF((KENSAMIN <= hoken[rec].OYA_ID3())
                             && !(hoken[rec].OYA_ID3() > KENSAMAX));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                      && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_KENSA3_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            HOKEN_ELSE_IF((GAZOUMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > GAZOUMAX));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                     && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_GA_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            // Plain C# if, evaluated whenever execution reaches it. Through short-circuit
            // evaluation, SUM_CHUSHA_YAKU_CC_ROUJIN runs only if the earlier tests hold, and CDD
            // needs its result CJ above 500.
            if ((hoken[rec].OYA_ID3() == TENTEKI || hoken[rec].OYA_ID3() == ZYOUMYAKU)
                && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC))
                || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC)))
                && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8001, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC)))
                && (CJ = SUM_CHUSHA_YAKU_CC_ROUJIN(new uint[] { 1132, 1133, 0 }, out CL)) > 500
                )
            {
                CDD = true;
            }
            HOKEN_ELSE_IF(CDD);
            // Scales CL to a 500 basis; CL 80 and CJ 800 give 50 before TOUCH_TOUYAKU_RYOU. CJ >
            // 500 keeps the divisor non-zero.
            SET_NUM(ref BD, TOUCH_TOUYAKU_RYOU(CL * 500d / CJ));
            HOKEN_IF(BD == 0);
            SET_NUM(ref BH, 0);
            HOKEN_END_IF();

            HOKEN_IF(BD != 0);
            MAKE_TOTAL_LOGIC(R_1DAY, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, new uint[] { 1132, 1133, 0 }, CM_KASAN, TOTAL_CHUSHA_YAKU2, BH, BD);
            HOKEN_END_IF();

            HOKEN_ELSE_IF((CHUSHAMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > CHUSHAMAX));

            // BD starts as CT truncated to int. CF collects search scope flags: inpatient or
            // outpatient record for codes 1133, 1135 or 1138, with same-insurance flags from
            // CheckHokenChigai. For inpatient 1131 or 1132, the inpatient record flag applies only
            // when the setting is 0.
            SET_NUM(ref BD, (int)CT);
            SET_NUM(ref CF, 0);
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1133, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1135, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC))
                      || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1138, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC)));
            HOKEN_IF(hoken[rec].IS_NYUIN());
            SET_NUM(ref CF, R_NYUIN_REC);
            HOKEN_ELSE();
            SET_NUM(ref CF, R_GAIRAI_REC);
            HOKEN_END_IF();
            HOKEN_IF(CheckHokenChigai(rec) == 1);
            SET_NUM(ref CF, CF | R_SAME_HOKEN2);
            HOKEN_ELSE_IF(CheckHokenChigai(rec) == 2);
            SET_NUM(ref CF, CF | R_SAME_HOKEN3);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(hoken[rec].IS_NYUIN()
                          && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1131, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC))
                              || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1132, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC))));
            HOKEN_IF(GS.SBL_CHUSYA_YAKUZAI_NOMATOME == 0);
            SET_NUM(ref CF, R_NYUIN_REC);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Before H10, CF is forced to 0, which turns the same-parent summing off.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H10_START_DATE));
            SET_NUM(ref CF, 0);
            HOKEN_END_IF();
            HOKEN_IF(CF);

            if (HO_FLAG())
            {
                // Overwrites BQ, CY and CT from the same-parent sum; without HO_FLAG, CY keeps 0,
                // and BD becomes TOUCH_TOUYAKU_RYOU(CR) alone.
                SBL_COUNT_SUM_LC_DECIMAL_SAMEPARENT(rec,
                                                 new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                                                 new int[] { (int)hoken[rec].GET_OYA_ID3(), 0 },
                                                 new int[] { (int)hoken[rec].GET_OYA_NCODE(), 0 },
                                                 2, 4, 0, 0, 0, 208, CF, out BQ, out CY, out CT);
            }
            // BD is how much the rounded running sum grows when CR is added to the earlier amount
            // CY.
            SET_NUM(ref BD, TOUCH_TOUYAKU_RYOU(CR + CY) - TOUCH_TOUYAKU_RYOU(CY));

            HOKEN_END_IF();
            HOKEN_IF(BI != 0);
            SET_NUM(ref BX, Math.Min(COUNT_SHINRYOU_DAYS(), 30));

            COUNT_SUM_CODE(R_CAL_1M,
                           new uint[] { (uint)CM_KASAN, (uint)CM_KASAN, (uint)CM_KASAN, 0 },
                           new uint[] { (uint)TOTAL_TOYAKU_YAKU, (uint)TOTAL_CHUSHA_YAKU, (uint)TOTAL_CHUSHA_YAKU2, 0 },
                           out BQ, out BZ);
            HOKEN_IF(BZ >= BI * BX);
            SET_NUM(ref BD, 0);
            HOKEN_ELSE_IF(BZ + BD >= BI * BX);
            SET_NUM(ref BD, BI * BX - BZ);
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_IF(BD == 0);
            SET_NUM(ref BH, 0);
            HOKEN_END_IF();
            // With no points left, the record is flagged total_no_taishou instead of getting a
            // total.
            HOKEN_IF(BD != 0);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_CHUSHA_YAKU, BH, BD);
            HOKEN_ELSE();

            if (HO_FLAG())
            {
                hoken[rec].status.total_no_taishou = 1;
            }

            HOKEN_END_IF();

            // For an invalid record, later injection records (ct > rec) that are not CM_KASAN are
            // checked code by code. Each of the seven codes present at level 8 with HO_HYOUKA set
            // is redirected to that record.
            HOKEN_IF((CK_HOKEN_REC_STATUS(rec) & HO_MUKOU) != 0);

            if (HO_FLAG())
            {
                Array arreyRec = new int[10];
                uint[] kasanElements = new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 };
                int size = SBL_SEARCH_BY_LC_ARRAY(rec, kasanElements, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref arreyRec);

                for (int i = 0; i < size; i++)
                {
                    ct = (int)arreyRec.GetValue(i);
                    if ((ct > rec)
                          && (CHUSHAMIN <= hoken[ct].OYA_ID3())
                          && (hoken[ct].OYA_ID3() <= CHUSHAMAX)
                          && (SHOCHI_ID3(ct) != CM_KASAN))
                    {
                        // The bound stops before the terminating 0 in kasanElements.
                        for (int j = 0; j < (kasanElements.GetLength(0) - 1); j++)
                        {
                            uint NoChutyaTargetElementInfoOfKasan = (uint)kasanElements.GetValue(j);
                            if ((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(ct, NoChutyaTargetElementInfoOfKasan, 8)))
                                   && ((GETRONRIKEKKA(ct, NoChutyaTargetElementInfoOfKasan) & HO_HYOUKA) != 0))
                            {
                                RedirectLogicHP(PHALGO_STRUCT(), ct, (int)logic, (int)NoChutyaTargetElementInfoOfKasan);
                            }
                        }
                    }
                }
            }
            HOKEN_END_IF();

            HOKEN_ELSE_IF((SHOCHIMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > SHOCHIMAX));

            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                     && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_SHOCHI_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            HOKEN_ELSE_IF((RIGAKUMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > RIGAKUMAX));

            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                     && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_RI_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            HOKEN_ELSE_IF((SEISHINMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > SEISHINMAX));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                      && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_SEISHIN_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            HOKEN_ELSE_IF((SHUJYUTUMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > SHUJYUTUMAX));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                      && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            // The surgery branch uses MAKE_TOTAL, not MAKE_TOTAL_INT.
            MAKE_TOTAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_OPE_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            HOKEN_ELSE_IF((YUKETUMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > YUKETUMAX));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                      && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_YU_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_ELSE();
            // When the transfusion amount is at or below 1.5, a code-140 record with SHOCHI_NCODE
            // 1000 is calculated on its own.
            ct = SBL_SEARCH_1_BY_LC(rec, 140, 6);
            HOKEN_IF((HOKEN_EXIST(ct)) && (hoken[ct].SHOCHI_NCODE() == 1000));
            SBL_SANTEI(ct, rec, 140);
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_ELSE_IF((GIBUSUMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > GIBUSUMAX));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                      && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_GIB_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            HOKEN_ELSE_IF((MASUIMIN <= hoken[rec].OYA_ID3())
                            && !(hoken[rec].OYA_ID3() > MASUIMAX));
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                      && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            HOKEN_IF(CR > 1.5M);
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_MASUI_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_END_IF();

            HOKEN_ELSE_IF(hoken[rec].OYA_ID3() == HOUSHARYO);
            HOKEN_IF((GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                      && CV);
            SET_NUM(ref CR, CU);
            HOKEN_END_IF();
            // The HOUSHARYO total has no 1.5 threshold.
            MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_HOUSHA_YAKU, BH, R5SHA6NYU(CR));
            HOKEN_ELSE();
            // Any other category is calculated from the record's master points through R4SHA5NYU.
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(hoken[rec].MASTER_TEN_D()));
            HOKEN_END_IF();
        }

        /// <summary>
        /// Returns 0 when HO_FLAG is not set or no flagged drug is found under the same parent;
        /// otherwise it returns id_13 of the record found.
        /// </summary>
        int COUNT_MAYAKU_SHOHOU_KAISUU()
        {
            if (!HO_FLAG())
                return 0;

            int ct = LOCATE_KUSURI(R_1SHOHOU, new uint[] { hoken[rec].GET_OYA_ID3(), 0 }, MA_YAKU | KAKUSEIZAI | DOKUYAKU | KOU_SEISHIN, new uint[] { 5851, 0 });
            if (HOKEN_NOT_EXIST(ct))
                return 0;

            return (int)hoken[ct].id_13;
        }

        /// <summary>
        /// Sums, over every location sharing the parent's SHOCHI_ID3 and SHOCHI_NCODE, the amounts
        /// above 1.5 into dsum. It also sums their existing total points into dsum_toyaku with no
        /// threshold. The caller uses only the out values.
        /// </summary>
        decimal SBL_COUNT_SUM_LC_SAMEPARENT(int rec, out bool bLastShohou, out decimal dsumAdjusted)
        {
            Array point_lc = new int[5];
            int OYArec = hoken[rec].OYA_REC();
            decimal dsum = 0, dsumtmp = 0, dsumLoc = 0;
            decimal dsum_toyaku = 0;
            bLastShohou = false;
            dsumAdjusted = 0;

            int cnt = SBL_SEARCH_BY_CODE(OYArec, hoken[OYArec].SHOCHI_ID3(), hoken[OYArec].SHOCHI_NCODE(), -1,
                           5, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref point_lc);
            for (int i = 0; i < cnt; i++)
            {
                int loc = (int)point_lc.GetValue(i);
                int count;

                SBL_COUNT_SUM_LC_DECIMAL2(loc, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 2, 6, 0, 0, 0, 0, 0, out count, out dsumLoc, out dsumtmp);
                dsum_toyaku += SBL_COUNT_SUM_LC_TOTALREC(loc);

                decimal ten = dsumLoc;

                // For the flag, the last qualifying location at or after the parent decides: the
                // parent itself sets it, and a later location clears it.
                if (ten > 1.5M) // 1.5以下なら何もしない
                {
                    dsum += ten;
                    if (OYArec == loc)
                    {
                        bLastShohou = true;
                        dsumAdjusted = ten;
                    }
                    if (OYArec < loc)
                    {
                        bLastShohou = false;
                    }
                }
            }
            // 丸めの調整
            if ((bLastShohou == true) &&
                (R5SHA6NYU(dsum_toyaku) + R5SHA6NYU(dsumAdjusted) != R5SHA6NYU(dsum)))
            {
                dsumAdjusted = R5SHA6NYU(dsum) - R5SHA6NYU(dsum_toyaku);
            }

            return dsum;
        }

        /// <summary>
        /// Adds id_sum, through CovDecimal, of level-6 records under loc whose SHOCHI_ID3 is
        /// CM_KASAN and whose SHOCHI_NCODE is 30000 or more; it returns 0 when none match.
        /// </summary>
        decimal SBL_COUNT_SUM_LC_TOTALREC(int loc)
        {
            Array point_lc = new int[5];
            int cnt = SBL_SEARCH_BY_LC_ARRAY(loc, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                                    6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref point_lc);
            decimal dsum = 0;
            for (int i = 0; i < cnt; i++)
            {
                int rec = (int)point_lc.GetValue(i);
                if ((hoken[rec].SHOCHI_ID3() == CM_KASAN) && (hoken[rec].SHOCHI_NCODE() >= 30000))
                {
                    dsum += CovDecimal(hoken[rec].id_sum);
                }
            }
            return dsum;
        }
    }
}
