/*
 * Works out the daily inpatient base fee for the clinic logic numbers in MyLogic and then applies
 * reductions, workers' compensation rates and add-ons to it. CalcHP_Core first gets a fee category
 * from YushouShinryouMode and then picks the point slot by calculation date and length of stay,
 * through GetTenH2604, GetTenH2204 or an inline block for older dates. The base points in rvTen
 * pass through the base-class reduction helpers, a workers' compensation multiplier and a final
 * 0.9 or 0.8 scaling, and SANTEI records them. The local yousyoTen tracks the reduced figure that
 * cm_Gaihaku receives. When cm_Gaihaku returns false, the cm_* add-on routines are called on the
 * same record.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4585HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>
        /// Logic numbers handled by this class; GetLogicsHP turns these strings into a uint[]
        /// through ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-4585","0-4586","0-4587","0-4588","0-4658" };
        /// <summary>
        /// One entry per logic in MyLogic, returned as-is by ReadPast; the 21 and 19026 in each
        /// entry are the same figures that the discharge-support check in CalcHP_Core compares
        /// against.
        /// </summary>
        private string[] MyReadPast = {
                                          "4585,日,21,1,19026,0,0,0,1"
                                          , "4586,日,21,1,19026,0,0,0,1"
                                          , "4587,日,21,1,19026,0,0,0,1"
                                          , "4588,日,21,1,19026,0,0,0,1"
                                          , "4658,日,21,1,19026,0,0,0,1"
        };
        /// <summary>
        /// Returned unchanged by SBPhase.
        /// </summary>
        private short MySBPhase = SBPHASE_DEFAULT;

        private readonly int NCODE_FUKUSUU_KASAN              = 1416; //複数診療科目数加算
        private readonly int NCODE_YU_KANGOHAICHI_KASAN       = 1482; //有床診療所看護配置加算
        

        public SBL4585HP_JALTAZO202204()
        {
        }

        /// <summary>
        /// 計算日とロジック番号から有床診療所入院基本料の区分を返す
        /// </summary>
        /// <param name="logic">4585,4586,4587,4588,4658です</param>
        /// <returns>HokenDefined.NYUINKIHONRYO_*を返す</returns>
        public int YushouShinryouMode(int keisanDate, int logic)
        {
            int NYUIN_KIHONRYO_MODE = 0;
            HOKEN_IF(CHECK_KEISAN_HANNI(keisanDate, H2204_START_DATE, KEISAN_END_DATE));
                HOKEN_IF(logic == 4585);
                    SET_NUM(ref NYUIN_KIHONRYO_MODE, NYUINKIHONRYO_1);
                HOKEN_ELSE_IF(logic == 4586);
                    SET_NUM(ref NYUIN_KIHONRYO_MODE, NYUINKIHONRYO_2);
                HOKEN_ELSE_IF(logic == 4588);
                    SET_NUM(ref NYUIN_KIHONRYO_MODE, NYUINKIHONRYO_3);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(keisanDate, H1804_START_DATE, H2204_START_DATE));
                HOKEN_IF(logic == 4585);
                    SET_NUM(ref NYUIN_KIHONRYO_MODE, NYUINKIHONRYO_1);
                HOKEN_ELSE_IF(logic == 4588);
                    SET_NUM(ref NYUIN_KIHONRYO_MODE, NYUINKIHONRYO_2);
                HOKEN_END_IF();
            HOKEN_ELSE();
                // The plain switch is not a HOKEN_ call, so it is wrapped in HO_FLAG() to follow
                // the same flag the surrounding HOKEN_ELSE reads.
                if (HO_FLAG())
                {
                    switch (logic)
                    {
                        case 4585: NYUIN_KIHONRYO_MODE = NYUINKIHONRYO_1; break;
                        case 4586: NYUIN_KIHONRYO_MODE = NYUINKIHONRYO_2; break;
                        // 4587 falls through and shares category 3 with 4588.
                        case 4587:
                        case 4588: NYUIN_KIHONRYO_MODE = NYUINKIHONRYO_3; break;
                        case 4658: NYUIN_KIHONRYO_MODE = NYUINKIHONRYO_4; break;
                    };
                }
            HOKEN_END_IF();
            return NYUIN_KIHONRYO_MODE;
        }

        /// <summary>
        /// Picks the points, sequence slot, location slot and period label by category and stay
        /// length, in three brackets: up to 14 days, 15 to 30 days and over 30 days. For example, a
        /// 20-day stay in category 1 takes slot 4 of code 1321 with the label "15日以上30日以内". It
        /// returns 0 and leaves pstr untouched when HO_FLAG() is false or the mode matches none of
        /// the three categories.
        /// </summary>
        private int GetTenH2204(int mode, int NYUIN_KIKAN_NISUU, ref string pstr)
        {
            if (!HO_FLAG()) return (0);

            int ten = 0;

            HOKEN_IF(mode == NYUINKIHONRYO_1);
                HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                    // Each bracket passes the same slot number to GETTEN_CODE, SET_HOKEN_SEQ and
                    // SETDENCD_LOC, so the points, sequence and location all refer to one slot; a
                    // new bracket must keep the three in step.
                    SET_NUM(ref ten, GETTEN_CODE(113, 1321, 2, 760));
                    SET_HOKEN_SEQ(rec, 2);
                    SETDENCD_LOC(rec, 2);
                    SET_NUM(ref pstr, "14日以内");
                HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                    SET_NUM(ref ten, GETTEN_CODE(113, 1321, 4, 590));
                    SET_HOKEN_SEQ(rec, 4);
                    SETDENCD_LOC(rec, 4);
                    SET_NUM(ref pstr, "15日以上30日以内");
                HOKEN_ELSE();
                    SET_NUM(ref ten, GETTEN_CODE(113, 1321, 5, 200));
                    SET_HOKEN_SEQ(rec, 5);
                    SETDENCD_LOC(rec, 5);
                    SET_NUM(ref pstr, "31日以上");
                HOKEN_END_IF();
            HOKEN_ELSE_IF(mode == NYUINKIHONRYO_2);
                HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                    SET_NUM(ref ten, GETTEN_CODE(113, 1324, 2, 680));
                    SET_HOKEN_SEQ(rec, 2);
                    SETDENCD_LOC(rec, 2);
                    SET_NUM(ref pstr, "14日以内");
                HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                    SET_NUM(ref ten, GETTEN_CODE(113, 1324, 4, 510));
                    SET_HOKEN_SEQ(rec, 4);
                    SETDENCD_LOC(rec, 4);
                    SET_NUM(ref pstr, "15日以上30日以内");
                HOKEN_ELSE();
                    SET_NUM(ref ten, GETTEN_CODE(113, 1324, 5, 460));
                    SET_HOKEN_SEQ(rec, 5);
                    SETDENCD_LOC(rec, 5);
                    SET_NUM(ref pstr, "31日以上");
                HOKEN_END_IF();
            HOKEN_ELSE_IF(mode == NYUINKIHONRYO_3);
                // Category 3 uses slots 2, 3 and 4 rather than the 2, 4 and 5 used by categories 1
                // and 2.
                HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                    SET_NUM(ref ten, GETTEN_CODE(113, 40186, 2, 680));
                    SET_HOKEN_SEQ(rec, 2);
                    SETDENCD_LOC(rec, 2);
                    SET_NUM(ref pstr, "14日以内");
                HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                    SET_NUM(ref ten, GETTEN_CODE(113, 40186, 3, 510));
                    SET_HOKEN_SEQ(rec, 3);
                    SETDENCD_LOC(rec, 3);
                    SET_NUM(ref pstr, "15日以上30日以内");
                HOKEN_ELSE();
                    SET_NUM(ref ten, GETTEN_CODE(113, 40186, 4, 460));
                    SET_HOKEN_SEQ(rec, 4);
                    SETDENCD_LOC(rec, 4);
                    SET_NUM(ref pstr, "31日以上");
                HOKEN_END_IF();
            HOKEN_END_IF();
            return ten;
        }

        /// <summary>
        /// Reads points from the record's own slots through GETTEN_LOC, using MASTER_TEN(rec) as
        /// the value passed with each lookup. The mode argument is not consulted, so the slot
        /// layout of the record alone decides the result.
        /// </summary>
        private int GetTenH2604(int mode, int NYUIN_KIKAN_NISUU, ref string pstr)
        {
            if (!HO_FLAG()) return (0);

            int ten = 0;

            var JJRI_KIHON = 3;
            var JJRI_3_4  = 4;
            // When slot 3 yields 0 (with 0 passed as the lookup default), the 15–30 day and
            // over-30 day brackets shift up by one. For example, a 40-day stay then reads slot 5
            // instead of slot 4.
            if (GETTEN_LOC(rec, 3, 0) == 0)
            {
                JJRI_KIHON = 4;
                JJRI_3_4  = 5;
            }
            HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                SET_NUM(ref ten, GETTEN_LOC(rec, 2, MASTER_TEN(rec)));
                SET_HOKEN_SEQ(rec, 2);
                SETDENCD_LOC(rec, 2);
                SET_NUM(ref pstr, "14日以内");
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                SET_NUM(ref ten, GETTEN_LOC(rec, JJRI_KIHON, MASTER_TEN(rec)));
                SET_HOKEN_SEQ(rec, JJRI_KIHON);
                SETDENCD_LOC(rec, JJRI_KIHON);
                SET_NUM(ref pstr, "15日以上30日以内");
            HOKEN_ELSE();
                SET_NUM(ref ten, GETTEN_LOC(rec, JJRI_3_4, MASTER_TEN(rec)));
                SET_HOKEN_SEQ(rec, JJRI_3_4);
                SETDENCD_LOC(rec, JJRI_3_4);
                SET_NUM(ref pstr, "31日以上");
            HOKEN_END_IF();

            return ten;
        }

        /// <summary>
        /// Converts the "0-nnnn" strings in MyLogic into the numeric logic list.
        /// </summary>
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        public override string[] ReadPast() { return MyReadPast; }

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
        /// Passes all four arguments to the base implementation unchanged.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// The order of the stages matters. Base points come first, then the length-of-stay
        /// reductions, then the workers' compensation multiplier, then the first SANTEI. After that
        /// the add-ons run when cm_Gaihaku allows them, and the final 0.9 or 0.8 scaling is
        /// followed by a second SANTEI.
        /// </summary>
        protected override void CalcHP_Core()
        {
            
            int rvTen = 0;
            // Passed only to cm_NyuYouji_Youji_Kasan.
            int scode = SHINRYOSHO_KASAN;
            // Computed once and reused both for slot selection and for cm_ShinseiJi_NyuuJi_Kasan.
            int NYUIN_KIHONRYO_MODE = YushouShinryouMode(GET_KEISAN_DATE(), (int)logic);
            int yousyoTen = 0;
            int NYUIN_NISSU = 0;
            int SEQ_1ST_NYUIN = 0;
            int NYUIN_KIKAN_NISUU = 0;

            uint[] NyuinGensanRelatedHoken;
            // Filled by SBL_SEARCH_BY_LC; the loop below treats a -1 entry as the end of the valid
            // results.
            Array searchResult = new int[5];
            // Totals of base and summed points from other related records; only the workers'
            // compensation branch adds to them.
            float otherBaseTen = 0f;
            float otherSumTen = 0f;

            
            #region "共通処理１"


            // Starts from the master points, which stay in rvTen if no date branch below
            // overwrites them.
            SET_NUM(ref rvTen, MASTER_TEN(rec));

            // Fills the day count, the first-admission sequence flag and the stay length that
            // choose every bracket below.
            COUNT_NYUIN_KIKAN_NISUU(out NYUIN_NISSU, out SEQ_1ST_NYUIN, out NYUIN_KIKAN_NISUU);

            // Period label appended to the item name later; it stays empty when no bracket sets
            // it.
            string YUSHOSHINRYO_NISHIN_KOUMOKU = "";

  
            #endregion


            // The H2604 branch is tested first, so the H2204 branch that follows only catches
            // dates from H2204_START_DATE up to the H2604 start.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
                SET_NUM(ref rvTen, GetTenH2604(NYUIN_KIHONRYO_MODE, NYUIN_KIKAN_NISUU, ref YUSHOSHINRYO_NISHIN_KOUMOKU));
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, KEISAN_END_DATE));
                SET_NUM(ref rvTen, GetTenH2204(NYUIN_KIHONRYO_MODE, NYUIN_KIKAN_NISUU, ref YUSHOSHINRYO_NISHIN_KOUMOKU));
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, H2204_START_DATE));
                // The older date range has four brackets with an extra 7-day split and assigns
                // points only for categories 1 and 2.
                HOKEN_IF(NYUIN_KIHONRYO_MODE == NYUINKIHONRYO_1);
                    HOKEN_IF(NYUIN_KIKAN_NISUU <= 7);
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1321, 2, 810));
                        SET_HOKEN_SEQ(rec, 2);
                        SETDENCD_LOC(rec, 2);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "7日以内");
                    HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14);
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1321, 3, 660));
                        SET_HOKEN_SEQ(rec, 3);
                        SETDENCD_LOC(rec, 3);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "8日以上14日以内");
                    HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1321, 4, 490));
                        SET_HOKEN_SEQ(rec, 4);
                        SETDENCD_LOC(rec, 4);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "15日以上30日以内");
                    HOKEN_ELSE();
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1321, 5, 450));
                        SET_HOKEN_SEQ(rec, 5);
                        SETDENCD_LOC(rec, 5);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "31日以上");
                    HOKEN_END_IF();
                HOKEN_ELSE_IF(NYUIN_KIHONRYO_MODE == NYUINKIHONRYO_2);
                    HOKEN_IF(NYUIN_KIKAN_NISUU <= 7);
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1324, 2, 640));
                        SET_HOKEN_SEQ(rec, 2);
                        SETDENCD_LOC(rec, 2);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "7日以内");
                    HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14);
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1324, 3, 480));
                        SET_HOKEN_SEQ(rec, 3);
                        SETDENCD_LOC(rec, 3);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "8日以上14日以内");
                    HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1324, 4, 320));
                        SET_HOKEN_SEQ(rec, 4);
                        SETDENCD_LOC(rec, 4);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "15日以上30日以内");
                    HOKEN_ELSE();
                        SET_NUM(ref rvTen, GETTEN_CODE(113, 1324, 5, 280));
                        SET_HOKEN_SEQ(rec, 5);
                        SETDENCD_LOC(rec, 5);
                        SET_NUM(ref YUSHOSHINRYO_NISHIN_KOUMOKU, "31日以上");
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            //入院期間による減算
            SET_NUM(ref yousyoTen, rvTen);
            // yousyoTen holds the points before reductions. It takes the result of
            // SBL_NYUIN_GENGAKU only when GS.SBL_NYUIN_GAIHAKU is 1 and that call changed rvTen.
            SBL_NYUIN_GENGAKU(rec, ref rvTen);
            HOKEN_IF(GS.SBL_NYUIN_GAIHAKU == 1 && rvTen != yousyoTen);
                SET_NUM(ref yousyoTen, rvTen);
            HOKEN_END_IF();
            cm_H14NyuinGensan(rec, ref rvTen);
            // Snapshot taken so the H22 and H30 reductions can be detected; if either one changes
            // rvTen, yousyoTen follows the reduced value.
            int tenBeforeGensan = rvTen;
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref rvTen, yousyoTen);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref rvTen, yousyoTen);
            if (tenBeforeGensan != rvTen)
            {
                yousyoTen = rvTen;
            }

            // Logic numbers whose records on the same claim are checked for points already
            // adjusted away from their base.
            NyuinGensanRelatedHoken = new uint[] { 4585, 14813, 14814, 14815, 14816, 14817, 14818 };

            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
                //労災
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8)));
                    if (HO_FLAG())
                    {
                        hoken[rec].id_12 = rvTen;
                    }
                HOKEN_ELSE();
                    if (HO_FLAG())
                    {
                        float baseTen, sumTen;
                        foreach (uint relatedLogic in NyuinGensanRelatedHoken)
                        {
                            SBL_SEARCH_BY_LC(rec, relatedLogic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref searchResult);
                            foreach (int pri in searchResult)
                            {
                                if (pri == -1)
                                {
                                    break;
                                }
                                if (pri != rec && (GETRONRIKEKKA(pri, relatedLogic) & HO_HYOUKA) != 0 && hoken[pri].SHOCHI_ID3() != CM_KASAN)
                                {
                                    baseTen = hoken[pri].id_14;
                                    sumTen = hoken[pri].id_sum;
                                    if (baseTen != sumTen)
                                    {
                                        otherBaseTen += baseTen;
                                        otherSumTen += sumTen;
                                    }
                                }
                            }
                        }
                    }
                    HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                        // Rounding each record's 1.3 multiple separately can give a different
                        // total from rounding the combined base. When the two differ, this record
                        // takes the remainder, so that the group total equals R4SHA5NYU of the
                        // combined base times 1.3. With no other records, both sides are equal and
                        // the plain 1.3 multiple is used.
                        HOKEN_IF(R4SHA5NYU((otherBaseTen + rvTen) * 1.3) != otherSumTen + R4SHA5NYU(rvTen * 1.3));
                            SET_NUM(ref rvTen, R4SHA5NYU((otherBaseTen + rvTen) * 1.3) - otherSumTen);
                        HOKEN_ELSE();
                            SET_NUM(ref rvTen, R4SHA5NYU(rvTen * 1.3));
                        HOKEN_END_IF();

                        KasanRousaiCode(ref rec,  CM_KASAN, NCODE_KASAN_ROUSAI_NYUIN13, logic);     //この行は削除禁止

                    HOKEN_ELSE();

                        // Stays longer than 14 days use a 1.01 multiplier, and no cross-record
                        // adjustment is made.
                        SET_NUM(ref rvTen, R4SHA5NYU(rvTen * 1.01));

                        KasanRousaiCode(ref rec, CM_KASAN, NCODE_KASAN_ROUSAI_NYUIN101, logic);    //この行は削除禁止

                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            int TMP_PRI = SBL_SEARCH_1_BY_LC(rec, 5515, 5);
            // The 5515 record is processed only when the stay count is under 3, or exactly 3 with
            // SEQ_1ST_NYUIN equal to 0.
            HOKEN_IF(HOKEN_EXIST(TMP_PRI) && ((NYUIN_NISSU < 3) || (NYUIN_NISSU == 3 && SEQ_1ST_NYUIN == 0)));
                SBL_SANTEI_CK(TMP_PRI, 4, 0, 0, 0, 0, 0, 5515, MASTER_TEN(TMP_PRI));
            HOKEN_END_IF();


            // Records the points before the add-ons; a second SANTEI at the end records the value
            // again after the 0.9 or 0.8 scaling.
            SANTEI(rvTen);

            cm_AppendNyuinKikanStrToKoumokuMei(rec, YUSHOSHINRYO_NISHIN_KOUMOKU);

            int PRI_6327 = SBL_SEARCH_1_BY_LC(rec, 6327, 5);
            // Between H2404 and H2604, an existing 6327 record sets the third sequence to 21, 22
            // or 23 using the same 14 and 30 day brackets.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2404_START_DATE, H2604_START_DATE));
                HOKEN_IF(HOKEN_EXIST(PRI_6327));
                    HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                        SET_HOKEN_SEQ3(rec, 21);
                    HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                        SET_HOKEN_SEQ3(rec, 22);
                    HOKEN_ELSE();
                        SET_HOKEN_SEQ3(rec, 23);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            // The whole add-on block runs only when cm_Gaihaku returns false; it receives
            // yousyoTen, the reduced base, rather than the rvTen that may have been multiplied.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), yousyoTen));   //この行は削除禁止

                if (HO_FLAG())
                {
                    int SBL_8027TaiinJudoukanri_TaiinJudou = SBL_SEARCH_1_BY_LC(rec, 18027, 6);
                    int SBL_6277ZaitakuTsuuShidou_TaiinJudou = SBL_SEARCH_1_BY_LC(rec, 6277, 5);
                    // Looked up with the extra offset and flag arguments shown; its presence can
                    // stand in for the 21-day condition below.
                    int SBL_19026 = SBL_SEARCH_1_BY_LC(rec, 19026, 4, -20, 0, 0, 0, R_MUKOU_MUSHI_REC);

                    HOKEN_IF(HOKEN_EXIST(SBL_8027TaiinJudoukanri_TaiinJudou));
                        // 18027 is calculated only when 6277 also exists and either the stay is 21
                        // days or shorter or the 19026 record was found; in every other case 18027
                        // is set to HO_MUKOU.
                        HOKEN_IF(HOKEN_EXIST(SBL_6277ZaitakuTsuuShidou_TaiinJudou) && ((NYUIN_KIKAN_NISUU <= 21) ||
                            HOKEN_EXIST(SBL_19026)));
                            SBL_SANTEI(SBL_8027TaiinJudoukanri_TaiinJudou, rec, 18027, MASTER_TEN(SBL_8027TaiinJudoukanri_TaiinJudou), 1);
                        HOKEN_ELSE();
                            SBL_JYOUTAI_KETUSTEI(SBL_8027TaiinJudoukanri_TaiinJudou, 18027, HO_MUKOU);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                }

                cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());  //救急医療管理加算              //この行は削除禁止
                cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG()); //在宅患者緊急入院診療加算                                  //この行は削除禁止

                cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());      //この行は削除禁止

                // The infant and neonatal add-ons are skipped for ROUJIN_HOKEN and SEIHO_AGE70OVER
                // records.
                HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));

                    cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), scode);      //この行は削除禁止

                    cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), NYUIN_KIHONRYO_MODE);

                HOKEN_END_IF();

                cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), SANTEI_NANBYOU_KANJYA);

                // The special nursing add-ons apply only to logics 4588 and 4658.
                HOKEN_IF(logic == 4588 || logic == 4658);
                    cm_TokubetuKango_Kasan(rec, logic, HO_FLAG());

                    cm_TokubetuKangoHojyo_Kasan(rec, logic, HO_FLAG());
                HOKEN_END_IF();
                cm_Chiiki_Kasan(rec, logic, HO_FLAG());

                cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());       //この行は削除禁止

                cm_Ritou_Kasan(rec, logic, HO_FLAG());      //この行は削除禁止

                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());      //この行は削除禁止

                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());       //この行は削除禁止

                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());     //この行は削除禁止

                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());     //この行は削除禁止

                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());   //この行は削除禁止

                cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());    //この行は削除禁止


                cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());     //この行は削除禁止

                cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
                cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
                cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());

                // These add-ons are evaluated only from H2204_START_DATE onward.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, KEISAN_END_DATE));

                    cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());

                    cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), false);

                    cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());

                    cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());

                    cm_JyuuShouHifuKaiyou_Kasan(rec, logic, HO_FLAG());      //この行は削除禁止
                HOKEN_END_IF();
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1604_START_DATE, KEISAN_END_DATE));
                    cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());       //小児療養環境特別加算
                HOKEN_END_IF();

            HOKEN_END_IF();

            // When a 6006 check is found in R_1SHOHOU, rvTen is scaled down. For example, 760
            // points become 684 under 0.9 for ROUJIN_HOKEN or SEIHO_AGE70OVER records, and 608
            // under 0.8 otherwise.
            int PRI_SONOTA = CHECK_LC(R_1SHOHOU, 6006);

            HOKEN_IF(HOKEN_EXIST(PRI_SONOTA));
                HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)); 
                SET_NUM(ref rvTen, R4SHA5NYU(rvTen*0.9));
                HOKEN_ELSE(); 
                SET_NUM(ref rvTen, R4SHA5NYU(rvTen*0.8));
                HOKEN_END_IF();
            HOKEN_END_IF();

            SANTEI(rvTen) ;

        }

    }
}
