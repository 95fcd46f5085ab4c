/*
 * Computes the per-day inpatient base points for ten logic codes that come in pairs, where each
 * pair shares one base fee. It starts from the master points and may replace them with
 * severity-based points. It then applies a chain of reductions and the workers' compensation
 * multipliers, adds a stay-length add-on for stays of 30 days or less, and substitutes fixed codes
 * after 90 days. After that it reduces again and books the result with SANTEI. A long sequence of
 * shared cm_ add-on helpers then runs, unless cm_Gaihaku returns true. byouin_tensuu carries the
 * running points, and yakanTen holds the reference value that several reduction helpers compare
 * against.
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 4569)入院料１２（点数）
    /// </summary>
    public class SBL4569HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406 , ISBLogicHP
    {
        #region ロジック構築
        // ロジック構築用配列
        // {"検索鍵語勘定コード-掛け、足し、引き算ロジック", "4567-34", ・・・}
        // 詳細なやり方はSBLBase.CalcHPコメント参照
        private string[] MyLogic = 
        {
            "0-4569",
            "0-4570",
            "0-4571",
            "0-4572",
            "0-4573",
            "0-4574",
            "0-4575",
            "0-4576",
            "0-4577",
            "0-4578",
        };

        // ロジック過去読込用配列
        // {"過去を読み込むロジック,過去データ評価方法", "4569,日,0,1", ・・・}
        // 詳細なやり方はSBLBase.CalcHPコメント参照
        private string[] MyReadPast =
        {
            "4569,日,0,1,19049,0,0,0,1",
            "4570,日,0,1,19049,0,0,0,1",
            "4571,日,0,1,19049,0,0,0,1",
            "4572,日,0,1,19049,0,0,0,1",
            "4573,日,0,1,19049,0,0,0,1",
            "4574,日,0,1,19049,0,0,0,1",
            "4575,日,0,1,19049,0,0,0,1",
            "4576,日,0,1,19049,0,0,0,1",
            "4577,日,0,1,19049,0,0,0,1",
            "4578,日,0,1,19049,0,0,0,1"
        };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4569HP_JALTAZO202406()
        {
            return;
        }

        /// <summary>
        /// 起動中にこのロジックで使用するロジックを設定する
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // All ten codes are parsed; each has a matching MyReadPast entry that also names
            // 19049, the code CalcHP_Core searches before the 90-day substitution.
            return this.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 起動中にこのロジックで過去を参照するか設定する
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 起動時初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);

            return;
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        /// <summary>
        /// パラメータを渡された少ない情報から点数を計算します。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 実際の計算ロジックです。
        /// </summary>
        /// <returns></returns>
        protected override void CalcHP_Core()
        {
            // Filled by COUNT_NYUIN_KIKAN_NISUU; it drives the 14, 30 and 90 day thresholds.
            int nyuin_day = 0;     //入院日数

            int nyuin_kasan = 0;
            int base_kihon_ryou = 0;
            string key = "";
            int byouin_tensuu = 0; //保資用入院点数
            int yakanTen = 0;
            int nyuin_kaisuu = 0;
            int santei_nisuu = 0;
            bool chouki_nyuin_flg = false;
            int yakanTen2 = 0;
            int kinmuTen204 = 0;
            int rec_main = 0;
            int hensu = 0;

            // Read only by cm_NyuYouji_Youji_Kasan near the end.
            nyuin_kasan = (int)HokenDefined.BYOINNYUIN_KASAN;

            // Codes pair up on one fee, for example 4569 and 4574 both take NYUINKIHONRYO_1. Any
            // logic outside the ten leaves base_kihon_ryou at 0. The value reaches
            // cm_ShinseiJi_NyuuJi_Kasan and the two nursing add-on helpers.
            switch (logic)
            {
                case 4569:
                case 4574:
                    base_kihon_ryou = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4570:
                case 4575:
                    base_kihon_ryou = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4571:
                case 4576:
                    base_kihon_ryou = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4572:
                case 4577:
                    base_kihon_ryou = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4573:
                case 4578:
                    base_kihon_ryou = HokenDefined.NYUINKIHONRYO_5;
                    break;
            }

            SET_NUM(ref byouin_tensuu, MASTER_TEN(rec));

            int juudo_ishiki_shougai_id = 0;
            bool ishinJudoIshikishougai = false;

            // This first severity pass exists only from H2804_START_DATE on.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                ishinJudoIshikishougai = false;
                // A positive return replaces the master points. kinmuTen204 is still 0 here, so a
                // return of 800 sets byouin_tensuu to 800. The out parameter also supplies the id
                // used just below.
                if ((yakanTen2 = GetJuydoIshikiShougai(rec, out juudo_ishiki_shougai_id)) > 0)
                {
                    byouin_tensuu = yakanTen2 + kinmuTen204;
                    ishinJudoIshikishougai = true;
                }

                if (HO_FLAG() && (hoken[rec].id_hogai & 1) == 0)
                {
                    if (ishinJudoIshikishougai)
                    {
                        // Both follow-up logics are registered on the record and deferred under
                        // 14893. The same pair is registered at two later points.
                        ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                        ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);

                        (HokenDefined.HC07 as IMCINF07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1); //7対1・10対1一般病棟の入院基本料（療養病棟入院基本料のロジックは含まれない）をコール(重複呼出禁止)
                        (HokenDefined.HC07 as IMCINF07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1); //7対1・10対1一般病棟の入院基本料（療養病棟入院基本料のロジックは含まれない）をコール(重複呼出禁止)
                    }
                }

                if (juudo_ishiki_shougai_id > 0)
                {
                    SETDENCD_LOC(rec, juudo_ishiki_shougai_id);
                }
            }

            // yakanTen takes the points before any reduction, as the reference the reduction
            // helpers below receive.
            SET_NUM(ref yakanTen, byouin_tensuu);

            // Resetting the id discards the value from the first pass. Searches for 16372, 16373
            // and 16451 then pick 4, 3 or 5. A hit on 16373 overrides 16372, so if both are found
            // the id is 3. 16451 counts only when neither was found.
            juudo_ishiki_shougai_id = 0;
            hensu = SBL_SEARCH_1_BY_LC(rec, 16372, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(hensu))
            {
                juudo_ishiki_shougai_id = 4;   //国外・旧軍・補填用
            }

            hensu = SBL_SEARCH_1_BY_LC(rec, 16373, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(hensu))
            {
                juudo_ishiki_shougai_id = 3;
            }

            hensu = SBL_SEARCH_1_BY_LC(rec, 16451, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (juudo_ishiki_shougai_id == 0 && HOKEN_EXIST(hensu))
            {
                juudo_ishiki_shougai_id = 5;
            }

            if (juudo_ishiki_shougai_id > 0)
            {
                // Replaces the points with the location points for that id, and kinmuTen204 is
                // still 0 at this step.
                byouin_tensuu = (int)GETTEN_LOC(rec, juudo_ishiki_shougai_id, 0) + kinmuTen204;
                SET_HOKEN_SEQ3(rec, juudo_ishiki_shougai_id);
                if ((hoken[rec].id_hogai & 1) == 0)
                {
                    ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                    ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);

                    (HokenDefined.HC07 as IMCINF07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1);
                    (HokenDefined.HC07 as IMCINF07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1);
                }
                // The reference follows the replaced points, so the reductions below start from
                // them.
                yakanTen = byouin_tensuu;
            }

            // First reduction chain; each call rewrites byouin_tensuu through ref, in this order.
            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref byouin_tensuu);
            SBL_NYUIN_GENGAKU(rec, ref byouin_tensuu);
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref byouin_tensuu, 4569);
            // When SBL_NYUIN_GAIHAKU is 1 and the points have already changed, the reference moves
            // to the reduced value before the later helpers use it.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && byouin_tensuu != yakanTen);
            SET_NUM(ref yakanTen, byouin_tensuu);
            HOKEN_END_IF();
            cm_H14NyuinGensan(rec, ref byouin_tensuu);
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref byouin_tensuu, yakanTen);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref byouin_tensuu, yakanTen);

            COUNT_NYUIN_KIKAN_NISUU(out nyuin_kaisuu, out santei_nisuu, out nyuin_day);

            // This block is closed by the next HOKEN_END_IF and needs both an elderly-coverage
            // record and a stay of more than 90 days.
            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && nyuin_day > 90);
            SET_NUM(ref chouki_nyuin_flg, true);
            HOKEN_END_IF();

            //労災
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            if (HO_FLAG())
            {
                hoken[rec].id_12 = byouin_tensuu;
            }
            HOKEN_ELSE();
            HOKEN_IF(nyuin_day <= 14);
            SET_NUM(ref byouin_tensuu, R4SHA5NYU(byouin_tensuu * 1.3));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
            HOKEN_ELSE();
            SET_NUM(ref byouin_tensuu, R4SHA5NYU(byouin_tensuu * 1.01));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            int futan16724 = SBL_SEARCH_1_BY_LC(rec, 16724, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int futan16725 = SBL_SEARCH_1_BY_LC(rec, 16725, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int kokugai = SBL_SEARCH_1_BY_LC(rec, 16372, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int sochi = SBL_SEARCH_1_BY_LC(rec, 16373, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // If any of 16724, 16725, 16372 or 16373 is found, the stay-length add-on is skipped
            // and key stays empty. The last two are the same searches as in the severity step.
            HOKEN_IF(HOKEN_NOT_EXIST(futan16724) && HOKEN_NOT_EXIST(futan16725) && HOKEN_NOT_EXIST(kokugai) && HOKEN_NOT_EXIST(sochi));

            //１４日以下、３０日以下の指定
            HOKEN_IF(nyuin_day <= 14);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref byouin_tensuu, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, 0));
            SET_NUM(ref kinmuTen204, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, 0));
            HOKEN_ELSE();
            ADD(ref byouin_tensuu, 312);
            HOKEN_END_IF();
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0) != 0);
            // rec is passed by ref, so the steps after this use whatever record the call leaves in
            // it.
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, ref hensu, ref rec);
            HOKEN_END_IF();
            // key is later appended to the item name and may also be stored in a text slot.
            SET_NUM(ref key, "14日以内");
            HOKEN_ELSE_IF(nyuin_day <= 30);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref byouin_tensuu, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, 0));
            SET_NUM(ref kinmuTen204, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, 0));
            HOKEN_ELSE();
            ADD(ref byouin_tensuu, 167);
            HOKEN_END_IF();
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0) != 0);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, ref hensu, ref rec);
            HOKEN_END_IF();
            SET_NUM(ref key, "15日以上30日以内");
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Set when code 6333 selects the 1479 points, and used to skip the night-duty
            // reduction in the second chain.
            bool iryoKanriKasan202406_300 = false;

            // This block closes just before SANTEI. It covers stays of more than 90 days from
            // H2604_START_DATE on, and only when 19049 is absent. Inside, the running points are
            // replaced by one of two code-table values, so the earlier add-ons and multipliers no
            // longer count.
            HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)) && (nyuin_day > 90) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 19049, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6333, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref byouin_tensuu, GETTEN_CODE(113, 1479, 8, 812));
            SETDENCD_CODE2(rec, 113, 1479, 8);
            SET_NUM(ref iryoKanriKasan202406_300, true);

            HOKEN_ELSE();

            // Unlike the 6333 branch, this branch also resets the reference to the new points.
            SET_NUM(ref byouin_tensuu, GETTEN_CODE(113, 1478, 8, 966));
            SET_NUM(ref yakanTen, byouin_tensuu);

            SETDENCD_CODE2(rec, 113, 1478, 8);

            HOKEN_END_IF();
            // This call writes rec through an out parameter; byouin_tensuu goes in as set above
            // and comes back with the 180-day reduction applied.
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref byouin_tensuu, yakanTen);

            // When the 1479 points were chosen, the night-duty reduction is not applied a second
            // time.
            if (iryoKanriKasan202406_300 == false)
            {
                H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref byouin_tensuu);
            }
            SBL_NYUIN_GENGAKU(rec, ref byouin_tensuu);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && byouin_tensuu != yakanTen);
            SET_NUM(ref yakanTen, byouin_tensuu);
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref byouin_tensuu);

            // If H22_KIHON_NYUUIN_GENSAN or H30_NYUUIN_GENSAN changes the points, the reference
            // follows the reduced value.
            int tempTenSu = byouin_tensuu;
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref byouin_tensuu, yakanTen);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref byouin_tensuu, yakanTen);

            if (tempTenSu != byouin_tensuu)
            {
                yakanTen = byouin_tensuu;
            }

            // The 14893 and 14894 pair is registered again for records in this over-90-day block.
            if (HO_FLAG() && (hoken[rec].id_hogai & 1) == 0)
            {
                ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);

                (HokenDefined.HC07 as IMCINF07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1); //7対1・10対1一般病棟の入院基本料（療養病棟入院基本料のロジックは含まれない）をコール(重複呼出禁止)
                (HokenDefined.HC07 as IMCINF07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1); //7対1・10対1一般病棟の入院基本料（療養病棟入院基本料のロジックは含まれない）をコール(重複呼出禁止)
            }

            HOKEN_END_IF();

            // The points are booked here, after every reduction; the add-on helpers below receive
            // rec and logic but not byouin_tensuu.
            SANTEI(byouin_tensuu);

            // Uses the id from the second search, since the first-pass id was reset.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if (juudo_ishiki_shougai_id > 0)
                {
                    SETDENCD_LOC(rec, juudo_ishiki_shougai_id);
                }
            }

            // key is empty when the stay is over 30 days or the add-on block was skipped.
            cm_AppendNyuinKikanStrToKoumokuMei(rec, key);

            // Code 6327 is only looked up for the text slot below.
            rec_main = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Only for dates from H2404_START_DATE up to H2604_START_DATE, and only if 6327 was
            // found, is key written to slot 21.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(rec_main));
            SET_HOKEN_SEQ3_STR(rec, 21, key);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // All add-on helpers, down to the last HOKEN_END_IF, sit in this block and run when
            // cm_Gaihaku returns false. yakanTen is passed in as its reference points.
            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), yakanTen) == false);

            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());

            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

            // no.68 乳幼児加算 + 幼児加算
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), nyuin_kasan);

            // no.69 初回・入院時の指導管理等
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), base_kihon_ryou);

            // no.71 難病患者・二類感染症患者療養環境特別加算
            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), (int)HokenDefined.SANTEI_NANBYOU_KANJYA);

            // no.73 特殊疾患療養病室滅算
            cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());

            // no.74 超重症医療技術
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG());

            // no.78 看護配置加算２・３ & 看護補助体制充実加算
            cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), base_kihon_ryou);
            // Both nursing helpers receive the same base fee chosen by the switch.
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), base_kihon_ryou);

            // no.79 夜間勤務等看護加算
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            YAKAN_KINMU_KANGO(rec, (int)logic);
            HOKEN_END_IF();

            // no.80 地域加算
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());

            // no.85 療養環境加算
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());

            // no.87 ＨＩＶ加算
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());

            // no.88 重症者加算
            cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());

            // no.89 臨床研修指導医療
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

            cm_Ritou_Kasan(rec, logic, HO_FLAG());

            // no.94 栄養管理実施加算 + 短期滞在栄養管理実施加算 + 栄養連携体制加算 + 短期滞在栄養連携体制加算
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

            // no.95 医療安全対策加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

            // no.97-2 医師事務作業補助体制加算１～３
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

            // no.97-3 二類感染症患者療養環境特別加算
            cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());

            // no.98 退院調整加算
            cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());

            cm_Taiin_Kasan_ro(rec, logic, HO_FLAG());

            // Limited to dates before H2204_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0L, (Int64)HokenDefined.H2204_START_DATE));
            cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            // no.105  協働・行動障害
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());

            // no.106  急性期一般入院医療　救急搬送受入
            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());

            // no.110 後発医薬品の使用体制に係る加算
            cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());

            // Closes the block opened by the cm_Gaihaku test.
            HOKEN_END_IF();
        }

    }
}
