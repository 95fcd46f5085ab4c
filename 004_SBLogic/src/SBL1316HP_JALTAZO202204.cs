/*
 * Computes the inpatient base points for logic numbers 1316, 18035 and 18036 by overriding the
 * hooks of SBLBaseHP_JALTAZO202204. The getters supply the logic list, past-reference parameters
 * and phase to the engine. CalcHP_Core works on the inherited record rec: GetTenH2604 turns the
 * admission-day count into a period band and point value. Band 3 can be extended to 25 or 30 days
 * when JyoukaOrECMO or ZoukiIshoku holds. The core then adds or records companion items, reduces
 * and records the base value, and runs the add-on calls. The HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF
 * calls come in matched pairs and do not skip C# statements, so some steps also test HO_FLAG().
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    public class SBL1316HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>
        /// Logic numbers in "0-number" text form, parsed by ParseMyLogic for GetLogicsHP; they
        /// match the three values accepted in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = new string[]{"0-1316", "0-18035", "0-18036"};
        /// <summary>
        /// Past-reference parameters returned by ReadPast; the four entries share every field
        /// except the leading code (1316, 1317, 18035, 18036).
        /// </summary>
        private string[] MyReadPast = new string[]{
            @"1316,入,0,1,1339,0,0,0,1",@"1317,入,0,1,1339,0,0,0,1",@"18035,入,0,1,1339,0,0,0,1",@"18036,入,0,1,1339,0,0,0,1",
        };    //  入院期間算定用のパラメータ
        
        /// <summary>
        /// Phase value returned by SBPhase; it stays at the shared default.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;    // 処理モード

        public SBL1316HP_JALTAZO202204()
            : base()
        {
        }

        /// <summary>
        /// アルゴリズムモジュールが管理するロジックを配列で返してください。
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 算定レセ電の過去参照対象を配列で返します。
        /// </summary>
        /// <returns>文字配列</returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// このアルゴリズムの計算モードを返します。
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 初期化をします。
        /// </summary>
        /// <param name="oVT">算定エンジンから渡す初期パラメータ</param>
        public override void Init(object[] oVT)
        {
            // Forwards unchanged to the base class; no module state is prepared here.
            base.Init(oVT);
        }


        /// <summary>
        /// アルゴリズムモジュールの終了日を返します。
        /// </summary>
        /// <returns>yyyyMMdd形式の数値</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 入院算定エンジンで呼ばれる点数計算の心臓部
        /// </summary>
        /// <param name="AlgoHandle">算定エンジンハンドル</param>
        /// <param name="AlgoRec">処理対象のレセ電</param>
        /// <param name="Algologic">アルゴリズムモジュールのロジック番号(0はマスタ登録)</param>
        /// <param name="Algo_Hoken_if_buf">現在処理中のアルゴリズム保険集合タイプ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Passes the engine handle, record, logic and condition buffer straight to the base
            // implementation.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region 点数計算の本体

        /// <summary>
        /// 算定エンジンから呼ばれるメイン算定処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // chotekiKenshuRec is reused for three searches (6131, 18028, 5465), so each block
            // reads the value assigned just before it.
            int chotekiKenshuRec = 0;
            int koushuRitouRec = 0;
            int karioshi = -1;
            int chotekiRec = 0;
            int tenNyu = 0;
            int tenNyu_M = 0;
            int nEnchouRec = 0;
            // Filled by MI_SBL_GET_NYUIN_PERIOD with the admission-day count that GetTenH2604 maps
            // to a band.
            int nNyuinKikanNissu = 0;
            int nyuinMonths = 0;
            int nyuinDays = 0;


            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nNyuinKikanNissu);
            //点数設定日付
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Starting at zero means an unmatched band leaves tenNyu at 0, which sends the later
            // HOKEN_IF(tenNyu) to its HO_MUKOU branch.
            SET_NUM(ref tenNyu, 0);

            // By the END_IF count below, this check closes just before the later HOKEN_ELSE, so
            // that ELSE pairs with the date-range check above.
            HOKEN_IF(logic == 1316 || logic == 18035 || logic == 18036);

            // GetTenH2604 gives 0 when HO_FLAG() is false or no band matches; for example, logic
            // 18035 on day 28 with neither extension true gives 0.
            SET_NUM(ref tenNyu, GetTenH2604(rec, nNyuinKikanNissu));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Four presence checks, each driving one companion-item block below.
            chotekiKenshuRec = SBL_SEARCH_1_BY_LC(rec, 6131, 6);
            chotekiRec = SBL_SEARCH_1_BY_LC(rec, 6132, 6);
            koushuRitouRec = SBL_SEARCH_1_BY_LC(rec, 6279, 6);
            karioshi = SBL_SEARCH_1_BY_LC(rec, 6442, 6);

            // Block pattern: look for companion 14053; if it is absent and HO_FLAG() is set,
            // insert one at rec + 1 with code 1574; if one exists afterwards, record it under
            // 14053 at its master points.
            HOKEN_IF(HOKEN_EXIST(karioshi));
            nEnchouRec = SBL_SEARCH_1_BY_LC(rec, 14053, 6);
            HOKEN_IF(HOKEN_NOT_EXIST(nEnchouRec));
            // A C# if is required here because HOKEN_IF does not prevent the insert call from
            // executing.
            if (HO_FLAG())
            {
                nEnchouRec = rec + 1;
                // rec and nEnchouRec go by ref, so the checks after the insert use the values
                // InsertKo2 leaves in them.
                HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref nEnchouRec, logic, HokenDefined.NYUIN_SONOTA, 1574, 0);
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(nEnchouRec));
            SBL_SANTEI(nEnchouRec, rec, 14053, MASTER_TEN(nEnchouRec));
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Same pattern for the 6279 record: companion 18045, inserted with code 40218.
            HOKEN_IF(HOKEN_EXIST(koushuRitouRec));
            nEnchouRec = SBL_SEARCH_1_BY_LC(rec, 18045, 6);
            HOKEN_IF(HOKEN_NOT_EXIST(nEnchouRec));
            if (HO_FLAG())
            {
                nEnchouRec = rec + 1;
                HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref nEnchouRec, logic, HokenDefined.NYUIN_SONOTA, 40218, 0);
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(nEnchouRec));
            SBL_SANTEI(nEnchouRec, rec, 18045, MASTER_TEN(nEnchouRec));
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Same pattern for the 6131 record: companion 18046, inserted with code 40219.
            HOKEN_IF(HOKEN_EXIST(chotekiKenshuRec));
            nEnchouRec = SBL_SEARCH_1_BY_LC(rec, 18046, 6);
            HOKEN_IF(HOKEN_NOT_EXIST(nEnchouRec));
            if (HO_FLAG())
            {
                nEnchouRec = rec + 1;
                HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref nEnchouRec, logic, HokenDefined.NYUIN_SONOTA, 40219, 0);
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(nEnchouRec));
            SBL_SANTEI(nEnchouRec, rec, 18046, MASTER_TEN(nEnchouRec));
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Same pattern for the 6132 record: companion 18047, inserted with code 40220.
            HOKEN_IF(HOKEN_EXIST(chotekiRec));
            nEnchouRec = SBL_SEARCH_1_BY_LC(rec, 18047, 6);
            HOKEN_IF(HOKEN_NOT_EXIST(nEnchouRec));
            if (HO_FLAG())
            {
                nEnchouRec = rec + 1;
                HokenDefined.HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref nEnchouRec, logic, HokenDefined.NYUIN_SONOTA, 40220, 0);
            }
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(nEnchouRec));
            SBL_SANTEI(nEnchouRec, rec, 18047, MASTER_TEN(nEnchouRec));
            HOKEN_END_IF();
            HOKEN_END_IF();
            
            // Reassigned only after the 6131 and 6132 blocks above have used the earlier results.
            chotekiKenshuRec = SBL_SEARCH_1_BY_LC(rec, 18028, 6);
            chotekiRec = SBL_SEARCH_1_BY_LC(rec, 6280, 6);
            HOKEN_IF(HOKEN_EXIST(chotekiKenshuRec));
            // 18028 is recorded only with a 6280 record present, on an admission-start day and at
            // an age under 15; in any other case it is set to HO_MUKOU.
            HOKEN_IF(HOKEN_EXIST(chotekiRec) && hoken[rec].IS_NYUIN_KAISHI() && hoken[rec].NENREI() < 15); 
                SBL_SANTEI(chotekiKenshuRec, rec, 18028, MASTER_TEN(chotekiKenshuRec));
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(chotekiKenshuRec, 18028, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_END_IF();
           
            chotekiKenshuRec = SBL_SEARCH_1_BY_LC(rec, 5465, 6);
            // 5465 is recorded at its own master points on an admission-start day only.
            HOKEN_IF(hoken[rec].IS_NYUIN_KAISHI() && HOKEN_EXIST(chotekiKenshuRec));
                SBL_SANTEI(chotekiKenshuRec, rec, 5465, hoken[chotekiKenshuRec].MASTER_TEN());
            HOKEN_END_IF();
            // Closes the H14 date range; the next END_IF closes the logic-number check.
            HOKEN_END_IF();

            HOKEN_END_IF();
            // Outside the H10 date range the base is rec's own master points rather than a band
            // value.
            HOKEN_ELSE();

            SET_NUM(ref tenNyu, hoken[rec].MASTER_TEN());
            // From 20030401 on, with no 6133 record, the master value is multiplied by 1.05 from
            // H1804_START_DATE on and by 0.95 before it; for example, 800 points gives 840.0 or
            // 760.0 to R4SHA5NYU.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20030401, HokenDefined.KEISAN_END_DATE));
                chotekiKenshuRec = SBL_SEARCH_1_BY_LC(rec, 6133, 6);
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    // 項番600701080の入院基本料等加算届出がない
                    HOKEN_IF(HOKEN_NOT_EXIST(chotekiKenshuRec));
                        //基本料
                        SET_NUM(ref tenNyu, R4SHA5NYU(tenNyu * 1.05));
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    HOKEN_IF(HOKEN_NOT_EXIST(chotekiKenshuRec));
                        //基本料
                        SET_NUM(ref tenNyu, R4SHA5NYU(tenNyu * 0.95));
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // tenNyu_M carries the reductions, while tenNyu remains the base given to the later
            // calls unless the GAIHAKU rule copies the reduced value back.
            tenNyu_M = tenNyu;

            SBL_NYUIN_GENGAKU(rec, ref tenNyu_M, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            // With SBL_NYUIN_GAIHAKU set to 1 and a change made by SBL_NYUIN_GENGAKU, tenNyu takes
            // the reduced value as well.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && tenNyu != tenNyu_M);
                SET_NUM(ref tenNyu, tenNyu_M);
            HOKEN_END_IF();
            // Only tenNyu_M is adjusted by this call.
            cm_H14TokuteiNyuinGensan(rec, ref tenNyu_M);

            // A non-zero base runs the recording and add-on steps up to the HOKEN_ELSE; a zero
            // base sets rec to HO_MUKOU for this logic.
            HOKEN_IF(tenNyu);
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref tenNyu_M, tenNyu);

            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref tenNyu_M, tenNyu);
                            // Records rec under the current logic with tenNyu_M after both
                            // reductions above.
                            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, tenNyu_M);

            // The two add-ons inside depend on cm_Gaihaku returning false; they still execute and
            // get HO_FLAG(), like every call inside a HOKEN_IF.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), tenNyu));
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                cm_Ritou_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            // The remaining add-ons run in the non-zero-base branch, each given rec, logic and
            // HO_FLAG().
            cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());

            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());

            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

        /// <summary>
        /// メイン処理内で使用する点数取得関数
        /// EBPへの対応のため2022/4/1以降
        /// </summary>
        /// <param name="NYUIN_KIKAN_NISUU"></param>
        /// <returns>基本料</returns>
        public Int32 GetTenH2604(int rec, int NYUIN_KIKAN_NISUU)
        {
            // With HO_FLAG() false the method returns 0 before any lookup, and no band is written
            // to rec.
            if (!HO_FLAG())
            {
                return 0;
            }

            Int32 Ten = 0;
            Int32 HOUN = 0;

            // A match on any of 16770 to 16773 (the array ends with 0) overrides the logic number,
            // so logic 1316 on day 2 gets band 1 rather than 6, and logic 18036 gets the shorter
            // limits of this branch.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 16770, 16771, 16772, 16773, 0 }, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    HOUN = 1; // 基本料の入院期間区分
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    HOUN = 2; // 基本料の入院日数
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    HOUN = 3; // 基本料の入院日数
                }
                else if (NYUIN_KIKAN_NISUU <= 25 && JyoukaOrECMO(rec))
                {
                    // From 15 to 25 days band 3 continues only when JyoukaOrECMO(rec) is true; a
                    // false result falls through to the 30-day test.
                    HOUN = 3;
                }
                else if (NYUIN_KIKAN_NISUU <= 30 && ZoukiIshoku(rec))
                {
                    // Up to 30 days band 3 also holds when ZoukiIshoku(rec) is true; day 28 with
                    // only JyoukaOrECMO true leaves HOUN at 0.
                    HOUN = 3;
                }
            }
            else if (logic == 1316)
            {
                // Logic 1316 uses band values 6 and 9 for the first two periods, then band 3 with
                // the same two extensions.
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    HOUN = 6; // 基本料の入院期間区分
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    HOUN = 9; // 基本料の入院日数
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    HOUN = 3; // 基本料の入院日数
                }
                else if (NYUIN_KIKAN_NISUU <= 25 && JyoukaOrECMO(rec))
                {
                    // The 25-day and 30-day extensions apply to this branch, logic 18035 and the
                    // search branch, but not to logic 18036.
                    HOUN = 3;
                }
                else if (NYUIN_KIKAN_NISUU <= 30 && ZoukiIshoku(rec))
                {
                    HOUN = 3;
                }
            }
            else if (logic == 18035)
            {
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    HOUN = 1; // 基本料の入院期間区分
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    HOUN = 2; // 基本料の入院日数
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    HOUN = 3; // 基本料の入院日数
                }
                else if (NYUIN_KIKAN_NISUU <= 25 && JyoukaOrECMO(rec))
                {
                    HOUN = 3;
                }
                else if (NYUIN_KIKAN_NISUU <= 30 && ZoukiIshoku(rec))
                {
                    HOUN = 3;
                }
            }
            else if (logic == 18036)
            {
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    HOUN = 1; // 基本料の入院期間区分
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    HOUN = 2; // 基本料の入院日数
                }
                else if (NYUIN_KIKAN_NISUU <= 60)
                {
                    // Logic 18036 keeps band 3 up to 60 days without testing JyoukaOrECMO or
                    // ZoukiIshoku.
                    HOUN = 3; // 基本料の入院日数
                }
            }

            // HOUN 0 returns 0 and leaves rec unchanged. Otherwise GETTEN_LOC gets the band and
            // rec's master points, and SETDENCD_LOC stores the band on rec; for example, logic
            // 18035 on day 5 uses band 2 for both.
            if (HOUN > 0)
            {
                Ten = (int)GETTEN_LOC(rec, HOUN, MASTER_TEN(rec));
                SETDENCD_LOC(rec, HOUN);
            }
            return Ten;
        }

        /// <summary>
        /// メイン処理内で使用する点数取得関数
        /// EBPへの対応のため2022/4/1以前
        /// </summary>
        /// <param name="NYUIN_KIKAN_NISUU"></param>
        /// <returns>基本料</returns>
        public Int32 GetTenH2204(int NYUIN_KIKAN_NISUU)
        {
            // Each period picks one GETTEN_CODE lookup and one SETDENCD_LOC value; this method has
            // no JyoukaOrECMO or ZoukiIshoku extension.
            if (!HO_FLAG())
            {
                return 0;
            }

            int Ten = 0;
            HOKEN_IF(NYUIN_KIKAN_NISUU <= 3);
                SET_NUM(ref Ten, GETTEN_CODE(113, 1033, 0, HokenDefined.TEN_NYU_KYUMEI_KYU1_1_3()));
                HOKEN_IF(logic == 1316); // 急性期一般1
                SETDENCD_LOC(rec, 6);
                HOKEN_ELSE();
                SETDENCD_LOC(rec, 1);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 7);
                SET_NUM(ref Ten, GETTEN_CODE(113, 1033, 9, HokenDefined.TEN_NYU_KYUMEI_KYU1_4_7()));
                HOKEN_IF(logic == 1316); // 急性期一般1
                SETDENCD_LOC(rec, 9);
                HOKEN_ELSE();
                SETDENCD_LOC(rec, 2);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14);
                // From 8 to 14 days logic 18036 uses the 40188 lookup and the others use 1033; all
                // inner branches store band 3.
                HOKEN_IF(logic == 18036); // 急性期一般４
                SET_NUM(ref Ten, GETTEN_CODE(113, 40188, 3, HokenDefined.TEN_NYU_KYUMEI_KYU3_8_60()));
                SETDENCD_LOC(rec, 3);

                HOKEN_ELSE();
                SET_NUM(ref Ten, GETTEN_CODE(113, 1033, 3, HokenDefined.TEN_NYU_KYUMEI_KYU1_8_14()));
                HOKEN_IF(logic == 1316); // 急性期一般1
                SETDENCD_LOC(rec, 3);
                HOKEN_ELSE();
                SETDENCD_LOC(rec, 3);
                HOKEN_END_IF();
                HOKEN_END_IF();
            // Only logic 18036 goes on from 15 to 60 days, with the 1088 lookup; for the other
            // logic numbers Ten stays 0 past 14 days.
            HOKEN_ELSE_IF(logic == 18036 && NYUIN_KIKAN_NISUU <= 60); //急性期４
                SET_NUM(ref Ten, GETTEN_CODE(113, 1088, 3, HokenDefined.TEN_NYU_KYUMEI_KYU3_8_60()));
                SETDENCD_LOC(rec, 3);
            HOKEN_END_IF();
            return Ten;
        }
        #endregion // 点数計算の本体

    }
}
