/*
 * Declares the logic entry "0-4420" and computes a points value in santei_ten and a working code
 * in tst_wk_hoken_ten from the level GET_YOUKAIGO_KUBUN returns for rec. Both are then rewritten
 * when one of five related records found by SBL_SEARCH_1_BY_LC exists and the calculation date
 * falls in the ranges checked. Branching is expressed through the inherited HOKEN_IF,
 * HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls, nested here in matched pairs. A non-zero
 * result sets the code on rec and calls SBL_SANTEI_CK. Zero marks rec HO_MUKOU, after an optional
 * warning.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [GuidAttribute("241fbf00-ff1f-486e-a31e-33cd78144114")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4420HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4420" };
        private string[] MyReadPast = { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4420HP()
        {
        }

        /// <summary>
        /// The entry string is turned into numbers by the inherited ParseMyLogic. The empty
        /// MyReadPast means ReadPast returns no entries.
        /// </summary>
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
            // hoken_ha51 starts at -1 unlike the others, but all five search results are
            // overwritten by plain assignments before any HOKEN_EXIST test reads them.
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

            // The level read here selects both the step added to the code and the point table. A
            // value matching none of the six levels leaves the code at 4300 and the points at 0
            // before the adjustments below.
            youkaigo_kubun = this.GET_YOUKAIGO_KUBUN(rec);

            tst_wk_hoken_ten = 4300;
            santei_ten = 0;
            /* 要介護度別 */
            this.HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_SHIEN);
                // The level adds 1, 11, 21, 31, 41 or 51. For example, YOUKAIGO_3 turns 4300 into
                // 4331.
                this.ADD(ref tst_wk_hoken_ten, 1);
                // KAIGO_GETTEN picks one of the four listed point values for this level.
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1214, 1081, 798, 743 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1);
                this.ADD(ref tst_wk_hoken_ten, 11);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1239, 1123, 840, 948 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_2);
                this.ADD(ref tst_wk_hoken_ten, 21);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1279, 1190, 907, 1017 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3);
                this.ADD(ref tst_wk_hoken_ten, 31);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1319, 1257, 974, 1085 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_4);
                this.ADD(ref tst_wk_hoken_ten, 41);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1359, 1325, 1042, 1154 }));
            this.HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_5);
                this.ADD(ref tst_wk_hoken_ten, 51);
                this.SET_NUM(ref santei_ten, this.KAIGO_GETTEN(new int[] { 1399, 1392, 1109, 1222 }));
            this.HOKEN_END_IF();

            // Splits the code with integer arithmetic before any branch rewrites it. For 4331,
            // dcalc_ten1 is 4300 (4331 / 100 = 43, times 100), dcalc_sute1 is 31 and dcalc_kuj is
            // 1. Later steps read these saved parts, not the rewritten code.
            this.SET_NUM(ref dcalc_ten1, tst_wk_hoken_ten / 100 * 100);
            this.SET_NUM(ref dcalc_sute1, tst_wk_hoken_ten % 100);
            this.SET_NUM(ref dcalc_kuj, tst_wk_hoken_ten % 10);

            // Every reduction below sits inside this range check from H15_START_DATE to
            // KEISAN_END_DATE.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
                // These are plain assignments, so the five searches run and store their results
                // whatever the date check found. Only the HOKEN_EXIST tests after them are nested
                // inside it.
                hoken_ho29 = this.SBL_SEARCH_1_BY_LC(rec, 5481, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ho51 = this.SBL_SEARCH_1_BY_LC(rec, 5482, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ho64 = this.SBL_SEARCH_1_BY_LC(rec, 5483, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ha29 = this.SBL_SEARCH_1_BY_LC(rec, 5484, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hoken_ha51 = this.SBL_SEARCH_1_BY_LC(rec, 5485, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                // The five search results are tested in this order through HOKEN_ELSE_IF. Each
                // kind subtracts a base for its logic group and adds a new one.
                this.HOKEN_IF(this.HOKEN_EXIST(hoken_ho29));
                    this.HOKEN_IF((this.logic == 4405) || (this.logic == 4406) || (this.logic == 4407));
                        this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 2200 + 8000);
                    this.HOKEN_ELSE_IF((this.logic == 4413) || (this.logic == 4414));
                        this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 3100 + 8300);
                    this.HOKEN_ELSE_IF((this.logic == 4418) || (this.logic == 4419) || (this.logic == 4420));
                        // For logic 4420 and code 4331: 4331 - 4100 + 8500 gives 8731.
                        this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 4100 + 8500);
                    this.HOKEN_ELSE_IF(this.logic == 4423);
                        this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 5100 + 8800);
                    this.HOKEN_END_IF();
                    // Takes one off the rewritten code when the saved last digit is 5 or more. The
                    // same check follows every rewrite below.
                    this.HOKEN_IF(dcalc_kuj >= 5);
                        this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                    this.HOKEN_END_IF();
                    // The points are scaled by 0.7, and R4SHA5NYU turns the double product into
                    // the int stored.
                    this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                // From here each later kind also checks a range starting at H1710_START_DATE.
                // Inside that range only the points are cut, and only for the listed logic
                // numbers. Outside it, the code is rebuilt as well.
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ho51));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        // When logic is 4420 it is in this list, so only the 0.7 point cut applies
                        // in the later range.
                        this.HOKEN_IF((logic == 4992) || (logic == 4994) || (logic == 4407) || (logic == 4982) || (logic == 4420) || (logic == 4987));
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4407) ||
                                      (logic == 4420));
                            this.HOKEN_IF(logic == 4407);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 2400 + 9000);
                            // For logic 4420 and code 4331: 4331 - 4300 + 9500 gives 9531. The
                            // full 4300 start is removed, so the level step 31 stays as the last
                            // two digits.
                            this.HOKEN_ELSE_IF(logic == 4420);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 4300 + 9500);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.7)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                // Same shape as the previous kind, but the points are scaled by 0.9 and the new
                // bases are 9100 and 9600.
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ho64));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        this.HOKEN_IF((logic == 4992) || (logic == 4994) || (logic == 4407) || (logic == 4982) || (logic == 4420) || (logic == 4987));
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4407) ||
                                      (logic == 4420));
                            this.HOKEN_IF(logic == 4407);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 2400 + 9100);
                            this.HOKEN_ELSE_IF(logic == 4420);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 4300 + 9600);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                // This kind takes a flat 12 points off instead of applying a ratio, and its logic
                // list is wider than the other kinds' lists.
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ha29));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        this.HOKEN_IF((logic == 4405) || (logic == 4406) || (logic == 4407) ||
                                      (logic == 4608) || (logic == 4609) || (logic == 4982) ||
                                      (logic == 4418) || (logic == 4419) || (logic == 4420) ||
                                      (logic == 4985) || (logic == 4986) || (logic == 4987) ||
                                      (logic == 4992) || (logic == 4994));
                            this.SET_NUM(ref santei_ten, santei_ten - 12);
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4405) ||
                                      (logic == 4406) ||
                                      (logic == 4407) ||
                                      (logic == 4418) ||
                                      (logic == 4419) ||
                                      (logic == 4420));
                            this.HOKEN_IF((logic == 4405) ||
                                          (logic == 4406) ||
                                          (logic == 4407));
                                // The code is rebuilt from the saved dcalc_ten1 rather than a
                                // fixed constant. The hundreds part becomes 9200, and 60 is added
                                // for each hundred above 2200.
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - dcalc_ten1 + 9200.0);
                                this.ADD(ref tst_wk_hoken_ten, (dcalc_ten1 - 2200.0) / 100.0 * 60.0);
                            this.HOKEN_ELSE_IF((logic == 4418) || (logic == 4419) || (logic == 4420));
                                // For logic 4420 and code 4331: 4331 - 4300 + 9700 = 9731, then
                                // (4300 - 4100) / 100 × 60 = 120 is added, giving 9851. The
                                // expressions are double because dcalc_ten1 is double. C# has no
                                // implicit double-to-int conversion, so the SET_NUM and ADD
                                // overloads called here do that conversion.
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - dcalc_ten1 + 9700.0);
                                this.ADD(ref tst_wk_hoken_ten, (dcalc_ten1 - 4100.0) / 100.0 * 60.0);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, santei_ten - 12);
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                // Uses 0.9 like the ho64 kind, with new bases 9400 and 9900.
                this.HOKEN_ELSE_IF(this.HOKEN_EXIST(hoken_ha51));
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        this.HOKEN_IF((logic == 4992) || (logic == 4994) || (logic == 4407) || (logic == 4982) || (logic == 4420) || (logic == 4987));
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_ELSE();
                        /* 通常計算 */
                        this.HOKEN_IF((logic == 4407) ||
                                      (logic == 4420));
                            this.HOKEN_IF(logic == 4407);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 2400 + 9400);
                            this.HOKEN_ELSE_IF(logic == 4420);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 4300 + 9900);
                            this.HOKEN_END_IF();
                            this.HOKEN_IF(dcalc_kuj >= 5);
                                this.SET_NUM(ref tst_wk_hoken_ten, tst_wk_hoken_ten - 1);
                            this.HOKEN_END_IF();
                            this.SET_NUM(ref santei_ten, this.R4SHA5NYU(santei_ten * 0.9)); //減点率
                        this.HOKEN_END_IF();
                    this.HOKEN_END_IF();
                this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            /* 結果を加算 */
            this.ADD(ref santei_ten, kasan_ten);

            /* 結果を判定し成功か失敗か決定 */
            this.HOKEN_IF(santei_ten != 0);
                // Makes the code six digits before SET_HOKEN_KU_DENCD receives it, so 9531 becomes
                // 239531. The test is != 0, so a negative result from the flat 12-point cut also
                // takes this path.
                this.ADD(ref tst_wk_hoken_ten, 230000);
                /* 保険区分転換コード仮付け */
                this.SET_HOKEN_KU_DENCD(rec, tst_wk_hoken_ten);
                this.SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, santei_ten);
            this.HOKEN_ELSE();
                // This is a real C# condition, unlike the HOKEN_ calls around it. When Hoken7Mode
                // is false, the warning test and its external call are never evaluated.
                if (HokenDefined.Hoken7Mode)
                {
                    // && stops at the first false test. The ternary calls MI_SBL_GET_RONRI_KEKKA
                    // only when HO_FLAG() is true; otherwise the test uses 0, which satisfies ==
                    // 0. The warning needs all three tests to hold.
                    this.HOKEN_IF((this.hoken[rec].HOKEN_GAI() == 0) &&
                                  ((this.HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(this.PHALGO_STRUCT(), rec, logic) : 0) == 0) &&
                                  ((byte)this.GET_NUM_hoken_mode(0) == 1));
                        this.SET_NUM(ref tmp_warnstr, HokenDefined.halgo20_tmpstr4b);
                        this.OUT_WARNINGMSG(tmp_warnstr);
                    this.HOKEN_END_IF();
                }
                // Reached for a zero result. rec gets HO_MUKOU whether or not a warning was
                // written.
                this.SBL_JYOUTAI_KETUSTEI(rec,
                                          logic,
                                          HokenDefined.HO_MUKOU);               // 結果「無効」 
            this.HOKEN_END_IF();
        }

    }
}
