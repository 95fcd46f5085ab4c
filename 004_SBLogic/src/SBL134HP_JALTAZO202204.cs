/*
 * Calculates the drug-related points for one claim record under logic codes 134, 135, 137, 139,
 * 140, 144 and 145, and writes the result as add-ons or total records. CalcHP only forwards to the
 * base class. CalcHP_Core first sums the record's drug amounts and applies date-dependent zeroing,
 * deductions and an inpatient point cap. It then branches on the parent category
 * hoken[rec].OYA_ID3() to choose which total code is made. Two private helpers sum amounts across
 * records that share a parent, and over existing total records, so the last of those records can
 * take up a rounding difference. All of this reads and writes the hoken array and the rec index
 * inherited from the base.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using SailBoatLib;
using static SBLBase.SBLBaseHP_JALTAZO201804;
using static SBLBase.SBLBaseHP_JALTAZO202204;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// Its code set, read-past list and phase are fixed in fields. All calculation lives in
    /// CalcHP_Core and the two sum helpers, which share the base members hoken, rec, logic and the
    /// GS settings.
    /// </summary>
    public class SBL134HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Codes this handler answers for, as strings that GetLogicsHP turns into numbers through
        /// ParseMyLogic. The same seven numbers recur below as zero-terminated uint arrays, so a
        /// change here must be mirrored in every such array.
        /// </summary>
        private string[] MyLogic = { "0-134", "0-135", "0-137", "0-139", "0-140", "0-144", "0-145" };
        /// <summary>
        /// Empty list returned by ReadPast, so no past data is requested.
        /// </summary>
        private string[] MyReadPast = new string[0];

        /// <summary>
        /// Phase reported by SBPhase; nothing in the class assigns it again.
        /// </summary>
        private short MySBPhase = SBPHASE_DEFAULT;

        public SBL134HP_JALTAZO202204() { }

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

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// Only forwards to the base implementation; the per-record work is in CalcHP_Core.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// The HOKEN_IF family are method calls ending in a semicolon, not C# statements, so every
        /// brace block after them always runs. The branch chosen is honoured through SET_NUM and
        /// the other helpers. Plain assignments inside such blocks are wrapped in HO_FLAG() checks,
        /// as seen throughout this method.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int pbuf = 0;
            int i = 0;
            int n = 0;
            int p_jikangai = 0;
            int y = 0;

            int p_yakuzaitakyoku = 0;

            int ipn = 0;
            int ipk = 0;
            int ip = 0;

            /* 入院時の点数上限 */
            int ip2 = 0;

            int p_syohou = 0;
            int cnt = 0;
            int check_sum = 0;

            int i_buf = 0;
            int buf = 0;
            int j = 0;
            decimal d_tmp = 0.0m;

            double sum7 = 0;
            decimal dtmp = 0.0m;

            int nwak = 0;
            float ft = 0f;
            float sumw = 0;
            // Multiplier for the reduced drug amount: 0.9 by default, 0.8 when bKogakuKasanFlg is
            // set and 0.4 when bChoukiKyoukaFlg4 is set. The later check wins if both apply.
            double youseijiryoRitsuP = 0.9;
            int def = 0;

            // Filled by SBL_COUNT_SUM_LC_SAMEPARENT when GS.SBL_YAKUZAI_TOTAL_SAMEPARENT is 1. The
            // category branches then use dAdjustedTotalShohouSum in place of d_tmp when
            // bLastTotalShohou is true.
            bool bLastTotalShohou = false;
            decimal dAdjustedTotalShohouSum = 0.0m;

            // bKogakuFlg and dKogakuTen come out of KouseishinyakuTazaiTouyo. dKogakuTen is the
            // daily amount that the split path converts and multiplies separately. bKogakuKasanFlg
            // records that this path applies to an outpatient record.
            bool bKogakuFlg = false;
            decimal dKogakuTen = 0;
            bool bKogakuKasanFlg = false;
            /* 長期強化case4 */
            bool bChoukiKyoukaFlg4 = false;

            // Plain if, not HOKEN_IF, so the return really ends the method. For a parent in
            // NAIHUKUMIN..GAIYOUMAX with code 6382 found (searched with R_MUKOU_MUSHI_REC), sum7
            // times the dosing days goes straight into one TOTAL_TOYAKU_YAKU record. Nothing below
            // runs in that case, including DELETE_SAMPLE_TEN.
            if (NAIHUKUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= GAIYOUMAX
                && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6382, 8, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                sum7 = 0.0;
                COUNT_SUM_LC_YAKUZAI_DOUBLE(R_1RAIIN, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, null,
                    18, ref n, ref sum7, 0, null, null, null,
                    ref p_syohou, 0d, null, null);
                // y is R4SHA5NYU of the daily sum times TOUYAKU_DAYS(rec); e.g. sum7 12.4 over 7
                // days passes 86.8.
                SET_NUM(ref y, R4SHA5NYU(sum7 * TOUYAKU_DAYS(rec)));
                ipk = MAKE_TOTAL_INT(R_1RAIIN, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_TOYAKU_YAKU, 1, y);

                // Flags the new total through status.ten_ga_kingaku; no other path in this class
                // sets that flag.
                hoken[ipk].status.ten_ga_kingaku = 1;
                return;
            }

            // Reached by every record that did not take the early return, before any new total for
            // these codes is made in the R_1SHOHOU scope.
            DELETE_SAMPLE_TEN(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 });

            /* 入院で12月を超える場合 */
            HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1332, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1333, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0))) && hoken[rec].NYUIN_GETU() >= 12 && TEN_NYUIN_MAX_KUTEN() != 0);
            {
                SET_NUM(ref ip2, TEN_NYUIN_MAX_KUTEN());
            }
            /* 難病ありの場合で、入院月数が12月以上の場合は、点上限の特例適用 */
            HOKEN_ELSE_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) || (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))) && (((ISBLFunction)SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec)) && (hoken[rec].NYUIN_GETU() >= 12));
            {
                SET_NUM(ref ip2, 102);
            }
            HOKEN_END_IF();

            /* 薬剤の合計 */
            decimal wi;
            decimal buf_sum;
            // Outputs in order: p_yakuzaitakyoku, wi (copied into d_tmp as the raw amount) and
            // buf_sum (the amount the internal-use and injection paths multiply or truncate).
            SBL_COUNT_SUM_LC_DECIMAL2(rec, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 2, 6, 0, 0, 0, 0, 0,
                out p_yakuzaitakyoku, out wi, out buf_sum);
            d_tmp = (decimal)wi;
            // Plain if, so the same-parent sum is computed before any branching whenever the
            // setting is on. It is read only by the branches that replace d_tmp with
            // dAdjustedTotalShohouSum.
            if (GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1)
            {
                /* final totalは除外して足す必要あり、さらに別レセの点数丸めも考慮した計算が必要 */
                SBL_COUNT_SUM_LC_SAMEPARENT(rec, out bLastTotalShohou, out dAdjustedTotalShohouSum);
            }

            // When cm_CheckHisanteiKotsuenKensa reports TRUE, both amounts, sum7 and the count are
            // zeroed. The amount-based totals then come out as 0 or stay under the 1.5 threshold.
            HOKEN_IF(cm_CheckHisanteiKotsuenKensa(rec) == TRUE);
            {
                SET_NUM(ref d_tmp, 0);
                SET_NUM(ref buf_sum, 0);
                SET_NUM(ref sum7, 0);
                SET_NUM(ref p_yakuzaitakyoku, 0);
            }
            HOKEN_END_IF();

            // Two nested HOKEN_IF calls with no block between them. From H2604_START_DATE, an
            // outpatient record satisfying UGAI_ONLY gets d_tmp, sum7 and the count zeroed, while
            // buf_sum is left as it was.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
            HOKEN_IF(IS_GAIRAI(rec) && UGAI_ONLY(rec));
            {
                SET_NUM(ref d_tmp, 0);
                SET_NUM(ref sum7, 0);
                SET_NUM(ref p_yakuzaitakyoku, 0);
            }
            HOKEN_END_IF();
            HOKEN_END_IF();

            decimal ShippubasedKogakuOverTen = 0.0m;
            // From H2804_START_DATE, when IsShippu70Over_CalcOverTen reports an excess, the excess
            // is taken off d_tmp. buf_sum is recomputed from wi minus the excess through
            // TOUCH_TOUYAKU_RYOU_DECIMAL.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE) && IsShippu70Over_CalcOverTen(rec, out ShippubasedKogakuOverTen));
            {
                SET_NUM(ref d_tmp, d_tmp - ShippubasedKogakuOverTen);
                SET_NUM(ref buf_sum, TOUCH_TOUYAKU_RYOU_DECIMAL(wi - ShippubasedKogakuOverTen));
            }
            HOKEN_END_IF();

            // Dispatch on the parent category. The first test has an empty branch, so a
            // SHOHOUSENMIN parent computes nothing here, yet it still stops every later ELSE_IF
            // from being taken.
            HOKEN_IF(hoken[rec].GET_OYA_ID3() == SHOHOUSENMIN); //処方箋発行料
            HOKEN_ELSE_IF(hoken[rec].OYA_ID3() == TOKUTEIYAKU || hoken[rec].OYA_ID3() == TOKUYAKU_KYU);
            {
                // Counted through SBL_SANTEI with 0 as the fourth argument, where the final else
                // passes the master points, and field 30 of the record is set to 0.
                SBL_SANTEI(rec, rec, logic, 0, 1);
                SET_NUM_HOKEN(rec, 30, (object)0);
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 983, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                // Code 983 on the record is enough for this path, whatever its parent category.
                SBL_SANTEI(rec, rec, logic, 0, 1);
            }
            HOKEN_ELSE_IF(hoken[rec].OYA_ID3() == SONOTAZAITAKU || hoken[rec].OYA_ID3() == 28);
            {
                // Pattern shared by most category branches: use the rounding-adjusted same-parent
                // amount when this record is the last one, then make a total only above 1.5. An
                // amount of exactly 1.5 produces no total.
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, CM_KASAN, TOTAL_ZAITAKU_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(NAIHUKUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= GAIYOUMAX); //内服外用
            {
                // ip must hold a 1510 match for the add-on gate below. When MI_SBL_IS_VALID fails,
                // the search also passes R_MUKOU_MUSHI_REC.
                HOKEN_IF(((ISBLFunction)SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), rec));
                {
                    SET_NUM(ref ip, SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref ip, SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
                }
                HOKEN_END_IF();

                // Add-on gate: no 4620. Then either none of 2908, 4622, 4623 and 4624, or any of
                // 5947, DPC data mode 2 or 14820. None of the listed codes may appear in the same
                // visit. A 1510 match must be in ip. A drug in the current prescription must carry
                // one of the MA_YAKU, KAKUSEIZAI, DOKUYAKU or KOU_SEISHIN flags, with 5851 in the
                // last array.
                HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4620, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
                         && ((HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2908, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
                               && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4622, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4623, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
                               && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4624, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
                             )
                             || (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5947, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) || (((IGBINF01)GB01).GB_G_DPCDataMode == 2)
                                                        || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14820, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))
                               )
                            )
                         && HOKEN_NOT_EXIST(LOCATE_LC_ID3NCODE_ARREY(R_1RAIIN, new uint[] { 1812, 1813, 1814, 1892, 1924, 1927,
                                                                           4064,4081,4089,4097,4712,4716,
                                                                           4722,4724,4729, 0},null,null))
                         && HOKEN_EXIST(ip)
                         && HOKEN_EXIST(LOCATE_KUSURI(R_1SHOHOU, new uint[] { hoken[rec].GET_OYA_ID3(), 0 },
                                MA_YAKU | KAKUSEIZAI | DOKUYAKU | KOU_SEISHIN,
                                new uint[] { 5851, 0 })));
                {
                    // Text from the base member halgo8_tmpstr0, passed to every add-on call in
                    // this block.
                    string kasanStr = halgo8_tmpstr0;
                    // Tested only in the outpatient branch: when 14046 is found there, the
                    // CM_MA_SHO add-on is skipped. The other branch never makes that add-on.
                    int ipItem4 = SBL_SEARCH_1_BY_LC(rec, 14046, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    HOKEN_IF(hoken[rec].IS_GAIRAI());
                    {
                        // Two searches for 5907 with the same limits but modes 6 and 4. A mode-6
                        // match adds the add-on scaled by the counted prescriptions. Otherwise the
                        // add-on is tried once, and only when the mode-4 search also finds
                        // nothing. With a mode-4 match but no mode-6 match, nothing is added.
                        ip = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 42, 42);
                        pbuf = SBL_SEARCH_1_BY_LC(rec, 5907, 4, 0, 0, 0, 0, 0, 0, 0, 42, 42);

                        HOKEN_IF(HOKEN_EXIST(ip));
                        {
                            // Points are GETTEN_CODE times the count from
                            // COUNT_MAYAKU_SHOHOU_KAISUU; e.g. 3 counted prescriptions give three
                            // times the unit points. The count is also stored in field 32 of the
                            // created record.
                            SET_NUM(ref p_yakuzaitakyoku, COUNT_MAYAKU_SHOHOU_KAISUU());
                            KASAN_AND_SETLOC_STR(CM_KASAN, CM_MA_CHO, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1) * p_yakuzaitakyoku, ref ip, kasanStr);
                            HOKEN_IF(HOKEN_EXIST(ip));
                            {
                                SET_NUM_HOKEN(ip, (hokenLab)32, (object)p_yakuzaitakyoku);
                            }
                            HOKEN_END_IF();

                            HOKEN_IF(HOKEN_NOT_EXIST(ipItem4));
                            {
                                KASAN_AND_SETLOC_STR(CM_KASAN, CM_MA_SHO, GETTEN_CODE(CM_KASAN, CM_MA_SHO, 0, 1) * p_yakuzaitakyoku, ref ip, kasanStr);
                                HOKEN_IF(HOKEN_EXIST(ip));
                                {
                                    SET_NUM_HOKEN(ip, (hokenLab)32, (object)p_yakuzaitakyoku);
                                }
                                HOKEN_END_IF();
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_ELSE_IF(HOKEN_NOT_EXIST(pbuf));
                        {
                            // Without a mode-6 match the add-on is checked per visit, same doctor
                            // and same department, at unit points. rec is re-read from REC()
                            // afterwards so later hoken[rec] reads follow what REC() reports.
                            KASAN_CK_STR(R_1RAIIN | R_SAME_DOCTOR | R_SAME_SHINRYOUKA, 1, CM_KASAN, CM_MA_CHO, kasanStr, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1));
                            if (HO_FLAG())
                            {
                                rec = REC();
                            }

                            HOKEN_IF(HOKEN_NOT_EXIST(ipItem4));
                            {
                                KASAN_CK(R_1RAIIN | R_SAME_DOCTOR | R_SAME_SHINRYOUKA, 1, CM_KASAN, CM_MA_SHO, (double)GETTEN_CODE(CM_KASAN, CM_MA_SHO, 0, 1));
                                if (HO_FLAG())
                                {
                                    rec = REC();
                                }
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        // Mirrors the outpatient branch, but marks the created record with
                        // SETDENCD_LOC, uses R_1DAY scope for the fallback and never makes the
                        // CM_MA_SHO add-on.
                        ip = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 42, 42);
                        pbuf = SBL_SEARCH_1_BY_LC(rec, 5907, 4, 0, 0, 0, 0, 0, 0, 0, 42, 42);

                        HOKEN_IF(HOKEN_EXIST(ip));
                        {
                            SET_NUM(ref p_yakuzaitakyoku, COUNT_MAYAKU_SHOHOU_KAISUU());
                            KASAN_AND_SETLOC_STR(CM_KASAN, CM_MA_CHO, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1) * p_yakuzaitakyoku, ref ip, kasanStr);
                            if (HO_FLAG())
                            {
                                rec = REC();
                            }

                            HOKEN_IF(HOKEN_EXIST(ip));
                            {
                                SET_NUM_HOKEN(ip, (hokenLab)32, (object)p_yakuzaitakyoku);
                                SETDENCD_LOC(ip, 1);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_ELSE_IF(HOKEN_NOT_EXIST(pbuf));
                        {
                            KASAN_CK_STR_AND_SETLOC(R_1DAY, 1, CM_KASAN, CM_MA_CHO, kasanStr, GETTEN_CODE(CM_KASAN, CM_MA_CHO, 0, 1), ref ip);
                            if (HO_FLAG())
                            {
                                rec = REC();
                            }
                            // SETDENCD_LOC is applied only when the located index is real (ip >=
                            // 0) and that record is inpatient.
                            HOKEN_IF(HOKEN_EXIST(ip) && ip >= 0 && hoken[ip].IS_NYUIN());
                            {
                                SETDENCD_LOC(ip, 1);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // Counts logic-134 drugs of the visit with the filter arrays and limits shown. n
                // and p_syohou feed the count test that decides the reduction.
                COUNT_SUM_LC_YAKUZAI(R_1RAIIN, new uint[] { 134, 0 },
                    new uint[] { 5806, 990, 0 }, 32,
                    out n, out sumw, SANZAI_KONGOU, new uint[] { 2, 4, 5, 0 }, new uint[] { 5809, 0 },
                    new uint[] { 5836, 5837, 0 }, out p_syohou, 20.5,
                    new uint[] { (uint)NAIYAKU, 0 }, null);
                // Sets the count threshold i by date: 10 before H8_START_DATE, and 8 from it, with
                // n taken from p_syohou. It becomes 7 from H12_START_DATE, because that check runs
                // later and overwrites i.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H8_START_DATE, KEISAN_END_DATE));
                {
                    SET_NUM(ref n, p_syohou);
                    SET_NUM(ref i, 8);
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref i, 10);
                }
                HOKEN_END_IF();

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H12_START_DATE, KEISAN_END_DATE));
                {
                    SET_NUM(ref i, 7);
                }
                HOKEN_END_IF();

                // From H2610_START_DATE, an outpatient record for which KouseishinyakuTazaiTouyo
                // returns true switches to the split calculation and the 0.8 multiplier.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2610_START_DATE, KEISAN_END_DATE));
                {
                    HOKEN_IF(KouseishinyakuTazaiTouyo(rec, (SearchPeriod)5, 1510, SBLBase.SBLBaseHP_JALTAZO201804.KouseishinOption.IshiShinryokaMushi, out bKogakuFlg, out dKogakuTen) && hoken[rec].IS_GAIRAI());
                    {
                        SET_NUM(ref bKogakuKasanFlg, true);
                        SET_NUM(ref youseijiryoRitsuP, 0.8);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // From H2704_START_DATE, code 6349 with at least 30 dosing days on an outpatient
                // record sets the 0.4 multiplier. This runs after the block above, so 0.4 wins
                // when both hold.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2704_START_DATE, KEISAN_END_DATE));
                {
                    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6349u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && TOUYAKU_DAYS(rec) >= 30 && hoken[rec].IS_GAIRAI());
                    {
                        SET_NUM(ref bChoukiKyoukaFlg4, true);
                        SET_NUM(ref youseijiryoRitsuP, 0.4);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // ipn is the unreduced amount: buf_sum times dosing days, truncated to int, e.g.
                // 15.3 over 14 days gives 214. It travels with the reduced y into
                // MAKE_TOTAL_ORIGINAL.
                SET_NUM(ref ipn, (int)(buf_sum * (decimal)hoken[rec].TOUYAKU_DAYS()));
                // A record found by both the 14889 and the 14790 search is discarded, and 16341 or
                // 16342 is tried instead. The reduction test below needs ip to be absent.
                ip = SBL_SEARCH_1_BY_LC(rec, 14889, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                pbuf = SBL_SEARCH_1_BY_LC(rec, 14790, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(ip) && ip == pbuf);
                {
                    SET_NUM(ref ip, NOT_EXIST);
                }
                HOKEN_END_IF();
                HOKEN_IF(HOKEN_NOT_EXIST(ip));
                {
                    SET_NUM(ref ip, SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 16341, 16342, 0 }, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                }
                HOKEN_END_IF();
                bool isLastShohouKagoChoseiOnly = false;
                bool isLastShohouMiniKyusho = false;

                // From H2604_START_DATE, && binds tighter than ||, so bKogakuKasanFlg or
                // bChoukiKyoukaFlg4 alone marks the reduction. Otherwise every one of these must
                // hold: the count reaches i, the record is outpatient, the parent record's own
                // OYA_ID3 is NAIYAKU, 5837 is absent and ip is absent.
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE))
                {
                    HOKEN_IF(n >= i && hoken[rec].IS_GAIRAI() && hoken[hoken[rec].OYA_REC()].OYA_ID3() == NAIYAKU
                        && (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5837, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        && HOKEN_NOT_EXIST(ip)
                        || (bKogakuKasanFlg)
                        || (bChoukiKyoukaFlg4)
                        );
                    {
                        SET_NUM(ref isLastShohouKagoChoseiOnly, true);
                    }
                    HOKEN_END_IF();
                }
                else
                {
                    // Before H2604_START_DATE, only the count, outpatient, NAIYAKU and 5837 tests
                    // apply.
                    HOKEN_IF(n >= i && hoken[rec].IS_GAIRAI() && hoken[hoken[rec].OYA_REC()].OYA_ID3() == NAIYAKU
                       && (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5837, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))));
                    {
                        SET_NUM(ref isLastShohouKagoChoseiOnly, true);
                    }
                    HOKEN_END_IF();
                }

                // Reduction path: y becomes the reduced amount, and def is set so that
                // MAKE_TOTAL_ORIGINAL later records y alongside the unreduced ipn.
                HOKEN_IF(isLastShohouKagoChoseiOnly);
                {
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE));
                    {
                        HOKEN_IF(bKogakuKasanFlg);
                        {
                            if (HO_FLAG())
                            {
                                // Both day totals are TOUCH_TOUYAKU_RYOU of a daily amount times
                                // dosing days, cast to int: ten_all from d_tmp and ten_kouseishin
                                // from the split-off dKogakuTen.
                                int ten_all = (int)(TOUCH_TOUYAKU_RYOU(d_tmp) * (long)hoken[rec].TOUYAKU_DAYS());
                                int ten_kouseishin = (int)(TOUCH_TOUYAKU_RYOU(dKogakuTen) * (long)hoken[rec].TOUYAKU_DAYS());
                                int ten_other = 0;

                                // Recount with 16712 to 16715 added to the second array. If the
                                // resulting p_syohou still reaches i, the other drugs are reduced
                                // as well (isLastShohouMiniKyusho). This overwrites n, sumw and
                                // p_syohou.
                                COUNT_SUM_LC_YAKUZAI(R_1RAIIN, new uint[] { 134, 0 },
                                    new uint[] { 5806, 990, 16712, 16713, 16714, 16715, 0 }, 32,
                                    out n, out sumw, SANZAI_KONGOU, new uint[] { 2, 4, 5, 0 }, new uint[] { 5809, 0 },
                                    new uint[] { 5836, 5837, 0 }, out p_syohou, 20.5,
                                    new uint[] { (uint)NAIYAKU, 0 }, null);
                                if (p_syohou >= i)
                                {
                                    isLastShohouMiniKyusho = true;
                                }

                                // With the option off, or without the second reduction, the other
                                // part is the difference of the two day totals. With
                                // GS201804.SBL_KOUSEISHIN_CALCTOKYO at 1 and the second reduction,
                                // the daily difference is converted first. ipn is then rebuilt
                                // from the two parts, so the unreduced total equals their sum.
                                if (GS201804.SBL_KOUSEISHIN_CALCTOKYO == 0 || !isLastShohouMiniKyusho)
                                {
                                    ten_other = ten_all - ten_kouseishin;
                                }
                                else
                                {
                                    ten_other = (int)(TOUCH_TOUYAKU_RYOU(d_tmp - dKogakuTen) * (long)hoken[rec].TOUYAKU_DAYS());
                                    SET_NUM(ref ipn, ten_other + ten_kouseishin);
                                }
                                int ten_other_before = ten_other;
                                // Other drugs get the 0.9 reduction only under the second
                                // reduction with a NAIYAKU parent; e.g. 100 becomes r45(90.0). The
                                // split-off part is always multiplied by youseijiryoRitsuP.
                                if (isLastShohouMiniKyusho && hoken[hoken[rec].OYA_REC()].OYA_ID3() == NAIYAKU)
                                {
                                    ten_other = r45(ten_other * 0.9);
                                }
                                int ten_kouseishin_after = r45(ten_kouseishin * youseijiryoRitsuP);
                                y = ten_other + ten_kouseishin_after;

                                // Outside Hoken7Mode, each part that changed gets its own info
                                // record holding its after and before values. y and the count are
                                // then zeroed, so the later TOTAL_TOYAKU_YAKU step makes nothing
                                // for this record.
                                if (isLastShohouMiniKyusho && !Hoken7Mode)
                                {
                                    if (ten_kouseishin != ten_kouseishin_after)
                                    {
                                        MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                                            CM_KASAN, TOTAL_KOUSEISHIN_TAZAI_INFO, p_yakuzaitakyoku, ten_kouseishin_after, ten_kouseishin);
                                        y = 0;
                                        p_yakuzaitakyoku = 0;
                                    }
                                    if (ten_other != ten_other_before)
                                    {
                                        MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                                            CM_KASAN, TOTAL_7_TAZAI_INFO, p_yakuzaitakyoku, ten_other, ten_other_before);
                                        y = 0;
                                        p_yakuzaitakyoku = 0;
                                        // With the option at 1, GENGAKU_TOTALREC_HOSEI runs over
                                        // the TOTAL_7_TAZAI_INFO records with factor 0.9. The
                                        // scope is R_CAL_1M when GS.SBL_YAKUZAI_TOTAL_MONTH is 1,
                                        // else R_1RAIIN.
                                        HOKEN_IF(GS201804.SBL_KOUSEISHIN_CALCTOKYO == 1);
                                        {
                                            GENGAKU_TOTALREC_HOSEI(GS.SBL_YAKUZAI_TOTAL_MONTH == 1 ? R_CAL_1M : R_1RAIIN,
                                                new uint[] { (uint)CM_KASAN, 0 }, new uint[] { (uint)TOTAL_7_TAZAI_INFO, 0 }, 0.9);
                                        }
                                        HOKEN_END_IF();
                                    }
                                }
                                else if (isLastShohouMiniKyusho && Hoken7Mode && GS201804.SBL_KOUSEISHIN_CALCTOKYO == 1 && ten_other != ten_other_before)
                                {
                                    // In Hoken7Mode the 0.9 reduction is kept consistent across
                                    // records. Earlier TOTAL_7_TAZAI_INFO records supply their
                                    // before (genka) and after (id_14) values, and this record's
                                    // values are added. Any gap between r45 of 0.9 times all
                                    // before values and the sum of after values goes into this
                                    // record's ten_other. E.g. sum_total 180 against sum_after 181
                                    // lowers ten_other by 1.
                                    System.Array tazaiLocs = new int[10];
                                    int tazaiCount = SBL_SEARCH_BY_CODE(rec, CM_KASAN, TOTAL_7_TAZAI_INFO, -1, 5, 0, 0, 0, 208, 0, 0, 0, 0, 0, ref tazaiLocs);
                                    int sum_before = 0;
                                    int sum_after = 0;
                                    for (int k = 0; k < tazaiCount; k++)
                                    {
                                        ip = (int)tazaiLocs.GetValue(k);
                                        sum_before += (int)hoken[ip].genka;
                                        sum_after += (int)hoken[ip].id_14;
                                    }
                                    sum_before += ten_other_before;
                                    sum_after += ten_other;
                                    int sum_total = r45(sum_before * 0.9);
                                    if (sum_total != sum_after)
                                    {
                                        ten_other += sum_total - sum_after;
                                        y = ten_other + ten_kouseishin_after;
                                    }
                                    // The info record is created with zero points and then given
                                    // genka and id_14 directly, so the next record's pass through
                                    // the loop above picks them up.
                                    int total_loc = MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                                        CM_KASAN, TOTAL_7_TAZAI_INFO, p_yakuzaitakyoku, 0, 0);
                                    hoken[total_loc].genka = ten_other_before;
                                    hoken[total_loc].id_14 = ten_other;
                                }

                                // Debug details are filled only when GB_HOKENDISKOUT_SWITCH is 1,
                                // a debug object exists and the split-off part is nonzero.
                                // otherTenBefore stays 0 unless the other part changed.
                                SBLBase.SBLBaseHP_JALTAZO201804.KouseishinDbgInfo2018 dbgInfo = GetKouseishinDbgInfo(rec, 1510);
                                if (((IGBINF01)GB01).GB_HOKENDISKOUT_SWITCH == 1 && dbgInfo != null && ten_kouseishin != 0)
                                {
                                    SBLBase.HokenDefined.KouseishinTenItem item = dbgInfo.GetItem(rec);
                                    item.kouseishinTenBefore = ten_kouseishin;
                                    item.kouseishinTen = ten_kouseishin_after;
                                    item.otherTen = ten_other;
                                    item.otherTenBefore = 0d;
                                    if (ten_other != ten_other_before)
                                    {
                                        item.otherTenBefore = ten_other_before;
                                    }
                                    item.genzanTen = ten_kouseishin - ten_kouseishin_after;
                                    item.nisuu = hoken[rec].TOUYAKU_DAYS();
                                }
                            }
                        }
                        HOKEN_ELSE();
                        {
                            // Without the split, buf_sum is truncated to int before multiplying by
                            // dosing days and the multiplier; e.g. 12.7 over 14 days passes 168 ×
                            // 0.9, about 151.2, to r45.
                            SET_NUM(ref y, r45((int)buf_sum * (long)hoken[rec].TOUYAKU_DAYS() * youseijiryoRitsuP));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        // Same formula as the non-split case, used before H2804_START_DATE.
                        SET_NUM(ref y, r45((int)buf_sum * (long)hoken[rec].TOUYAKU_DAYS() * youseijiryoRitsuP));
                    }
                    HOKEN_END_IF();

                    SET_NUM(ref def, TRUE);
                }
                HOKEN_ELSE();
                {
                    // No reduction, so y equals the unreduced ipn.
                    SET_NUM(ref y, (int)(buf_sum * (decimal)hoken[rec].TOUYAKU_DAYS()));
                }
                HOKEN_END_IF();

                // Monthly cap: check_sum is this month's sum of the three drug total codes, and
                // the cap is ip2 times the treatment days, at most 30. E.g. ip2 102 over 20 days
                // caps at 2040: check_sum 2000 with y 100 gives y 40, and check_sum 2050 gives y
                // 0.
                HOKEN_IF(ip2 != 0);
                {
                    SET_NUM(ref p_jikangai, System.Math.Min(COUNT_SHINRYOU_DAYS(), 30));
                    COUNT_SUM_CODE(R_CAL_1M,
                        new uint[] { (uint)CM_KASAN, (uint)CM_KASAN, (uint)CM_KASAN, 0 },
                        new uint[] { (uint)TOTAL_TOYAKU_YAKU, (uint)TOTAL_CHUSHA_YAKU, (uint)TOTAL_CHUSHA_YAKU2, 0 },
                        out cnt, out check_sum);
                    HOKEN_IF(check_sum >= ip2 * p_jikangai);
                    {
                        SET_NUM(ref y, 0);
                    }
                    HOKEN_ELSE_IF(check_sum + y >= ip2 * p_jikangai);
                    {
                        SET_NUM(ref y, ip2 * p_jikangai - check_sum);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                HOKEN_IF(y == 0);
                {
                    SET_NUM(ref p_yakuzaitakyoku, 0);
                }
                HOKEN_END_IF();

                // Reduced totals go through MAKE_TOTAL_ORIGINAL with y and ipn, except under the
                // second reduction outside Hoken7Mode; those cases fall to the branch below.
                // GENGAKU_TOTALREC_HOSEI then applies the multiplier, unless the split path from
                // H2804_START_DATE is active, because that HOKEN_IF has an empty branch.
                HOKEN_IF(def != 0 && y != 0 && (!isLastShohouMiniKyusho || Hoken7Mode));
                {
                    MAKE_TOTAL_ORIGINAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_TOYAKU_YAKU, p_yakuzaitakyoku, y, ipn);
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE) && bKogakuKasanFlg);
                    HOKEN_ELSE();
                    {
                        GENGAKU_TOTALREC_HOSEI(GS.SBL_YAKUZAI_TOTAL_MONTH == 1 ? R_CAL_1M : R_1RAIIN,
                            new uint[] { (uint)CM_KASAN, 0 }, new uint[] { (uint)TOTAL_TOYAKU_YAKU, 0 }, youseijiryoRitsuP);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE();
                {
                    HOKEN_IF(y != 0);
                    {
                        // Unreduced totals, and reduced ones excluded above, are made with the
                        // plain MAKE_TOTAL_INT when y is nonzero.
                        MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                            CM_KASAN, TOTAL_TOYAKU_YAKU, p_yakuzaitakyoku, y);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            // The remaining categories follow the pattern described for the zaitaku branch, each
            // with its own total code. Injection, blood transfusion and radiation differ from it.
            HOKEN_ELSE_IF(KENSAMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= KENSAMAX); //検査
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_KENSA3_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(GAZOUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= GAZOUMAX); //画像
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_GA_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            // Drip or intravenous parents take this branch when 7001 or 7003 is found and 8001 is
            // found, all searched with R_MUKOU_MUSHI_REC, and SUM_CHUSHA_YAKU_CC_ROUJIN returns
            // more than 500. ft is assigned inside the condition, so it keeps its earlier value
            // when the test stops short.
            HOKEN_ELSE_IF((hoken[rec].OYA_ID3() == TENTEKI || hoken[rec].OYA_ID3() == ZYOUMYAKU) &&
                              (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                  || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8001, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                    && (ft = SUM_CHUSHA_YAKU_CC_ROUJIN(new uint[] { 1132, 1133, 0 }, out sumw)) > 500d));
            {
                // sumw is scaled by 500 over ft; e.g. ft 1000 and sumw 40 pass 20 to
                // TOUCH_TOUYAKU_RYOU. The total is made per day, with 1132 and 1133 passed as a
                // second code list.
                SET_NUM(ref y, TOUCH_TOUYAKU_RYOU(sumw * 500d / ft));
                HOKEN_IF(y == 0);
                {
                    SET_NUM(ref p_yakuzaitakyoku, 0);
                }
                HOKEN_END_IF();

                HOKEN_IF(y != 0);
                {
                    MAKE_TOTAL_LOGIC(R_1DAY, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, new uint[] { 1132, 1133, 0 }, CM_KASAN, TOTAL_CHUSHA_YAKU2, p_yakuzaitakyoku, y);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(CHUSHAMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= CHUSHAMAX); //注射
            {
                // Starts from buf_sum truncated to int. nwak collects the scope flags used to sum
                // sibling injection records.
                SET_NUM(ref y, (int)buf_sum);
                SET_NUM(ref nwak, 0);

                // 1133, 1135 or 1138 selects inpatient or outpatient scope, plus a
                // different-insurance flag chosen from CheckHokenChigai. Otherwise, an inpatient
                // record with 1131 or 1132 uses inpatient scope only while
                // GS.SBL_CHUSYA_YAKUZAI_NOMATOME is 0.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1133, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1135, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1138, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                {
                    HOKEN_IF(hoken[rec].IS_NYUIN());
                    {
                        SET_NUM(ref nwak, R_NYUIN_REC);
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref nwak, R_GAIRAI_REC);
                    }
                    HOKEN_END_IF();

                    HOKEN_IF(CheckHokenChigai(rec) == 1);
                    {
                        SET_NUM(ref nwak, nwak | R_SAME_HOKEN2);
                    }
                    HOKEN_ELSE_IF(CheckHokenChigai(rec) == 2);
                    {
                        SET_NUM(ref nwak, nwak | R_SAME_HOKEN3);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(hoken[rec].IS_NYUIN() && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1131, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1132, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));
                {
                    HOKEN_IF(GS.SBL_CHUSYA_YAKUZAI_NOMATOME == 0);
                    {
                        SET_NUM(ref nwak, R_NYUIN_REC);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // Before H10_START_DATE no sibling summing is done, whatever flags were set.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H10_START_DATE));
                {
                    SET_NUM(ref nwak, 0);
                }
                HOKEN_END_IF();

                // With flags set, this record's share is taken as a difference, so the siblings'
                // values add up to the conversion of their sum. If TOUCH_TOUYAKU_RYOU(dtmp) is 5
                // and TOUCH_TOUYAKU_RYOU(d_tmp + dtmp) is 8, y is 3. The sum call sits under
                // HO_FLAG() because it writes cnt, dtmp and buf_sum directly.
                HOKEN_IF(nwak);
                {
                    if (HO_FLAG())
                    {
                        SBL_COUNT_SUM_LC_DECIMAL_SAMEPARENT(rec, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, new int[] { hoken[rec].GET_OYA_ID3(), 0 }, new int[] { (int)hoken[rec].GET_OYA_NCODE(), 0 },
                            2, 4, 0, 0, 0, 208,
                            nwak, out cnt, out dtmp, out buf_sum);
                    }
                    SET_NUM(ref y, TOUCH_TOUYAKU_RYOU(d_tmp + dtmp) - TOUCH_TOUYAKU_RYOU(dtmp));
                }
                HOKEN_END_IF();

                HOKEN_IF(ip2 != 0);
                {
                    SET_NUM(ref p_jikangai, System.Math.Min(COUNT_SHINRYOU_DAYS(), 30));
                    COUNT_SUM_CODE(R_CAL_1M,
                        new uint[] { (uint)CM_KASAN, (uint)CM_KASAN, (uint)CM_KASAN, 0 },
                        new uint[] { (uint)TOTAL_TOYAKU_YAKU, (uint)TOTAL_CHUSHA_YAKU, (uint)TOTAL_CHUSHA_YAKU2, 0 },
                        out cnt, out check_sum);
                    HOKEN_IF(check_sum >= ip2 * p_jikangai);
                    {
                        SET_NUM(ref y, 0);
                    }
                    HOKEN_ELSE_IF(check_sum + y >= ip2 * p_jikangai);
                    {
                        SET_NUM(ref y, ip2 * p_jikangai - check_sum);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                HOKEN_IF(y == 0);
                {
                    SET_NUM(ref p_yakuzaitakyoku, 0);
                }
                HOKEN_END_IF();

                HOKEN_IF(y != 0);
                {
                    /* 合計レコードを作成する */
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_CHUSHA_YAKU, p_yakuzaitakyoku, y);
                }
                HOKEN_ELSE();
                {
                    if (HO_FLAG())
                    {
                        // A record charged nothing is marked total_no_taishou; this direct write
                        // is guarded by HO_FLAG().
                        hoken[rec].status.total_no_taishou = 1;
                    }
                }
                HOKEN_END_IF();

                // For a record whose status carries HO_MUKOU, later injection records (index above
                // rec, not CM_KASAN) are checked. Each one carrying one of the codes with an
                // HO_HYOUKA result is handed to RedirectLogicHP with the current logic. The inner
                // loop stops at Length - 1 to skip the terminating 0.
                HOKEN_IF((CK_HOKEN_REC_STATUS(rec) & HO_MUKOU) != 0);
                {
                    if (HO_FLAG())
                    {
                        int buf3;
                        System.Array nothing = new int[10];
                        uint[] myLogics = new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 };
                        buf3 = SBL_SEARCH_BY_LC_ARRAY(rec, myLogics, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref nothing);
                        for (i_buf = 0; i_buf < buf3; i_buf++)
                        {
                            buf = (int)nothing.GetValue(i_buf);

                            if (buf > rec && (CHUSHAMIN <= hoken[buf].OYA_ID3() && hoken[buf].OYA_ID3() <= CHUSHAMAX)
                                && SHOCHI_ID3(buf) != CM_KASAN)
                            {
                                for (j = 0; j < myLogics.Length - 1; j++)
                                {
                                    uint lc = myLogics[j];
                                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(buf, lc, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && ((GETRONRIKEKKA(buf, lc) & HO_HYOUKA) != 0))
                                    {
                                        RedirectLogicHP(PHALGO_STRUCT(), buf, (int)logic, (int)lc);
                                    }
                                }
                            }
                        }
                    }
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(SHOCHIMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= SHOCHIMAX); //処置
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_SHOCHI_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(RIGAKUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= RIGAKUMAX); //理学
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_RI_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(SEISHINMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= SEISHINMAX); //精神
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_SEISHIN_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(SHUJYUTUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= SHUJYUTUMAX); //手術
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_OPE_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(YUKETUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= YUKETUMAX); //輸血
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_YU_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_ELSE();
                {
                    // When the amount stays at or below 1.5, a logic-140 record with SHOCHI_NCODE
                    // 1000 is counted by SBL_SANTEI for that record with code 140.
                    ip = SBL_SEARCH_1_BY_LC(rec, 140, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    HOKEN_IF(HOKEN_EXIST(ip) && hoken[ip].SHOCHI_NCODE() == 1000);
                    {
                        SBL_SANTEI(ip, rec, 140, 0, 1);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(GIBUSUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= GIBUSUMAX); //ギプス
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_GIB_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(MASUIMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= MASUIMAX); //麻酔
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                HOKEN_IF(d_tmp > 1.5m);
                {
                    MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                        CM_KASAN, TOTAL_MASUI_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(hoken[rec].OYA_ID3() == HOUSHARYO); //放射線
            {
                HOKEN_IF(GS.SBL_YAKUZAI_TOTAL_SAMEPARENT == 1 && bLastTotalShohou);
                {
                    SET_NUM(ref d_tmp, dAdjustedTotalShohouSum);
                }
                HOKEN_END_IF();

                // Unlike the other categories, radiation has no 1.5 threshold, so a total is made
                // for any amount.
                MAKE_TOTAL_INT(R_1SHOHOU, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                    CM_KASAN, TOTAL_HOUSHA_YAKU, p_yakuzaitakyoku, R5SHA6NYU(d_tmp));
            }
            HOKEN_ELSE();
            {
                // Any other category is counted at R4SHA5NYU of the record's master points.
                SBL_SANTEI(rec, rec, logic, R4SHA5NYU(hoken[rec].MASTER_TEN_D()), 1);
            }
            HOKEN_END_IF();
        }

        /// <summary>
        /// Returns 0 in inactive branches and when no flagged drug is found. Otherwise it returns
        /// id_13 of the drug located with the same arguments the add-on gate uses.
        /// </summary>
        private int COUNT_MAYAKU_SHOHOU_KAISUU()
        {
            if (!HO_FLAG())
            {
                return 0;
            }

            int ip = LOCATE_KUSURI(R_1SHOHOU, new uint[] { hoken[rec].GET_OYA_ID3(), 0 },
                                     MA_YAKU | KAKUSEIZAI | DOKUYAKU | KOU_SEISHIN,
                                     new uint[] { 5851, 0 });

            if (HOKEN_NOT_EXIST(ip))
            {
                return 0;
            }

            return (int)hoken[ip].id_13;
        }

        /// <summary>
        /// 同じ親を持つ処方レセプトの薬剤金額を合計し、最終処方の場合は丸めを調整した金額を返す。
        /// </summary>
        /// <param name="rec">処方レセプトの通し番号</param>
        /// <param name="bLastShohou">調整対象ならtrue、調整対象外ならfalseを返す</param>
        /// <param name="dsumAdjusted">丸め調整した補正後の金額を取得する。bLastShohouがfalseの場合、0として返す</param>
        private decimal SBL_COUNT_SUM_LC_SAMEPARENT(int rec, out bool bLastShohou, out decimal dsumAdjusted)
        {
            /* 初期化 */
            System.Array pnothing = new int[5];
            // i is the parent record; sibling records are found through the parent's SHOCHI_ID3
            // and SHOCHI_NCODE.
            int i = hoken[rec].OYA_REC();

            decimal sum = 0.0m;
            decimal all_sum = 0.0m;
            decimal buf_sum;
            decimal tunyosisuu;
            decimal sum_tmp;
            int wbuf;

            bLastShohou = false;
            dsumAdjusted = 0.0m;

            int pbuf = SBL_SEARCH_BY_CODE(i, hoken[i].SHOCHI_ID3(), hoken[i].SHOCHI_NCODE(), -1, 5, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref pnothing);

            int j;

            // For each match, buf_sum (the second output) is its drug amount, and all_sum adds the
            // amounts already stored on its total records. Only amounts above 1.5 count toward
            // sum.
            for (j = 0; j < pbuf; j++)
            {
                int loc = (int)pnothing.GetValue(j);
                SBL_COUNT_SUM_LC_DECIMAL2(loc, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 2, 6, 0, 0, 0, 0, 0,
                    out wbuf, out buf_sum, out tunyosisuu);
                all_sum += SBL_COUNT_SUM_LC_TOTALREC(loc);

                sum_tmp = buf_sum;
                if (sum_tmp > 1.5m)
                {
                    sum += sum_tmp;

                    // bLastShohou ends true only if the match equal to i had an amount above 1.5,
                    // and no match with a larger index and such an amount followed it in the
                    // returned order.
                    if (i == loc)
                    {
                        bLastShohou = true;
                        dsumAdjusted = sum_tmp;
                    }

                    if (i < loc)
                    {
                        bLastShohou = false;
                    }
                }
            }

            // If R5SHA6NYU of the stored totals plus R5SHA6NYU of this record's amount differs
            // from R5SHA6NYU of the whole sum, this record takes the difference instead. E.g.
            // R5SHA6NYU(sum) 10 and R5SHA6NYU(all_sum) 7 give 3.
            if (bLastShohou
                && R5SHA6NYU(all_sum) + R5SHA6NYU(dsumAdjusted) != R5SHA6NYU(sum))
            {
                dsumAdjusted = R5SHA6NYU(sum) - R5SHA6NYU(all_sum);
            }

            return sum;
        }

        private decimal SBL_COUNT_SUM_LC_TOTALREC(int loc)
        {
            /* 初期化 */
            System.Array pnothing = new int[5];

            // Sums id_sum over matched records that are CM_KASAN with SHOCHI_NCODE 30000 or above,
            // converted through CovDecimal. Returns 0 when none match.
            int pbuf = SBL_SEARCH_BY_LC_ARRAY(loc, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref pnothing);
            decimal tSum = 0.0m;

            int j;
            int i;
            for (j = 0; j < pbuf; j++)
            {
                i = (int)pnothing.GetValue(j);

                if (hoken[i].SHOCHI_ID3() == CM_KASAN
                    && hoken[i].SHOCHI_NCODE() >= 30000
                    )
                {
                    tSum += CovDecimal(hoken[i].id_sum);
                }
            }

            return tSum;
        }
    }
}
