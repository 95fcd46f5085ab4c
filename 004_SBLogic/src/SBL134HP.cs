/*
 * Computes drug-related total records for the current hoken record (rec) under the logic codes
 * listed in MyLogic, as an override of SBLBaseHP. CalcHP_Core first handles one case that returns
 * early, then works out the record's drug amounts (dsumSub, dadd), zeroes or reduces them under
 * date and record conditions, and picks a branch from the range holding the parent's OYA_ID3. Each
 * branch ends in MAKE_TOTAL, MAKE_TOTAL_ORIGINAL, MAKE_TOTAL_LOGIC or SBL_SANTEI. The branches are
 * chains of HOKEN_IF/HOKEN_ELSE_IF/HOKEN_END_IF calls, not C# blocks, so plain statements between
 * them run on every path, and guarded work goes through SET_NUM-style helpers or `if (HO_FLAG())`.
 * State is shared through the inherited hoken array, the rec index (which `rec = REC()` can move
 * part way through), and the global settings in HokenDefined.GS.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    /// <summary>
    ///
    /// SBL134HP.cs
    ///
    /// 2002.Aug.01
    ///
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("da1878ed-50c8-4dfb-b61c-3387478d0ec2")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL134HP: SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {

        /// <summary>
        /// Logic codes this class answers for; GetLogicsHP turns them into numbers with
        /// ParseMyLogic. The numeric lists used in CalcHP_Core repeat the same seven codes, each
        /// ending in a 0 terminator.
        /// </summary>
        private String[] MyLogic = { "0-134", "0-135", "0-137", "0-139", "0-140", "0-144", "0-145" };
        /// <summary>
        /// Empty, so ReadPast hands back a zero-length array.
        /// </summary>
        private String[] MyReadPast = { };
        /// <summary>
        /// Phase reported by SBPhase; it is fixed at the shared default and never changes.
        /// </summary>
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL134HP()
        {
        }

        /// <summary>
        /// Parses MyLogic again on every call; nothing is cached.
        /// </summary>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// Passes the settings array unchanged to the base Init; this class adds no setup of its
        /// own.
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// Defers to the base start date; this logic sets no date range of its own.
        /// </summary>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// Passes the four handles unchanged to the base implementation.
        /// </summary>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Many of these locals start at 0 and are changed only through SET_NUM inside HOKEN_IF
        /// chains, so a branch that is not taken leaves them at these starting values.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int ctOther = 0;
            int i = 0;
            int gwGlgFD = 0;
            int n = 0;
            int days = 0;
            int x = 0;
            int y = 0;
            int addTotal = 0;
            double dsum = 0;
            int ct = 0;
            int origFlag = 0;
            int dt = 0;
            int kaisuu = 0;
            float ft = 0;
            float fchu = 0;
            int sumTen = 0;
            int iMaxTen = 0;
            decimal dsumSub = 0;
            decimal dsumDBLCalc = 0;
            bool bLastShohou = false;
            decimal dsumCalc = 0;
            // Reduction factor for the gengaku path; the blocks that follow can lower it to 0.8 or
            // 0.6.
            double fadd = 0.9;
            bool isOp = false;
            bool st = false;
            double dsumDouble;

            // A plain C# if, so it is tested on every call. When it holds, the total is built from
            // the double-precision sum and the method returns, skipping DELETE_SAMPLE_TEN and
            // every branch below.
            if (HokenDefined.NAIHUKUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.GAIYOUMAX &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6382, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                dsumDouble = 0;
                COUNT_SUM_LC_YAKUZAI_DOUBLE(HokenDefined.R_1RAIIN, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, null, 18, ref n, ref dsumDouble, 0, null, null, null, ref kaisuu, 0, null, null);
                // Per-visit amount times the record's dosing days, passed through R4SHA5NYU to
                // give the total's point value y.
                SET_NUM(ref y, R4SHA5NYU(dsumDouble * TOUYAKU_DAYS(rec)));
                ct = MAKE_TOTAL(HokenDefined.R_1RAIIN, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_TOYAKU_YAKU, 1, y);
                // Marks the total just made, using the record index MAKE_TOTAL returned.
                hoken[ct].status.ten_ga_kingaku = 1;

               return;
            }

            // Clears existing sample points for these logics within one prescription before any
            // new total is made.
            DELETE_SAMPLE_TEN(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 });

            // Sets the monthly cap iMaxTen. A nonzero cap later limits y in the internal-medicine
            // and injection branches, and it needs NYUIN_GETU to be at least 12.
            HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1332, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1333, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0))) &&
                hoken[rec].NYUIN_GETU() >= 12 && HokenDefined.TEN_NYUIN_MAX_KUTEN() != 0);
            SET_NUM(ref iMaxTen, HokenDefined.TEN_NYUIN_MAX_KUTEN());
            HOKEN_ELSE_IF(((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) ||
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) &&
                (((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec)) &&
                !(hoken[rec].NYUIN_GETU() < 12));

                // Fixed cap used when the second condition set holds instead.
                SET_NUM(ref iMaxTen, 102);

            HOKEN_END_IF();

            decimal dwYakuryou;
            decimal dadd;
            // Fills gwGlgFD, the raw amount dwYakuryou and the derived dadd for rec. dsumSub
            // starts as a copy of the raw amount, and the later steps adjust it.
            SBL_COUNT_SUM_LC_DECIMAL2(rec, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 2, 6, 0, 0, 0, 0, 0, out gwGlgFD, out dwYakuryou, out dadd);
            dsumSub = dwYakuryou;

            // The same-parent sum runs only when the setting is on. bLastShohou and dsumCalc are
            // read later by the branches that total dsumSub.
            if (HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
                SBL_COUNT_SUM_LC_SAMEPARENT(rec, out bLastShohou, out dsumCalc);

            // When the check returns TRUE, all amounts are zeroed. Every `dsumSub > 1.5m` test
            // below then fails, and dadd-based points come out as 0.
            HOKEN_IF(cm_CheckHisanteiKotsuenKensa(rec) == HokenDefined.TRUE);
            SET_NUM(ref dsumSub, 0);
            SET_NUM(ref dadd, 0);
            SET_NUM(ref dsum, 0);
            SET_NUM(ref gwGlgFD, 0);
            HOKEN_END_IF();

            // Nested date and visit-type check. Unlike the block above, dadd keeps its value here;
            // only dsumSub, dsum and gwGlgFD are cleared.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(IS_GAIRAI(rec) && UGAI_ONLY(rec));
            SET_NUM(ref dsumSub, 0);
            SET_NUM(ref dsum, 0);
            SET_NUM(ref gwGlgFD, 0);
            HOKEN_END_IF();
            HOKEN_END_IF();

            decimal dKotsuenSub = new decimal(0);

            // When IsShippu70Over_CalcOverTen reports an excess amount, that amount comes off
            // dsumSub, and dadd is recomputed from the raw amount minus the same excess.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && IsShippu70Over_CalcOverTen(rec, out dKotsuenSub));
                SET_NUM(ref dsumSub, dsumSub - dKotsuenSub);
                SET_NUM(ref dadd, TOUCH_TOUYAKU_RYOU_DECIMAL((dwYakuryou - dKotsuenSub)));
            HOKEN_END_IF();

            // Chooses the branch from the parent's OYA_ID3. This first case matches but does
            // nothing, so it produces no total.
            HOKEN_IF(hoken[rec].GET_OYA_ID3() == HokenDefined.SHOHOUSENMIN);
            HOKEN_ELSE_IF(hoken[rec].OYA_ID3() == HokenDefined.TOKUTEIYAKU || hoken[rec].OYA_ID3() == HokenDefined.TOKUYAKU_KYU);
                // These two parent kinds are handled by SBL_SANTEI alone, followed by a fixed
                // SET_NUM_HOKEN on rec.
                SBL_SANTEI(rec, rec, logic, 0, 1);
                SET_NUM_HOKEN(rec, 30, 0);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 983, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SBL_SANTEI(rec, rec, logic, 0, 1);
            HOKEN_ELSE_IF(hoken[rec].OYA_ID3() == HokenDefined.SONOTAZAITAKU || hoken[rec].OYA_ID3() == 28);
                // When this record is the last qualifying one under its parent, dsumSub is
                // replaced by the adjusted share from SBL_COUNT_SUM_LC_SAMEPARENT. That makes the
                // rounded shares add up to the rounded parent total.
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                // Amounts of 1.5 or less make no total. The same threshold is used in every
                // amount-based branch except radiotherapy.
                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_ZAITAKU_YAKU, gwGlgFD,
                        R5SHA6NYU(dsumSub));
                HOKEN_END_IF();
            // Internal-medicine-range parents; this is the longest branch, covering the narcotic
            // add-on, the gengaku reduction and the monthly cap.
            HOKEN_ELSE_IF((HokenDefined.NAIHUKUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.GAIYOUMAX));
                // ct must hold the 1510 search hit because isMayaku tests HOKEN_EXIST(ct). Invalid
                // records are searched with R_MUKOU_MUSHI_REC.
                HOKEN_IF(((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), rec));
                    SET_NUM(ref ct, SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                HOKEN_ELSE();
                    SET_NUM(ref ct, SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
                HOKEN_END_IF();

                // Plain C#, evaluated on every call. Because && binds tighter than ||, this reads:
                // 4620 absent, and either all of 2908/4622–4624 absent or 5947/14820 present, and
                // none of the listed codes in the visit, and ct found, and a drug with one of the
                // four flags found in the prescription.
                bool isMayaku = HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4620, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                    (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2908, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4622, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4623, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4624, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                    (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5947, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14820, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))) &&
                    HOKEN_NOT_EXIST(LOCATE_LC_ID3NCODE_ARREY(HokenDefined.R_1RAIIN,
                        new uint[] { 1812, 1813, 1814, 1892, 1924, 1927, 4064, 4081, 4089, 4097, 4712, 4716, 4722, 4724, 4729, 0 },
                        null, null)) &&
                    HOKEN_EXIST(ct) &&
                    HOKEN_EXIST(LOCATE_KUSURI(HokenDefined.R_1SHOHOU, new uint[] { (uint)hoken[rec].GET_OYA_ID3(), 0 },
                        HokenDefined.MA_YAKU | HokenDefined.KAKUSEIZAI | HokenDefined.DOKUYAKU | HokenDefined.KOU_SEISHIN, new uint[] { 5851, 0 }));

                HOKEN_IF(isMayaku);
                    string tmpStr = HokenDefined.halgo8_tmpstr0;
                    // Outpatient and inpatient paths differ only in scope: outpatient uses
                    // visit-scoped checks with the same doctor and department, while the other
                    // path uses a one-day scope and SETDENCD_LOC.
                    HOKEN_IF(hoken[rec].IS_GAIRAI());
                        // ct is the search at level 6 and ctOther at level 4. With a level-6 hit,
                        // the add-on is multiplied by the prescription count; otherwise a single
                        // add-on is used, and only when ctOther is absent.
                        ct = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 42, 42);
                        ctOther = SBL_SEARCH_1_BY_LC(rec, 5907, 4, 0, 0, 0, 0, 0, 0, 0, 42, 42);
                        HOKEN_IF(HOKEN_EXIST(ct));
                            SET_NUM(ref gwGlgFD, COUNT_MAYAKU_SHOHOU_KAISUU());
                            // Points are the unit points times gwGlgFD; for example, 2 unit points
                            // and 3 prescriptions pass 6. ct is passed by reference and replaced
                            // by the record the call returns.
                            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, 0, 1) * gwGlgFD, ref ct, tmpStr);
                            HOKEN_IF(HOKEN_EXIST(ct));
                                SET_NUM_HOKEN(ct, SailBoatLib.hokenLab.KAISUU, gwGlgFD);
                            HOKEN_END_IF();
                            // ct here is the record returned for CM_MA_CHO, and this call
                            // overwrites it with the record for CM_MA_SHO.
                            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_MA_SHO, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_MA_SHO, 0, 1) * gwGlgFD, ref ct, tmpStr);
                            HOKEN_IF(HOKEN_EXIST(ct));
                                SET_NUM_HOKEN(ct, SailBoatLib.hokenLab.KAISUU, gwGlgFD);
                            HOKEN_END_IF();
                        HOKEN_ELSE_IF(HOKEN_NOT_EXIST(ctOther));
                            KASAN_CK_STR(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, tmpStr, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, 0, 1));
                            // rec is reloaded after each add-on, and every later lookup in the
                            // method uses the reloaded value.
                            if (HO_FLAG())
                                rec = REC();
                            KASAN_CK(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, HokenDefined.CM_MA_SHO, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_MA_SHO, 0, 1));
                            if (HO_FLAG())
                                rec = REC();
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        ct = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 42, 42);
                        ctOther = SBL_SEARCH_1_BY_LC(rec, 5907, 4, 0, 0, 0, 0, 0, 0, 0, 42, 42);
                        HOKEN_IF(HOKEN_EXIST(ct));
                            SET_NUM(ref gwGlgFD, COUNT_MAYAKU_SHOHOU_KAISUU());
                            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, 0, 1) * gwGlgFD, ref ct, tmpStr);
                            if (HO_FLAG())
                                rec = REC();
                            HOKEN_IF(HOKEN_EXIST(ct));
                                SET_NUM_HOKEN(ct, SailBoatLib.hokenLab.KAISUU, gwGlgFD);
                                SETDENCD_LOC(ct, 1);
                            HOKEN_END_IF();
                        HOKEN_ELSE_IF(HOKEN_NOT_EXIST(ctOther));
                            KASAN_CK_STR_AND_SETLOC(HokenDefined.R_1DAY, 1, HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, tmpStr, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_MA_CHO, 0, 1), ref ct);
                            if (HO_FLAG())
                                rec = REC();
                            // ct >= 0 is checked before hoken[ct] is indexed, so a negative index
                            // never reaches the array.
                            HOKEN_IF(HOKEN_EXIST(ct) && ct >= 0 && hoken[ct].IS_NYUIN());
                                SETDENCD_LOC(ct, 1);
                            HOKEN_END_IF();
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();

                // Fills n, fchu and kaisuu for the prescription-count test below; 20.5 and the
                // code lists are passed as given.
                COUNT_SUM_LC_YAKUZAI(HokenDefined.R_1RAIIN, new uint[] { 134, 0 }, new uint[] { 5806, 990, 0 }, 32, out n, out fchu,
                    HokenDefined.SANZAI_KONGOU, new uint[] { 2, 4, 5, 0 }, new uint[] { 5809, 0 }, new uint[] { 5836, 5837, 0 }, out kaisuu, 20.5,
                    new uint[] { (uint)HokenDefined.NAIYAKU, 0 }, (uint[])null);

                // The count threshold x is 10 before the first date, and 8 from it, when the count
                // switches to kaisuu. When the date also falls in the second range, that later
                // block wins and x is 7.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
                    SET_NUM(ref n, kaisuu);
                    SET_NUM(ref x, 8);
                HOKEN_ELSE();
                    SET_NUM(ref x, 10);
                HOKEN_END_IF();
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
                    SET_NUM(ref x, 7);
                HOKEN_END_IF();

                decimal dKoseiSBL10 = new decimal(0.0);
                bool IsKoseiKoumoku26sibu10 = false;

                // st and isOp each switch on the reduction with a smaller factor. When both apply,
                // the later block leaves fadd at 0.6.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2610_START_DATE, HokenDefined.KEISAN_END_DATE));
                    HOKEN_IF(KouseishinyakuTazaiTouyo(rec, SailBoatLib.SearchPeriod.Out, 1510, HokenDefined.KouseishinOption.None, out IsKoseiKoumoku26sibu10, out dKoseiSBL10) && hoken[rec].IS_GAIRAI());
                        SET_NUM(ref st, true);
                        SET_NUM(ref fadd, 0.8);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6349, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && TOUYAKU_DAYS(rec) >= 30 && hoken[rec].IS_GAIRAI());
                        SET_NUM(ref isOp, true);
                        SET_NUM(ref fadd, 0.6);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                // Unreduced points, truncated only after multiplying; for example, dadd 3.7 over
                // 14 days gives 51.8, which becomes 51. This is the original value that
                // MAKE_TOTAL_ORIGINAL records.
                SET_NUM(ref addTotal, (Int32)(dadd * hoken[rec].TOUYAKU_DAYS()));

                // When both searches return the same record, it counts as not found; the fallback
                // search by NCODE_CHIIKIHOUKATU_SHINRYOU_KASAN then decides ct.
                ct = SBL_SEARCH_1_BY_LC(rec, 14889, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                ctOther = SBL_SEARCH_1_BY_LC(rec, 14790, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(ct) && ct == ctOther);
                    SET_NUM(ref ct, HokenDefined.NOT_EXIST);
                HOKEN_END_IF();

                HOKEN_IF(HOKEN_NOT_EXIST(ct));
                    SET_NUM(ref ct, SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SAISHINMIN, HokenDefined.NCODE_CHIIKIHOUKATU_SHINRYOU_KASAN, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                HOKEN_END_IF();

                bool isGengaku = false;
                bool isKaisuuOver = false;
                // A plain C# if on the date. In range, the count condition also needs ct to be
                // absent, and st or isOp alone is enough, since the || operands stand outside the
                // && group.
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
                {
                    HOKEN_IF(n >= x &&
                        hoken[rec].IS_GAIRAI() &&
                        hoken[hoken[rec].OYA_REC()].OYA_ID3() == HokenDefined.NAIYAKU &&
                        HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5837, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                        HOKEN_NOT_EXIST(ct) ||
                        st ||
                        isOp);
                        SET_NUM(ref isGengaku, true);
                    HOKEN_END_IF();
                }
                else
                {
                    HOKEN_IF(n >= x &&
                        hoken[rec].IS_GAIRAI() &&
                        hoken[hoken[rec].OYA_REC()].OYA_ID3() == HokenDefined.NAIYAKU &&
                        HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5837, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                        SET_NUM(ref isGengaku, true);
                    HOKEN_END_IF();
                }

                // The reduction path. Each route through it sets origFlag, so the unreduced
                // addTotal can be recorded next to y.
                HOKEN_IF(isGengaku);
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
                        HOKEN_IF(st);
                        if (HO_FLAG())
                        {
                            // New points and the points for the component behind dKoseiSBL10 are
                            // each converted and then multiplied by the dosing days.
                            int tenNew = (Int32)(TOUCH_TOUYAKU_RYOU(dsumSub) * hoken[rec].TOUYAKU_DAYS());
                            int tenBefore = (Int32)(TOUCH_TOUYAKU_RYOU(dKoseiSBL10) * hoken[rec].TOUYAKU_DAYS());
                            int otherTen = 0;
                            // Recounts with extra excluded codes. This overwrites n, fchu and
                            // kaisuu from the first count, and isKaisuuOver then compares the new
                            // kaisuu with x.
                            COUNT_SUM_LC_YAKUZAI(HokenDefined.R_1RAIIN, new uint[] { 134, 0 }, new uint[] { 5806, 990, 16712, 16713, 16714, 16715, 0 }, 32, out n, out fchu,
                                HokenDefined.SANZAI_KONGOU, new uint[] { 2, 4, 5, 0 }, new uint[] { 5809, 0 }, new uint[] { 5836, 5837, 0 }, out kaisuu, 20.5,
                                new uint[] { (uint)HokenDefined.NAIYAKU, 0 }, (uint[])null);

                            if (kaisuu >= x)
                                isKaisuuOver = true;

                            // otherTen is normally the difference of the two converted totals.
                            // Under the setting and an over-count, it is converted from the
                            // difference of amounts, and addTotal becomes that value plus
                            // tenBefore.
                            if (HokenDefined.GS.SBL_KOUSEISHIN_CALCTOKYO == 0 || !isKaisuuOver)
                            {
                                otherTen = tenNew - tenBefore;
                            }
                            else
                            {
                                otherTen = (Int32)(TOUCH_TOUYAKU_RYOU(dsumSub - dKoseiSBL10) * hoken[rec].TOUYAKU_DAYS());
                                SET_NUM(ref addTotal, otherTen + tenBefore);
                            }
                            int otherTenOrg = otherTen;
                            // The remainder is cut to 0.9 through r45 only when the grandparent
                            // record is NAIYAKU. otherTenOrg keeps the uncut value, which the
                            // totals and debug info below compare against.
                            if (isKaisuuOver && hoken[hoken[rec].OYA_REC()].OYA_ID3() == HokenDefined.NAIYAKU)
                                otherTen = r45(otherTen * 0.9);
                            // For example, tenBefore 100 with fadd 0.8 passes 80.0 to r45.
                            int koseiTen = r45(tenBefore * fadd);

                            y = otherTen + koseiTen;

                            //経過情報を出力する。
                            if (isKaisuuOver && !HokenDefined.Hoken7Mode)
                            {
                                // Each reduction that changed a value gets its own progress total
                                // holding both values. y and gwGlgFD are then zeroed, so the y !=
                                // 0 tests below make no combined total.
                                if (tenBefore != koseiTen)
                                {
                                    MAKE_TOTAL_ORIGINAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KOUSEISHIN_TAZAI_INFO, gwGlgFD,
                                        koseiTen, tenBefore);
                                    y = 0;
                                    gwGlgFD = 0;
                                }

                                if (otherTen != otherTenOrg)
                                {
                                    MAKE_TOTAL_ORIGINAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_7_TAZAI_INFO, gwGlgFD,
                                        otherTen, otherTenOrg);
                                    y = 0;
                                    gwGlgFD = 0;

                                    // Under this setting, the 0.9 correction is applied to the
                                    // TOTAL_7_TAZAI_INFO totals, over a month or one visit
                                    // depending on SBL_YAKUZAI_TOTAL_MONTH.
                                    HOKEN_IF(SBLBase.HokenDefined.GS.SBL_KOUSEISHIN_CALCTOKYO == 1);
                                        GENGAKU_TOTALREC_HOSEI(HokenDefined.GS.SBL_YAKUZAI_TOTAL_MONTH == 1 ? HokenDefined.R_CAL_1M : HokenDefined.R_1RAIIN, new uint[] { (uint)HokenDefined.CM_KASAN, 0 }, new uint[] { (uint)HokenDefined.TOTAL_7_TAZAI_INFO, 0 }, 0.9);
                                    HOKEN_END_IF();
                                }
                            }
                            else if (isKaisuuOver && HokenDefined.Hoken7Mode && SBLBase.HokenDefined.GS.SBL_KOUSEISHIN_CALCTOKYO == 1 && otherTen != otherTenOrg)
                            {
                                System.Array arrRecFind = new Int32[10];

                                // Reads back the earlier TOTAL_7_TAZAI_INFO totals, each holding
                                // the uncut value in genka and the cut value in id_14.
                                int nFound = SBL_SEARCH_BY_CODE(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_7_TAZAI_INFO, -1, 5, 0, 0, 0, 208, 0, 0, 0, 0, 0, ref arrRecFind);
                                Int32 absSum = 0;
                                Int32 tenSum = 0;

                                for (Int32 jj = 0; jj < nFound; jj++)
                                {
                                    ct = (int)arrRecFind.GetValue(jj);

                                    absSum += (int)hoken[ct].genka;
                                    tenSum += (int)hoken[ct].id_14;
                                }

                                absSum += otherTenOrg;
                                tenSum += otherTen;

                                // Any gap between rounding the whole and the sum of the parts goes
                                // onto this record. For example, if r45 gives 90 and tenSum is 89,
                                // otherTen gains 1 and y is rebuilt.
                                int tenAfterZero = r45(absSum * 0.9);
                                if (tenAfterZero != tenSum)
                                {
                                    otherTen += tenAfterZero - tenSum;
                                    y = otherTen + koseiTen;
                                }

                                // Creates this record's own TOTAL_7_TAZAI_INFO total and stores
                                // both values in it, so the next call's search includes them.
                                int totalRec = MAKE_TOTAL_ORIGINAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_7_TAZAI_INFO, gwGlgFD, 0, 0);
                                hoken[totalRec].genka = otherTenOrg;
                                hoken[totalRec].id_14 = otherTen;
                            }

                            /* アドバンス用見える化処理 */
                            HokenDefined.KouseishinDbgInfo kinfo = GetKouseishinDbgInfo(rec, 1510);
                            // Debug details are filled only when the disk-output switch is 1, a
                            // debug info object exists, and tenBefore is nonzero. otherTenBefore
                            // stays 0 unless the 0.9 cut changed otherTen.
                            if (((SailBoatLib.IGBINF01)SBLBase.HokenDefined.GB01).GB_HOKENDISKOUT_SWITCH == 1 && kinfo != null && tenBefore != 0)
                            {
                                HokenDefined.KouseishinTenItem item = kinfo.GetItem(rec);
                                item.kouseishinTenBefore = tenBefore;
                                item.kouseishinTen = koseiTen;
                                item.otherTen = otherTen;
                                item.otherTenBefore = 0;
                                if (otherTen != otherTenOrg)
                                    item.otherTenBefore = otherTenOrg;
                                item.genzanTen = tenBefore - koseiTen;
                                item.nisuu = hoken[rec].TOUYAKU_DAYS();
                            }
                        }
                        HOKEN_ELSE();
                            // The cast applies to dadd alone, so it is truncated before the
                            // multiply; for example, 3.7 over 14 days at 0.9 gives 3 × 14 × 0.9 =
                            // 37.8 before r45.
                            SET_NUM(ref y, r45((Int32)dadd * hoken[rec].TOUYAKU_DAYS() * fadd));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        SET_NUM(ref y, r45((Int32)dadd * hoken[rec].TOUYAKU_DAYS() * fadd));
                    HOKEN_END_IF();
                    SET_NUM(ref origFlag, HokenDefined.TRUE);
                HOKEN_ELSE();
                    // No reduction, so y is the same truncated product as addTotal.
                    SET_NUM(ref y, (Int32)(dadd * hoken[rec].TOUYAKU_DAYS()));
                HOKEN_END_IF();

                HOKEN_IF(iMaxTen != 0);
                    // Monthly cap: iMaxTen per treatment day, with at most 30 days. For example,
                    // with a cap of 102 and 20 days the limit is 2040; a month sum of 2000 with y
                    // 100 gives y 40, and a month sum of 2040 or more gives 0.
                    SET_NUM(ref days, Math.Min(COUNT_SHINRYOU_DAYS(), 30));
                    COUNT_SUM_CODE(HokenDefined.R_CAL_1M,
                        new uint[] { (uint)HokenDefined.CM_KASAN, (uint)HokenDefined.CM_KASAN, (uint)HokenDefined.CM_KASAN, 0 },
                        new uint[] { (uint)HokenDefined.TOTAL_TOYAKU_YAKU, (uint)HokenDefined.TOTAL_CHUSHA_YAKU, (uint)HokenDefined.TOTAL_CHUSHA_YAKU2, 0 }, out dt, out sumTen);

                    HOKEN_IF(sumTen >= (iMaxTen * days));
                        SET_NUM(ref y, 0);
                    HOKEN_ELSE_IF(sumTen + y >= (iMaxTen * days));
                        SET_NUM(ref y, (iMaxTen * days) - sumTen);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                // When no points remain, the count is cleared so it is not carried onto a total.
                HOKEN_IF(y == 0);
                    SET_NUM(ref gwGlgFD, 0);
                HOKEN_END_IF();

                // A reduced y is recorded along with the unreduced addTotal. An over-count outside
                // Hoken7Mode skips this, because its progress totals were already made above.
                HOKEN_IF(origFlag != 0 && y != 0 && (!isKaisuuOver || HokenDefined.Hoken7Mode));
                    MAKE_TOTAL_ORIGINAL(HokenDefined.R_1SHOHOU,
                        new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        HokenDefined.CM_KASAN, HokenDefined.TOTAL_TOYAKU_YAKU, gwGlgFD, y, addTotal);

                    // The st case under the newer date applies no further correction; otherwise
                    // the totals are corrected by fadd, over a month or one visit depending on
                    // SBL_YAKUZAI_TOTAL_MONTH.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) &&
                        st);

                    HOKEN_ELSE();
                        int iPriority = HokenDefined.GS.SBL_YAKUZAI_TOTAL_MONTH == 1 ? HokenDefined.R_CAL_1M : HokenDefined.R_1RAIIN;

                        GENGAKU_TOTALREC_HOSEI(iPriority, new uint[] { (uint)HokenDefined.CM_KASAN, 0 }, new uint[] { (uint)HokenDefined.TOTAL_TOYAKU_YAKU, 0 }, fadd);
                    HOKEN_END_IF();

                HOKEN_ELSE();
                    HOKEN_IF(y != 0);
                        MAKE_TOTAL(HokenDefined.R_1SHOHOU,
                        new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        HokenDefined.CM_KASAN, HokenDefined.TOTAL_TOYAKU_YAKU, gwGlgFD, y);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_ELSE_IF(HokenDefined.KENSAMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.KENSAMAX); // 検査
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA3_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();
            HOKEN_ELSE_IF(HokenDefined.GAZOUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.GAZOUMAX); // 画像
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_GA_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();

            // Plain C#, so it is evaluated on every call whichever branch is active. The
            // assignment to ft happens only when the earlier conditions hold, because &&
            // short-circuits.
            bool isChushaOver = (hoken[rec].OYA_ID3() == HokenDefined.TENTEKI || hoken[rec].OYA_ID3() == HokenDefined.ZYOUMYAKU) &&
                (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                (ft = SUM_CHUSHA_YAKU_CC_ROUJIN(new uint[] { 1132, 1133, 0 }, out fchu)) > 500;

            HOKEN_ELSE_IF(isChushaOver);
                // The amount is scaled down to the 500 limit in proportion; for example, ft 1000
                // and fchu 300 pass 150 to TOUCH_TOUYAKU_RYOU.
                SET_NUM(ref y, TOUCH_TOUYAKU_RYOU(fchu * 500.0 / ft));
                HOKEN_IF(y == 0);
                    SET_NUM(ref gwGlgFD, 0);
                HOKEN_END_IF();

                HOKEN_IF(y != 0);
                    MAKE_TOTAL_LOGIC(HokenDefined.R_1DAY, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, new uint[] { 1132, 1133, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_CHUSHA_YAKU2, gwGlgFD, y);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(HokenDefined.CHUSHAMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.CHUSHAMAX);
                // Injection-range parents start from the truncated dadd. i collects the scope
                // flags that decide whether same-parent sums are used.
                SET_NUM(ref y, (Int32)dadd);
                SET_NUM(ref i, 0);

                // Any of these three codes sets i to the inpatient or outpatient scope, widened by
                // the insurance-difference result.
                HOKEN_IF(
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1133, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1135, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1138, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                    HOKEN_IF(hoken[rec].IS_NYUIN());
                        SET_NUM(ref i, HokenDefined.R_NYUIN_REC);
                    HOKEN_ELSE();
                        SET_NUM(ref i, HokenDefined.R_GAIRAI_REC);
                    HOKEN_END_IF();

                    HOKEN_IF(CheckHokenChigai(rec) == 1);
                        SET_NUM(ref i, i | HokenDefined.R_SAME_HOKEN2);
                    HOKEN_ELSE_IF(CheckHokenChigai(rec) == 2);
                        SET_NUM(ref i, i | HokenDefined.R_SAME_HOKEN3);
                    HOKEN_END_IF();

                // Otherwise inpatients with 1131/1132 use the inpatient scope, unless the
                // no-grouping setting is on.
                HOKEN_ELSE_IF(hoken[rec].IS_NYUIN() &&
                    (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1131, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1132, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));
                    HOKEN_IF(HokenDefined.GS.SBL_CHUSYA_YAKUZAI_NOMATOME == 0);
                        SET_NUM(ref i, HokenDefined.R_NYUIN_REC);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                // Before this date range the scope is cleared, so the plain dadd value stays in y.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H10_START_DATE));
                    SET_NUM(ref i, 0);
                HOKEN_END_IF();

                // i is only tested here and is not passed on. When the sum is skipped, dsumDBLCalc
                // stays 0 and y becomes TOUCH_TOUYAKU_RYOU(dsumSub) alone.
                HOKEN_IF(i);
                    if (HO_FLAG())
                    {
                        SBL_COUNT_SUM_LC_DECIMAL_SAMEPARENT(rec, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                                                               new int[] { hoken[rec].GET_OYA_ID3(), 0 },
                                                               new int[] { (int)hoken[rec].GET_OYA_NCODE(), 0 },
                                                               2, 4, 0, 0, 0, 208, 0, out dt, out dsumDBLCalc, out dadd);
                    }

                    // Takes the increment this record adds on top of the other same-parent
                    // records, so converting the grouped sum does not count them twice.
                    SET_NUM(ref y, TOUCH_TOUYAKU_RYOU(dsumSub + dsumDBLCalc) - TOUCH_TOUYAKU_RYOU(dsumDBLCalc));

                HOKEN_END_IF();

                // Same monthly cap as the internal-medicine branch, read from the same three total
                // codes.
                HOKEN_IF(iMaxTen != 0);
                    SET_NUM(ref days, Math.Min(COUNT_SHINRYOU_DAYS(), 30));
                    COUNT_SUM_CODE(HokenDefined.R_CAL_1M,
                        new uint[] { (uint)HokenDefined.CM_KASAN, (uint)HokenDefined.CM_KASAN, (uint)HokenDefined.CM_KASAN, 0 },
                        new uint[] { (uint)HokenDefined.TOTAL_TOYAKU_YAKU, (uint)HokenDefined.TOTAL_CHUSHA_YAKU, (uint)HokenDefined.TOTAL_CHUSHA_YAKU2, 0 }, out dt, out sumTen);

                    HOKEN_IF(sumTen >= (iMaxTen * days));
                        SET_NUM(ref y, 0);
                    HOKEN_ELSE_IF(sumTen + y >= (iMaxTen * days));
                        SET_NUM(ref y, (iMaxTen * days) - sumTen);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                HOKEN_IF(y == 0);
                    SET_NUM(ref gwGlgFD, 0);
                HOKEN_END_IF();

                HOKEN_IF(y != 0);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU,
                        new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        HokenDefined.CM_KASAN, HokenDefined.TOTAL_CHUSHA_YAKU, gwGlgFD, y);
                // Without points, the record is flagged as having no total.
                HOKEN_ELSE();
                    if (HO_FLAG())
                        hoken[rec].status.total_no_taishou = 1;
                HOKEN_END_IF();

                // For an invalid record, later injection records under these logics that hold a
                // logic with the HO_HYOUKA result are redirected to the current logic.
                HOKEN_IF((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) != 0);
                if (HO_FLAG())
                {
                    System.Array tmp_arrRecFind = new Int32[10];
                    uint[] tmp_arrLogicFind = { 134, 135, 137, 139, 140, 144, 145, 0 };

                    int tmp_count = SBL_SEARCH_BY_LC_ARRAY(rec,
                        tmp_arrLogicFind,
                        5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmp_arrRecFind);

                    for (Int32 tmp_nChoice = 0; tmp_nChoice < tmp_count; tmp_nChoice++)
                    {
                        ct = (int)tmp_arrRecFind.GetValue(tmp_nChoice);

                        // Only records after rec are touched, and only when their parent is in the
                        // injection range.
                        if (ct > rec &&
                            HokenDefined.CHUSHAMIN <= hoken[ct].OYA_ID3() && hoken[ct].OYA_ID3() <= HokenDefined.CHUSHAMAX)
                        {
                            // The loop stops one short of the array length to skip the 0
                            // terminator.
                            for (Int32 tmp_nLogic = 0; tmp_nLogic < tmp_arrLogicFind.GetLength(0) - 1; tmp_nLogic++)
                            {
                                uint tmp_nLogic_uint = (uint)tmp_arrLogicFind.GetValue(tmp_nLogic);

                                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(ct, tmp_nLogic_uint, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                                    (GETRONRIKEKKA(ct, tmp_nLogic_uint) & HokenDefined.HO_HYOUKA) != 0)
                                    RedirectLogicHP(PHALGO_STRUCT(), ct, (Int32)logic, (Int32)(tmp_nLogic_uint));
                            }
                        }
                    }
                }
                HOKEN_END_IF();

            HOKEN_ELSE_IF(HokenDefined.SHOCHIMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.SHOCHIMAX); // 処置
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_SHOCHI_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();
            HOKEN_ELSE_IF(HokenDefined.RIGAKUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.RIGAKUMAX);
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_RI_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();
            HOKEN_ELSE_IF(HokenDefined.SEISHINMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.SEISHINMAX); // 精神
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_SEISHIN_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();

            HOKEN_ELSE_IF(HokenDefined.SHUJYUTUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.SHUJYUTUMAX); // 手術
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_OPE_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();

            HOKEN_ELSE_IF(HokenDefined.YUKETUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.YUKETUMAX); // 輸血
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_YU_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_ELSE();
                    // Without a large enough amount, a 140 record whose SHOCHI_NCODE is 1000 is
                    // handled by SBL_SANTEI instead.
                    ct = SBL_SEARCH_1_BY_LC(rec, 140, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    HOKEN_IF(HOKEN_EXIST(ct) && hoken[ct].SHOCHI_NCODE() == 1000);
                        SBL_SANTEI(ct, rec, 140, 0, 1);
                    HOKEN_END_IF();
                HOKEN_END_IF();

            HOKEN_ELSE_IF(HokenDefined.GIBUSUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.GIBUSUMAX);
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_GIB_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();
            HOKEN_ELSE_IF(HokenDefined.MASUIMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.MASUIMAX); // 麻酔
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                HOKEN_IF(dsumSub > 1.5m);
                    MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_MASUI_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));
                HOKEN_END_IF();

            HOKEN_ELSE_IF(hoken[rec].OYA_ID3() == HokenDefined.HOUSHARYO); // 放射線療法
                HOKEN_IF(HokenDefined.GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastShohou);
                    SET_NUM(ref dsumSub, dsumCalc);
                HOKEN_END_IF();

                // Unlike the other amount-based branches, this one makes a total without the 1.5
                // threshold.
                MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, HokenDefined.CM_KASAN,
                        HokenDefined.TOTAL_HOUSHA_YAKU, gwGlgFD, R5SHA6NYU(dsumSub));

            HOKEN_ELSE();
                // Any parent kind not matched above is handled directly with the master points
                // passed through R4SHA5NYU.
                SBL_SANTEI(rec, rec, logic, R4SHA5NYU(hoken[rec].MASTER_TEN_D()), 1);
            HOKEN_END_IF();
        }

        /// <summary>
        /// Returns the prescription count stored in id_13 of the first flagged drug record in the
        /// prescription. It returns 0 when the current branch is inactive or no such record exists,
        /// which makes the narcotic add-on above zero.
        /// </summary>
        private int COUNT_MAYAKU_SHOHOU_KAISUU()
        {

            if (!HO_FLAG())
                return 0;

            int loc = HokenDefined.R_1SHOHOU;
            // Uses the class field rec, not a parameter, so it reads whatever rec was reloaded to.
            int i = LOCATE_KUSURI(loc, new uint[] { (uint)hoken[rec].GET_OYA_ID3(), 0 },
                HokenDefined.MA_YAKU | HokenDefined.KAKUSEIZAI | HokenDefined.DOKUYAKU | HokenDefined.KOU_SEISHIN,
                new uint[] { 5851, 0 });

            if (HOKEN_NOT_EXIST(i))
                return 0;

            return (int)hoken[i].id_13;

        }

        /// <summary>
        /// 親レコードと同じ処置の各レコードの金額を合算する
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="bLastShohou"></param>
        /// <param name="dsumAdjusted"></param>
        /// <returns></returns>
        private decimal SBL_COUNT_SUM_LC_SAMEPARENT(int rec, out bool bLastShohou, out decimal dsumAdjusted)
        {
            // Holds the records under the parent j that share its treatment code, including
            // invalid ones, because R_MUKOU_MUSHI_REC is passed.
            System.Array arrRecFind = new Int32[5];

            int j = hoken[rec].OYA_REC();

            decimal dyakuryou = 0;
            decimal dsum = 0;
            decimal dLcTotalAdd = 0;

            //変数を初期化
            bLastShohou = false;
            dsumAdjusted = 0;

            int iCt = SBL_SEARCH_BY_CODE(j, hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), -1, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref arrRecFind);

            for (int i = 0; i < iCt; i++)
            {
                int iFound = (int)arrRecFind.GetValue(i);

                int temp;
                decimal dwYakuryou;
                decimal dadd;
                SBL_COUNT_SUM_LC_DECIMAL2(iFound, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 2, 6, 0, 0, 0, 0, 0, out temp, out dwYakuryou, out dadd);

                // Totals already attached to each hit are added up, even for hits whose amount
                // misses the 1.5 threshold.
                dLcTotalAdd += SBL_COUNT_SUM_LC_TOTALREC(iFound);

                dyakuryou = dwYakuryou;

                // Only amounts above 1.5 count towards dsum and can become the adjusted share.
                if (dyakuryou > 1.5m)
                {
                    dsum += dyakuryou;
                    // bLastShohou ends true only when j itself qualifies and no qualifying record
                    // with a larger index comes after it in the result order.
                    if (j == iFound)
                    {
                        bLastShohou = true;
                        dsumAdjusted = dyakuryou;
                    }
                    if (j < iFound)
                    {
                        //有効なレコードがあるのでFALSEがきても処理を抜けない
                        bLastShohou = false;
                    }
                }
            }

            // When rounding the parts and the whole disagree, the last record takes the
            // difference; for example, rounded values 6 and 5 against 10 turn dsumAdjusted into 4.
            if (bLastShohou && R5SHA6NYU(dLcTotalAdd) + R5SHA6NYU(dsumAdjusted) != R5SHA6NYU(dsum))
            {
                dsumAdjusted = (R5SHA6NYU(dsum) - R5SHA6NYU(dLcTotalAdd));
            }
            return dsum;
        }

        /// <summary>
        /// 指定したlocに付けた合計レコードの金額の総和を取得する
        /// </summary>
        /// <param name="loc"></param>
        /// <returns></returns>
        private decimal SBL_COUNT_SUM_LC_TOTALREC(int loc)
        {
            // Collects this record's total records under the seven logics; only CM_KASAN totals
            // with codes from 30000 up are summed.
            System.Array arrMultipleRecFind = new Int32[5];
             int n = SBL_SEARCH_BY_LC_ARRAY(loc, new uint[]{134, 135, 137, 139, 140, 144, 145, 0},
                6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref arrMultipleRecFind);

            decimal dsum = 0;

            for (int i = 0; i < n; i++)
            {
                int tmpTotalRec = (int)arrMultipleRecFind.GetValue(i);
                if (hoken[tmpTotalRec].SHOCHI_ID3() == HokenDefined.CM_KASAN && hoken[tmpTotalRec].SHOCHI_NCODE() >= 30000)
                {
                    // id_sum is converted with CovDecimal before it is added.
                    dsum += CovDecimal(hoken[tmpTotalRec].id_sum);
                }
            }

            return dsum;
        }

    }

}
