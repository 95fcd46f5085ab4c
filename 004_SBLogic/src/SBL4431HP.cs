/*
 * Declares the logic entry "0-4431" and computes points in santei_ten and a working code in
 * tst_wk_hoken_ten for rec. Both are first set by the level from GET_YOUKAIGO_KUBUN, then adjusted
 * by whichever add-on record a search finds. They are then reduced when one of six related records
 * exists within the date ranges checked. A second set of searches then gives each record it finds
 * its own code, points and a negative id_sum. rec itself is completed with SBL_SANTEI_CK only when
 * santei_ten ends positive; otherwise it is marked HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [GuidAttribute("5d133434-9ea3-4dad-97c5-4096fb3e7bb3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4431HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4431" };
        private string[] MyReadPast = { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4431HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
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
            return this.MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int hoken_ho51 = 0;
            int hoken_ho64 = 0;
            int hoken_ha29 = 0;
            // Each search variable is assigned twice: once inside the first date block and again
            // before the second block. The second round uses different search codes, so the
            // starting values here are never read by a HOKEN_EXIST test.
            int hoken_ha51 = -1;
            int santei_ten = 0;
            int kasan_ten = 0;
            int tst_wk_hoken_ten = 0;
            int hoken_ho29 = 0;
            double dcalc_ten1 = 0.0;
            double dcalc_sute1 = 0.0;
            double dcalc_kuj = 0.0;
            int youkaigo_kubun = 0;
            string tmp_warnstr = null;
            // hoken_ha64 has no initializer. Its search assignment is a plain statement that
            // always runs before the only test that reads it.
            int hoken_ha64;
            int hoken_hoken_bangou = 0;

            youkaigo_kubun = this.GET_YOUKAIGO_KUBUN(rec);

            // Only levels 1 to 5 are handled. Any other value keeps 2200 and 0 points at this
            // stage.
            tst_wk_hoken_ten = 2200;
            santei_ten = 0;
            /* 要介護度別 */
            this.HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1);
                // Each level adds 10 to 50, so YOUKAIGO_3 gives 2230 before the +1 below.
                this.ADD(ref tst_wk_hoken_ten, 10);
                // KAIGO_GETTEN picks one of the four listed point values for this level.
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1126, 820, 671, 671 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_2);
                this.ADD(ref tst_wk_hoken_ten, 20);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1170, 930, 781, 781 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3);
                this.ADD(ref tst_wk_hoken_ten, 30);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1213, 1168, 1019, 1019 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_4);
                this.ADD(ref tst_wk_hoken_ten, 40);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1256, 1269, 1120, 1120 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_5);
                this.ADD(ref tst_wk_hoken_ten, 50);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1299, 1360, 1211, 1211 }));
            this.HOKEN_END_IF();

            // This sits after HOKEN_END_IF, outside the level chain, so every level gets it. The
            // last digit is then 1 before any add-on.
            this.ADD(ref tst_wk_hoken_ten, 1);

            /* 加算の該当確認 */
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                this.ADD(ref tst_wk_hoken_ten, 1);
                // Three add-ons set kasan_ten, which is added only after the reductions, so their
                // 23, 14 or 7 points are never scaled. For example, 1000 points with this add-on
                // and a 0.7 cut end at 700 + 23 = 723.
                this.SET_NUM(ref kasan_ten, 23);
            this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                this.ADD(ref tst_wk_hoken_ten, 2);
                this.SET_NUM(ref kasan_ten, 14);
            // This add-on counts only for dates up to H15_START_DATE, where the reduction block's
            // range begins. && skips its search when the date is outside that range.
            this.HOKEN_ELSE_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H15_START_DATE) &&
                               this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                this.ADD(ref tst_wk_hoken_ten, 3);
                // This add-on and the last one change santei_ten directly, so the reductions below
                // scale them along with the level points.
                this.ADD(ref santei_ten, 5);
            this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                this.ADD(ref tst_wk_hoken_ten, 4);
                this.SET_NUM(ref kasan_ten, 7);
            this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                this.ADD(ref tst_wk_hoken_ten, 5);
                // The 25 is taken from santei_ten itself. A small point value can go negative, and
                // the final > 0 test then sends it to HO_MUKOU.
                this.ADD(ref santei_ten, -25);
            this.HOKEN_END_IF();

            // The split includes the add-on digit. 2233 gives dcalc_ten1 2200, dcalc_sute1 33 and
            // dcalc_kuj 3. The fourth or fifth add-on makes the last digit 5 or 6, which triggers
            // the minus-one steps below.
            this.SET_NUM(ref dcalc_ten1, tst_wk_hoken_ten / 100 * 100);
            this.SET_NUM(ref dcalc_sute1, tst_wk_hoken_ten % 100);
            this.SET_NUM(ref dcalc_kuj, tst_wk_hoken_ten % 10);

            // Every reduction below sits inside this range check from H15_START_DATE to
            // KEISAN_END_DATE.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
                // These are plain assignments, so all six searches run whatever the date check
                // found. Only the HOKEN_EXIST tests are nested inside it.
                hoken_ho29 = this.SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ho51 = this.SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ho64 = this.SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ha29 = this.SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ha51 = this.SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ha64 = this.SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                this.HOKEN_IF(this.HOKEN_EXIST(hoken_ho29));
                    this.HOKEN_IF((this.logic == 4431) || (this.logic == 4432) || (this.logic == 4433));
                        // Keeps the last two digits minus 10 on an 8000 base, plus 50 per hundred
                        // above 2200. For 2233: 2233 - 2200 - 10 + 8000 = 8023, and the added term
                        // is 0 while dcalc_ten1 is 2200.
                        this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - dcalc_ten1 - 10.0 + 8000.0);
                        this.ADD(ref tst_wk_hoken_ten, (dcalc_ten1 - 2200.0) / 100.0 * 50.0);
                    this.HOKEN_ELSE_IF((this.logic == 4447) || (this.logic == 4448));
                        // Integer division by 10 drops the last digit of the difference before the
                        // new base is added.
                        this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 3100) / 10 + 8200);
                    this.HOKEN_ELSE_IF((this.logic == 4460) || (this.logic == 4461) || (this.logic == 4462));
                        this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 4100) / 10 + 8300);
                    this.HOKEN_END_IF();
                    this.HOKEN_IF(dcalc_kuj >= 5);
                        this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                    this.HOKEN_END_IF();
                    this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                // As with the first kind, these later kinds check a range starting at
                // H1710_START_DATE. Inside it only the points are cut for the listed logic
                // numbers; outside it the code is rebuilt as well.
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ho51));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        this.HOKEN_IF((logic == 4989) || (logic == 4991) || (logic == 4433) || (logic == 4602) || (logic == 4462) || (logic == 4607));
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4433) || (logic == 4462));
                            this.HOKEN_IF(logic == 4433);
                                // Integer arithmetic truncating toward zero: 2233 - 2410 = -177, /
                                // 10 = -17, × 5 = -85, giving 8915. The next line adds dcalc_kuj 3
                                // back, giving 8918.
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 2410) / 10 * 5 + 9000);
                                this.ADD(ref tst_wk_hoken_ten, dcalc_kuj);
                            this.HOKEN_ELSE_IF(logic == 4462);
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 4300) / 10 + 9500);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ho64));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        // Unlike the ho51 kind, this list also covers 4431, 4432, 4460 and 4461,
                        // along with 4980, 4981, 4605 and 4606.
                        this.HOKEN_IF((logic == 4989) || (logic == 4991) ||
                                      (logic == 4431) || (logic == 4980) ||
                                      (logic == 4432) || (logic == 4981) ||
                                      (logic == 4433) || (logic == 4602) ||
                                      (logic == 4460) || (logic == 4605) ||
                                      (logic == 4461) || (logic == 4606) ||
                                      (logic == 4462) || (logic == 4607));
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433) ||
                                      (logic == 4460) || (logic == 4461) || (logic == 4462));
                            this.HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433));
                                // Double arithmetic on the saved parts: for 2233, (2233 - 2200 -
                                // 10) / 10 × 5 is about 11.5, giving about 9111.5. Then 25 per
                                // hundred above 2200 (0 here) and dcalc_kuj 3 are added. The
                                // fractional value goes to the double overloads of SET_NUM and
                                // ADD, which convert it to the int.
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - dcalc_ten1 - 10.0) / 10.0 * 5.0 + 9100.0);
                                this.ADD(ref tst_wk_hoken_ten, (dcalc_ten1 - 2200.0) / 100.0 * 25.0);
                                this.ADD(ref tst_wk_hoken_ten, dcalc_kuj);
                            this.HOKEN_ELSE_IF((logic == 4460) || (logic == 4461) || (logic == 4462));
                                // For this group, the whole part below the hundreds is divided by
                                // ten on a 9600 base, plus 5 per hundred above 4100.
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - dcalc_ten1) / 10.0 + 9600.0);
                                this.ADD(ref tst_wk_hoken_ten, (dcalc_ten1 - 4100.0) / 100.0 * 5.0);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                // Points are scaled by 0.9 for this kind, with new bases 9200 and 9700.
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ha29));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        this.HOKEN_IF((logic == 4989) || (logic == 4991) || (logic == 4433) || (logic == 4602) || (logic == 4462) || (logic == 4607));
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4433) || (logic == 4462));
                            this.HOKEN_IF(logic == 4433);
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 2410) / 10 * 5 + 9200);
                                this.ADD(ref tst_wk_hoken_ten, dcalc_kuj);
                            this.HOKEN_ELSE_IF(logic == 4462);
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 4300) / 10 + 9700);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ha51));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        this.HOKEN_IF((logic == 4989) || (logic == 4991) ||
                                      (logic == 4431) || (logic == 4980) ||
                                      (logic == 4432) || (logic == 4981) ||
                                      (logic == 4433) || (logic == 4602) ||
                                      (logic == 4460) || (logic == 4605) ||
                                      (logic == 4461) || (logic == 4606) ||
                                      (logic == 4462) || (logic == 4607));
                            // A flat 12 points come off instead of a ratio.
                            this.SET_NUM(ref santei_ten, santei_ten - 12);
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433) ||
                                      (logic == 4460) || (logic == 4461) || (logic == 4462));
                            this.HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433));
                                // Same rebuild as the ho64 kind, on a 9300 base for the first
                                // group and 9800 for the second.
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - dcalc_ten1 - 10.0) / 10.0 * 5.0 + 9300.0);
                                this.ADD(ref tst_wk_hoken_ten, (dcalc_ten1 - 2200.0) / 100.0 * 25.0);
                                this.ADD(ref tst_wk_hoken_ten, dcalc_kuj);
                            this.HOKEN_ELSE_IF((logic == 4460) || (logic == 4461) || (logic == 4462));
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - dcalc_ten1) / 10.0 + 9800.0);
                                this.ADD(ref tst_wk_hoken_ten, (dcalc_ten1 - 4100.0) / 100.0 * 5.0);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, santei_ten - 12);
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                // The sixth kind again scales by 0.9, with new bases 9400 and 9900.
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ha64));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        this.HOKEN_IF((logic == 4989) || (logic == 4991) || (logic == 4433) || (logic == 4602) || (logic == 4462) || (logic == 4607));
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4433) || (logic == 4462));
                            this.HOKEN_IF(logic == 4433);
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 2410) / 10 * 5 + 9400);
                                this.ADD(ref tst_wk_hoken_ten, dcalc_kuj);
                            this.HOKEN_ELSE_IF(logic == 4462);
                                this.SET_NUM(ref tst_wk_hoken_ten, (tst_wk_hoken_ten - 4300) / 10 + 9900);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            // These searches run on every call, outside any date check. Their results are used
            // only in the block that follows.
            hoken_ho29 = this.SBL_SEARCH_1_BY_LC(rec, 5695, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            hoken_ho51 = this.SBL_SEARCH_1_BY_LC(rec, 5696, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            hoken_ho64 = this.SBL_SEARCH_1_BY_LC(rec, 5697, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            hoken_ha29 = this.SBL_SEARCH_1_BY_LC(rec, 4437, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            hoken_ha51 = this.SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            /* 返戻該当確認 平成18年4月から */
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                // Only one of these first three is processed, tried in this order. The second and
                // third also need the calculation date below their own numeric cutoffs.
                this.HOKEN_IF(this.HOKEN_EXIST(hoken_ho29));
                    // Math.Abs makes the value non-negative, so the id_sum set below is zero or
                    // negative: MASTER_TEN values of 120 and -120 both give -120. Math.Abs throws
                    // OverflowException for int.MinValue.
                    this.SET_NUM(ref hoken_hoken_bangou, System.Math.Abs(this.MASTER_TEN(hoken_ho29)));
                    this.SET_HOKEN_KU_DENCD(hoken_ho29, 532601);
                    this.SBL_SANTEI(hoken_ho29, rec, 5695, hoken_hoken_bangou, 1);
                    this.hoken[hoken_ho29].id_sum = -hoken_hoken_bangou;
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ho51) && this.GET_KEISAN_DATE() < 20080401);
                    this.SET_NUM(ref hoken_hoken_bangou, System.Math.Abs(this.MASTER_TEN(hoken_ho51)));
                    this.SET_HOKEN_KU_DENCD(hoken_ho51, 532602);
                    this.SBL_SANTEI(hoken_ho51, rec, 5696, hoken_hoken_bangou, 1);
                    this.hoken[hoken_ho51].id_sum = -hoken_hoken_bangou;
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ho64) && this.GET_KEISAN_DATE() < 20070401);
                    this.SET_NUM(ref hoken_hoken_bangou, System.Math.Abs(this.MASTER_TEN(hoken_ho64)));
                    this.SET_HOKEN_KU_DENCD(hoken_ho64, 532603);
                    this.SBL_SANTEI(hoken_ho64, rec, 5697, hoken_hoken_bangou, 1);
                    this.hoken[hoken_ho64].id_sum = -hoken_hoken_bangou;
                this.HOKEN_END_IF();
                // These two checks are separate HOKEN_IF pairs, not part of the chain above. Each
                // can apply alongside one of the first three and alongside each other.
                this.HOKEN_IF(this.HOKEN_EXIST(hoken_ha29));
                    this.SET_NUM(ref hoken_hoken_bangou, System.Math.Abs(this.MASTER_TEN(hoken_ha29)));
                    this.SET_HOKEN_KU_DENCD(hoken_ha29, 532700);
                    this.SBL_SANTEI(hoken_ha29, rec, 4437, hoken_hoken_bangou, 1);
                    this.hoken[hoken_ha29].id_sum = -hoken_hoken_bangou;
                this.HOKEN_END_IF();
                this.HOKEN_IF(this.HOKEN_EXIST(hoken_ha51));
                    this.SET_NUM(ref hoken_hoken_bangou, System.Math.Abs(this.MASTER_TEN(hoken_ha51)));
                    this.SET_HOKEN_KU_DENCD(hoken_ha51, 532834);
                    this.SBL_SANTEI(hoken_ha51, rec, 14551, hoken_hoken_bangou, 1);
                    this.hoken[hoken_ha51].id_sum = -hoken_hoken_bangou;
                this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            /* 結果を加算 */
            this.ADD(ref santei_ten, kasan_ten);

            /* 結果を判定し成功か失敗か決定 */
            this.HOKEN_IF(santei_ten > 0);
                // Only a positive total counts here. A code left at 2233 becomes 532233, and a
                // rebuilt 8918 becomes 538918, before SET_HOKEN_KU_DENCD.
                this.ADD(ref tst_wk_hoken_ten, 530000);
                /* 保険区分転換コード仮付け */
                this.SET_HOKEN_KU_DENCD(rec, tst_wk_hoken_ten);
                this.SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, santei_ten);
            this.HOKEN_ELSE();
                // This is a real C# condition. When Hoken7Mode is false, nothing in the warning
                // test is evaluated, including the external call.
                if (HokenDefined.Hoken7Mode)
                {
                    // && stops at the first false test, and MI_SBL_GET_RONRI_KEKKA runs only when
                    // HO_FLAG() is true. The warning written uses halgo20_tmpstr4c.
                    this.HOKEN_IF((this.hoken[rec].HOKEN_GAI() == 0) &&
                                  ((this.HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(this.PHALGO_STRUCT(), rec, logic) : 0) == 0) &&
                                  ((byte)this.GET_NUM_hoken_mode(0) == 1));
                        this.SET_NUM(ref tmp_warnstr, HokenDefined.halgo20_tmpstr4c);
                        this.OUT_WARNINGMSG(tmp_warnstr);
                    this.HOKEN_END_IF();
                }
                // Reached when the points are zero or negative, for example after the -25 add-on
                // on a small value.
                this.SBL_JYOUTAI_KETUSTEI(rec,
                                          logic,
                                          HokenDefined.HO_MUKOU);               // 結果「無効」 
            this.HOKEN_END_IF();
        }
    }
}
