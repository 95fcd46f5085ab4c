/*
 * Computes the daily admission fee for one claim record under logic codes 1315, 18037 and 18038
 * and posts its add-ons, building on SBLBaseHP_JALTAZO201804. CalcHP only forwards to the base
 * class. CalcHP_Core takes the admission-period day count, gets the banded points from GetTenH2604
 * with no date switch, and copies them to ten_side. ten_side then takes reductions and add-ons
 * before SBL_SANTEI_CK records it, while ten keeps the banded value for the HOKEN_IF(ten) gate and
 * the reduction helpers. HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls, so the
 * statements between them run in C# whatever the condition, and calls outside those helpers test
 * HO_FLAG() directly.
 */
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    public class SBL1315HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// Logic codes handled, in the form ParseMyLogic converts for GetLogicsHP; CalcHP_Core and
        /// the band tables branch on the same codes through logic.
        /// </summary>
        string[] MyLogic =
        {
            "0-1315"
            , "0-18037"
            , "0-18038"
        };
        /// <summary>
        /// Returned as-is by ReadPast, one comma-separated entry per logic code.
        /// </summary>
        string[] MyReadPast =
        {
            "1315,入," + "0," + "1," + "1339," + "0" + "," + "0," + "0," + "1"
            , "18037,入," + "0," + "1," + "1339," + "0" + "," + "0," + "0," + "1"
            , "18038,入," + "0," + "1," + "1339," + "0" + "," + "0," + "0," + "1"
        };
        /// <summary>
        /// Returned by SBPhase; nothing in this class changes it.
        /// </summary>
        short MySBPhase = SBPHASE_DEFAULT;

        /// <summary>
        /// プログラムの初期化処理
        /// </summary>
        public SBL1315HP_JALTAZO201804()
            : base()
        {

        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        /// <summary>
        /// Init, STARTDATE and ENDDATE only forward to the base class.
        /// </summary>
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
        /// The arguments go to the base class only; CalcHP_Core reads the rec and logic members
        /// instead.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Fee and add-ons for record rec. ten_side is the amount recorded, so every change to it
        /// must happen before SBL_SANTEI_CK.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int NYUIN_KIKAN_NISUU = 0;//変数：治療日数
            int BI_KYUSEI = 0;//変数：微急性
            int JBI_KYUSEI = 0;//変数：樹肺微急性
            int SONOTA_KASAN = 0;//変数：その他加算
            // Sequence from the 6442 search; when it exists, the 14053 add-on row is charged.
            int nKasanKey = 0;//変数：加算 キー
            int ten = 0;
            int tmpHokenSEQ = 0;//一時保再SEQ
            // Takes both date outputs of MI_SBL_GET_NYUIN_PERIOD; only the day count is used.
            int DescDat = 0;

            #region 入院期間の取得
            ((ISBLFunction)SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out DescDat, out DescDat, out NYUIN_KIKAN_NISUU);
            #endregion

            #region 入院料
            SET_NUM(ref ten, 0);
            // No date range is checked here: GetTenH2604 alone supplies the base points. It
            // returns 0 when HO_FLAG() is false or when no band fits the logic and day count.
            SET_NUM(ref ten, GetTenH2604(NYUIN_KIKAN_NISUU));

            #region 入院期限
            int ten_side = ten;
            // The reduction is applied to the copy. ten becomes the reduced value only when
            // GS.SBL_NYUIN_GAIHAKU is 1 and the amount changed.
            SBL_NYUIN_GENGAKU(rec, ref ten_side, TRUE, TRUE, FALSE, FALSE);
            HOKEN_IF((GS.SBL_NYUIN_GAIHAKU == 1) && (ten != ten_side));
                SET_NUM(ref ten, ten_side);
            HOKEN_END_IF();
            #endregion

            #region 特定入院料の減算　個別
            // Another reduction on ten_side, done before the HOKEN_IF(ten) gate so the gate still
            // sees the value set above.
            cm_H14TokuteiNyuinGensan(rec, ref ten_side);
            #endregion

            // All remaining searches, the SBL_SANTEI_CK record and the add-on helpers depend on
            // ten.
            HOKEN_IF(ten);
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H14_START_DATE, KEISAN_END_DATE));
                    JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6131, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    BI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6132, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    SONOTA_KASAN = SBL_SEARCH_1_BY_LC(rec, 6279, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);

                    JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6131, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    BI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6132, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    SONOTA_KASAN = SBL_SEARCH_1_BY_LC(rec, 6279, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    nKasanKey = SBL_SEARCH_1_BY_LC(rec, 6442, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    // Every add-on follows one pattern: reuse an existing row from the search,
                    // otherwise insert one right after rec when HO_FLAG() holds, then charge it
                    // once at master points. The pairs are 6442 to 14053, 6279 to 18045, 6131 to
                    // 18046 and 6132 to 18047.
                    HOKEN_IF(HOKEN_EXIST(nKasanKey));
                        tmpHokenSEQ = SBL_SEARCH_1_BY_LC(rec, 14053, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_NOT_EXIST(tmpHokenSEQ));
                            // Plain C# if around InsertKo2, since it is not a HOKEN_ helper; rec
                            // goes by ref and the insert may change it.
                            if (HO_FLAG())
                            {
                                tmpHokenSEQ = rec + 1;
                                ((IMCINF07)HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmpHokenSEQ, logic,
                                    NYUIN_SONOTA, 1574, 0);
                            }
                        HOKEN_END_IF();


                        HOKEN_IF(HOKEN_EXIST(tmpHokenSEQ));
                            SBL_SANTEI(tmpHokenSEQ, rec, 14053, MASTER_TEN(tmpHokenSEQ), 1);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                    HOKEN_IF(HOKEN_EXIST(SONOTA_KASAN));
                        tmpHokenSEQ = SBL_SEARCH_1_BY_LC(rec, 18045, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_NOT_EXIST(tmpHokenSEQ));
                            if (HO_FLAG())
                            {
                                tmpHokenSEQ = rec + 1;
                                ((IMCINF07)HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmpHokenSEQ, logic, 
                                    NYUIN_SONOTA, 40218, 0);
                            }
                        HOKEN_END_IF();

                        HOKEN_IF(HOKEN_EXIST(tmpHokenSEQ));
                            SBL_SANTEI(tmpHokenSEQ, rec, 18045, MASTER_TEN(tmpHokenSEQ), 1);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                    HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                        tmpHokenSEQ = SBL_SEARCH_1_BY_LC(rec, 18046, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_NOT_EXIST(tmpHokenSEQ));
                            if (HO_FLAG())
                            {
                                tmpHokenSEQ = rec + 1;
                                ((IMCINF07)HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmpHokenSEQ, logic, 
                                    NYUIN_SONOTA, 40219, 0);
                            }
                        HOKEN_END_IF();

                        HOKEN_IF(HOKEN_EXIST(tmpHokenSEQ));
                            SBL_SANTEI(tmpHokenSEQ, rec, 18046, MASTER_TEN(tmpHokenSEQ), 1);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                    HOKEN_IF(HOKEN_EXIST(BI_KYUSEI));
                        tmpHokenSEQ = SBL_SEARCH_1_BY_LC(rec, 18047, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_NOT_EXIST(tmpHokenSEQ));
                            if (HO_FLAG())
                            {
                                tmpHokenSEQ = rec + 1;
                                ((IMCINF07)HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmpHokenSEQ, logic, 
                                    NYUIN_SONOTA, 40220, 0);
                            }
                        HOKEN_END_IF();

                        HOKEN_IF(HOKEN_EXIST(tmpHokenSEQ));
                            SBL_SANTEI(tmpHokenSEQ, rec, 18047, MASTER_TEN(tmpHokenSEQ), 1);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                    // The variables are reused for 18028 and 6280. 18028 is charged only when 6280
                    // is present, rec is the admission start and NENREI() is under 15; otherwise
                    // it is set to HO_MUKOU. Example: age 14 at admission start with both items
                    // present is charged.
                    JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 18028, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    BI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6280, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                        HOKEN_IF(HOKEN_EXIST(BI_KYUSEI) && hoken[rec].IS_NYUIN_KAISHI() && hoken[rec].NENREI() < 15);
                            SBL_SANTEI(JBI_KYUSEI, rec, 18028, MASTER_TEN(JBI_KYUSEI), 1);
                        HOKEN_ELSE();
                            SBL_JYOUTAI_KETUSTEI(JBI_KYUSEI, 18028, HO_MUKOU);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                // Outside the H14_START_DATE range, ten_side is changed directly: ADD 100 or SUB
                // 500, depending on which of JBI_KYUSEI and BI_KYUSEI exists.
                HOKEN_ELSE();
                    HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                        ADD(ref ten_side, 100);
                    HOKEN_ELSE_IF(HOKEN_EXIST(BI_KYUSEI));
                        SUB(ref ten_side, 500);
                    HOKEN_END_IF();
                HOKEN_END_IF();
                // The 5465 item is charged at its own master points when rec is the admission
                // start, independent of the date check above.
                JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 5465, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                HOKEN_IF(hoken[rec].IS_NYUIN_KAISHI() && HOKEN_EXIST(JBI_KYUSEI));
                    SBL_SANTEI(JBI_KYUSEI, rec, 5465, hoken[JBI_KYUSEI].MASTER_TEN(), 1);
                HOKEN_END_IF();

                // Two reductions on ten_side, both also given the banded ten; they must precede
                // SBL_SANTEI_CK for the recorded amount to include them.
                cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ten_side, ten);
                H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten_side, ten);
                #region 診療報酬の算定を行う
                // Records the final ten_side for rec under logic.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten_side);
                #endregion

                #region 外泊等による特例
                // The two add-ons inside run only when cm_Gaihaku returns false; the eight helpers
                // below run either way under the HOKEN_IF(ten) gate.
                HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ten));
                    cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                    cm_Ritou_Kasan(rec, logic, HO_FLAG());
                HOKEN_END_IF();
                #endregion

                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            #endregion
        }

        /// <summary>
        /// Band table: the logic code and day count pick a SETDENCD_LOC position, and GETTEN_LOC
        /// reads its points from rec's master points. Example: 18037 with 10 days gives position 3;
        /// 18037 with 15 days gives 0, and no position is set.
        /// </summary>
        public int GetTenH2604(int NYUIN_KIKAN_NISUU)
        {
            // Returns 0 without setting any position when HO_FLAG() is false.
            if (!HO_FLAG())
            {
                return 0;
            }
            int ten = 0;
            int denCdPos = 0;
            if (logic == 1315)
            {
                // Under 1315, days 1 to 3 map to position 7, ahead of 1 and 2, so positions are
                // not in day order.
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    denCdPos = 7;
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    denCdPos = 1;
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    denCdPos = 2;
                }
            }
            else if (logic == 18037)
            {
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    denCdPos = 1;
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    denCdPos = 2;
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    denCdPos = 3;
                }
            }
            else if (logic == 18038)
            {
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    denCdPos = 1;
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    denCdPos = 2;
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    denCdPos = 3;
                }
                else if (NYUIN_KIKAN_NISUU <= 60)
                {
                    denCdPos = 4;
                }
            }

            // 0 means no band matched: no lookup is done and 0 is returned.
            if (denCdPos > 0)
            {
                ten = (int)GETTEN_LOC(rec, denCdPos, MASTER_TEN(rec));
                SETDENCD_LOC(rec, denCdPos);
            }

            return ten;
        }
        /// <summary>
        /// Band table built on GETTEN_CODE with band index 0 to 3. Positions match GetTenH2604, and
        /// the 15–60 day band exists only for 18038. Example: 50 days under 18038 gives index 3 and
        /// position 4; under 1315 it gives 0.
        /// </summary>
        public int GetTenH2204(int NYUIN_KIKAN_NISUU)
        {
            if (!HO_FLAG())
            {
                return 0;
            }
            int ten = 0;

            HOKEN_IF(NYUIN_KIKAN_NISUU <= 3); // 1～3日
                SET_NUM(ref ten, GETTEN_CODE(113, 1032, 0, TEN_NYU_KYUMEI_KYU2_1_3()));
                HOKEN_IF(logic == 1315);
                    SETDENCD_LOC(rec, 7);
                HOKEN_ELSE();
                    SETDENCD_LOC(rec, 1);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 7); // 4～7日
                SET_NUM(ref ten, GETTEN_CODE(113, 1032, 1, TEN_NYU_KYUMEI_KYU2_4_7()));
                HOKEN_IF(logic == 1315);
                    SETDENCD_LOC(rec, 1);
                HOKEN_ELSE();
                    SETDENCD_LOC(rec, 2);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14); // 8～14日
                SET_NUM(ref ten, GETTEN_CODE(113, 1032, 2, TEN_NYU_KYUMEI_KYU2_8_14()));
                HOKEN_IF(logic == 1315);
                    SETDENCD_LOC(rec, 2);
                HOKEN_ELSE();
                    SETDENCD_LOC(rec, 3);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(logic == 18038 && NYUIN_KIKAN_NISUU <= 60);
                SET_NUM(ref ten, GETTEN_CODE(113, 40188, 3, TEN_NYU_KYUMEI_KYU4_15_60()));
                SETDENCD_LOC(rec, 4);
            HOKEN_END_IF();
            return ten;
        }
    }
}
