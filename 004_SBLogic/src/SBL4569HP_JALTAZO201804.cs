/*
 * Computes the daily points for one inpatient basic fee or specific inpatient fee line, for the
 * ten logic numbers in MyLogic, and then adds the add-ons that apply. GetLogicsHP and ReadPast
 * give the framework those logic ids and their past-data read entries. CalcHP only hands off to
 * the base class, and CalcHP_Core holds this logic. CalcHP_Core starts from the master points and
 * applies a chain of reductions. It then adjusts for workers' compensation and stay length, may
 * replace the value for long stays or a severity score, records it with SANTEI, and runs the
 * add-ons unless the patient is in an outing period. santeiTen is the running value, and
 * santeiTen_before is the snapshot that the reduction helpers compare against.
 */
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// 【H30_入院】入院基本料・特定入院料
    /// </summary>
    public class SBL4569HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// 処理対象レセプト
        /// </summary>
        private string[] MyLogic = { "0-4569", "0-4570", "0-4571", "0-4572", "0-4573", "0-4574", "0-4575", "0-4576", "0-4577", "0-4578" };
        /// <summary>
        /// There is one entry per logic in MyLogic, in the same order, and every entry includes
        /// 19049. That is the same code CalcHP_Core searches for before the over-90-day
        /// replacement.
        /// </summary>
        private string[] MyReadPast = { "4569,日,0,1,19049,0,0,0,1", "4570,日,0,1,19049,0,0,0,1", "4571,日,0,1,19049,0,0,0,1", "4572,日,0,1,19049,0,0,0,1", "4573,日,0,1,19049,0,0,0,1",
            "4574,日,0,1,19049,0,0,0,1", "4575,日,0,1,19049,0,0,0,1", "4576,日,0,1,19049,0,0,0,1", "4577,日,0,1,19049,0,0,0,1", "4578,日,0,1,19049,0,0,0,1"
        };
        /// <summary>
        /// SBPhase returns this value, and nothing in this class changes it.
        /// </summary>
        private short MySBPhase = SBPHASE_DEFAULT;

        public SBL4569HP_JALTAZO201804() { }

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
        /// メインメソッド
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            int calcCount = 0;              // 最新の計算日数
            bool IdServiceDataSBL00490 = false;
            // Holds the master points of the 14-day or 30-day add-on, but only in the H2604 range.
            // Otherwise it stays 0. It is added to the severity score later.
            int santeiResult = 0; // 算定結果
            string WarcKoumokuKigo = "";
            int locDummy = 0;

            int ByoinNyuinKasan = BYOINNYUIN_KASAN;
            int NyuinKihonRyou = 0;

            // Logics are paired five apart, so 4569 and 4574 share NYUINKIHONRYO_1, and so on up
            // to 4573 and 4578. The result feeds the newborn and nursing add-ons at the end. For
            // any other logic it stays 0.
            switch (logic)
            {
                case 4569:
                case 4574:
                    NyuinKihonRyou = NYUINKIHONRYO_1; // 入院基本料
                    break;
                case 4570:
                case 4575:
                    NyuinKihonRyou = NYUINKIHONRYO_2; // 入院基本料
                    break;
                case 4571:
                case 4576:
                    NyuinKihonRyou = NYUINKIHONRYO_3; // 入院基本料
                    break;
                case 4572:
                case 4577:
                    NyuinKihonRyou = NYUINKIHONRYO_4; // 入院基本料
                    break;
                case 4573:
                case 4578:
                    NyuinKihonRyou = NYUINKIHONRYO_5; // 入院基本料
                    break;
            }
            // 総点数
            int santeiTen = 0;
            // Starts from the master points of the record, and every later step adjusts this
            // running value.
            SET_NUM(ref santeiTen, MASTER_TEN(rec));
            // 算定点数
            int santeiTen_before = 0;
            // Snapshot taken before any reduction, which the reduction helpers below receive for
            // comparison.
            SET_NUM(ref santeiTen_before, santeiTen);

            // 夜勤超過減算
            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref santeiTen);

            // 入院減額を算定点数から減算する
            SBL_NYUIN_GENGAKU(rec, ref santeiTen);

            // 特定入院の減算
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref santeiTen, 4569);

            // When the outing flag is 1 and the reductions changed the points, the snapshot moves
            // to the reduced value, so later helpers and cm_Gaihaku see it. Every HOKEN_IF is
            // paired with HOKEN_END_IF. The braces after it form a plain C# block, so keep the
            // pairing intact when editing.
            HOKEN_IF((GS.SBL_NYUIN_GAIHAKU == 1) && (santeiTen != santeiTen_before));
            {
                SET_NUM(ref santeiTen_before, santeiTen);
            }
            HOKEN_END_IF();

            // 入院減算を算定点数から減算する
            cm_H14NyuinGensan(rec, ref santeiTen);

            // H22 入院1日目から7日目までの基本部分の算定環境の改善
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref santeiTen, santeiTen_before);

            // H30 入院1日目から7日目までの算定環境の改善
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref santeiTen, santeiTen_before);

            // 入院期間日数算出
            int hoyouKikanDays = 0, hoyou_st_ymd = 0;
            // calcCount is the day count used by every stay-length test below, at 14, 30 and 90
            // days.
            COUNT_NYUIN_KIKAN_NISUU(out hoyouKikanDays, out hoyou_st_ymd, out calcCount);

            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) &&
                (calcCount > 90));
            {
                SET_NUM(ref IdServiceDataSBL00490, true);
            }
            HOKEN_END_IF();

            // 労災の場合
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            {
                // For workers' compensation with code 18290 on the record, the unscaled points are
                // stored in id_12 when HO_FLAG is set. Otherwise the points are scaled by stay
                // length.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    if (HO_FLAG())
                    {
                        hoken[rec].id_12 = santeiTen;
                    }
                }
                HOKEN_ELSE();
                {
                    HOKEN_IF((calcCount <= 14));
                    {
                        // 点数に1.30倍を乗じて得た点数を四捨五入する
                        SET_NUM(ref santeiTen, R4SHA5NYU(santeiTen * 1.3));
                        // For example, 1000 points become 1300, and the matching rousai add-on
                        // code is recorded for this logic.
                        KasanRousaiCode(ref rec, CM_KASAN, NCODE_KASAN_ROUSAI_NYUIN13, logic);
                    }
                    HOKEN_ELSE();
                    {
                        // 点数に1.01倍を乗じて得た点数を四捨五入する
                        SET_NUM(ref santeiTen, R4SHA5NYU(santeiTen * 1.01));
                        // For example, 555 × 1.01 = 560.55, which rounds to 561.
                        KasanRousaiCode(ref rec, CM_KASAN, NCODE_KASAN_ROUSAI_NYUIN101, logic);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            HOKEN_IF(calcCount <= 14);
            {
                // From H2604 the 14-day add-on comes from the master and is also kept in
                // santeiResult for the severity path. Before that, a fixed 312 is added and
                // santeiResult stays 0.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
                {
                    ADD(ref santeiTen, GETTEN_CODE(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, 0));
                    SET_NUM(ref santeiResult, GETTEN_CODE(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, 0));
                }
                HOKEN_ELSE();
                {
                    // 14日以内の場合、312点加算
                    ADD(ref santeiTen, 312);
                }
                HOKEN_END_IF();
                // The add-on item is placed on the record only when the master has a code for it.
                HOKEN_IF(GETDENCD_CODE(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0) != 0);
                {
                    SBL_KASAN_AND_SETLOC(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, ref locDummy, ref rec);
                }
                HOKEN_END_IF();
                // This label is appended to the item name after SANTEI. In the H2404 to H2604
                // window it may also be written to field 21.
                SET_NUM(ref WarcKoumokuKigo, "14日以内");
            }
            // Stays over 30 days get no period add-on, and WarcKoumokuKigo stays empty.
            HOKEN_ELSE_IF(calcCount <= 30);
            {
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
                {
                    ADD(ref santeiTen, GETTEN_CODE(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, 0));
                    SET_NUM(ref santeiResult, GETTEN_CODE(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, 0));
                }
                HOKEN_ELSE();
                {
                    // 15～30日の場合、加算167点
                    ADD(ref santeiTen, 167);
                }
                HOKEN_END_IF();
                HOKEN_IF(GETDENCD_CODE(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0) != 0);
                {
                    SBL_KASAN_AND_SETLOC(CM_KASAN,CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, ref locDummy, ref rec);
                }
                HOKEN_END_IF();
                SET_NUM(ref WarcKoumokuKigo, "15日以上30日以内");
            }
            HOKEN_END_IF();

            bool GyouseiProcess = false;
            // In the H2604 range, stays over 90 days without code 19049 replace the points
            // outright. Any period add-on or rousai scaling done above is therefore discarded.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE) && (calcCount > 90) &&
                HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 19049, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))
            );
            {
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6333, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    // 812 is passed to GETTEN_CODE alongside the code. GyouseiProcess is set so
                    // that the night-shift reduction below is skipped. Unlike the other branch,
                    // this one leaves the snapshot as it was.
                    SET_NUM(ref santeiTen, GETTEN_CODE(113, 1479, 8, 812)); // Ｈ２８年度 加算
                    SETDENCD_CODE2(rec, 113, 1479, 8);
                    SET_NUM(ref GyouseiProcess, true);
                }
                HOKEN_ELSE();
                {
                    // Ｈ２６年度 加算
                    SET_NUM(ref santeiTen, GETTEN_CODE(113, 1478, 8, 966));
                    SET_NUM(ref santeiTen_before, santeiTen);
                    SETDENCD_CODE2(rec, 113, 1478, 8);
                }
                HOKEN_END_IF();
                // 180日超入院の減額の計算
                cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref santeiTen, santeiTen_before);

                // This is a real C# test, unlike HOKEN_IF, so the reduction runs only in the
                // 966-point branch.
                if (false == GyouseiProcess)
                {
                    // 夜勤超過減算
                    H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref santeiTen);
                }
                // 入院減額を算定点数から減算する
                SBL_NYUIN_GENGAKU(rec, ref santeiTen);
                HOKEN_IF((GS.SBL_NYUIN_GAIHAKU == 1) && (santeiTen != santeiTen_before));
                {
                    SET_NUM(ref santeiTen_before, santeiTen);
                }
                HOKEN_END_IF();
                // 入院減算を算定点数から減算する
                cm_H14NyuinGensan(rec, ref santeiTen);
                // Kept to detect whether the H22 and H30 steps change the value. If they do, the
                // snapshot is moved to the final result.
                int preSanteiTen = santeiTen;
                // H22 入院1日目から7日目までの算定環境の改善
                H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref santeiTen, santeiTen_before);

                // H30 入院1日目から7日目までの算定環境の改善
                H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref santeiTen, santeiTen_before);

                if (preSanteiTen != santeiTen)
                {
                    santeiTen_before = santeiTen;
                }

                // When HO_FLAG is set and bit 0 of id_hogai is clear, logics 14893 and 14894 are
                // added to the record and deferred under 14893. The severity path below repeats
                // this.
                if (HO_FLAG() && ((hoken[rec].id_hogai & 0x01) == 0x00))
                {
                    ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                    ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);
                    HC07.DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1);
                    HC07.DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1);
                }
            }
            HOKEN_END_IF();

            // Receives a location from GetJuydoIshikiShougai and is used only after SANTEI.
            int run = 0;
            //Ｈ28.4.1
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE))
            {
                bool SetJyudoFlag = false;
                // A positive result replaces all points computed so far with this score plus
                // santeiResult. For example, with a master 14-day add-on of A points the total is
                // JyudoSanteiTen + A, while a stay over 30 days adds 0.
                int JyudoSanteiTen = GetJuydoIshikiShougai(rec, out run);
                if (JyudoSanteiTen > 0)
                {
                    santeiTen = JyudoSanteiTen + santeiResult;
                    SetJyudoFlag = true;
                }
                if (HO_FLAG() && ((hoken[rec].id_hogai & 0x01) == 0x00))
                {
                    if (SetJyudoFlag)
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                        ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);
                        HC07.DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1);
                        HC07.DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1);
                    }
                }
            }

            // Records the final points. Everything after this only sets locations, labels and
            // add-ons and does not change santeiTen.
            SANTEI(santeiTen);

            // Ｈ28.4.1
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE) && (run > 0))
            {
                // Runs only when the severity lookup returned a positive location.
                SETDENCD_LOC(rec, run);
            }

            cm_AppendNyuinKikanStrToKoumokuMei(rec, WarcKoumokuKigo);

            // Looked up once and used only in the H2404 to H2604 window below.
            int locNCodeForceStop = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Ｈ24.4.1 ～ 26.3.31
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2404_START_DATE, H2604_START_DATE));
            {
                HOKEN_IF(HOKEN_EXIST(locNCodeForceStop));
                {
                    SET_HOKEN_SEQ3_STR(rec, 21, WarcKoumokuKigo);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // 外泊期間
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), santeiTen_before));
            {
                 cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
                 cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());       // 診療録管理体制加算

                 // ByoinNyuinKasan is always the constant BYOINNYUIN_KASAN. The newborn and
                 // nursing add-ons receive the fee tier chosen by the switch.
                 cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), ByoinNyuinKasan);// 乳幼児・幼児加算
                 cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), NyuinKihonRyou);// 新生児・乳児加算
                 cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), SANTEI_NANBYOU_KANJYA); // 難病患者等入院診療加算
                 cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());   // 特殊疾患入院施設管理加算
                 cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG()); // 超重症児（者）入院診療加算・準超重症児（者）入院診療加算
                 cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), NyuinKihonRyou);// 看護配置加算の加算 
                 cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), NyuinKihonRyou); // 看護補助配置加算の加算 
                // Night nursing is applied only for calculation dates before H1804.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H1804_START_DATE));
                {
                    YAKAN_KINMU_KANGO(rec, (int)logic); // 夜間看護加算
                }
                HOKEN_END_IF();
                cm_Chiiki_Kasan(rec, logic, HO_FLAG());             // 地域加算
                cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());      // 療養環境加算
                cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());       // ＨＩＶ感染者療養環境特別加算     
                cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());        // 重症者等療養環境特別加算     
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());     // 臨床研修病院入院診療加算
                cm_Ritou_Kasan(rec, logic, HO_FLAG());              // 離島加算
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());   // 栄養管理実施加算       
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());   // 医療安全対策加算       
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG()); // 褥瘡患者管理加算       
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());   // 褥瘡ハイリスク患者ケア加算
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());   // 医師事務作業補助体制加算       
                cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());   // 二類感染症患者療養環境特別加算       
                cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());   // 退院支援計画作成加算

                cm_Taiin_Kasan_ro(rec, logic, HO_FLAG());           // 退院加算
                // This add-on is applied only for calculation dates before H2204.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H2204_START_DATE));
                {
                    cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();

                cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG()); // 強度行動障害入院医療管理加算
                cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG()); // 救急搬送患者地域連携受入加算

                cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG()); // 後発医薬品使用体制加算
            }
            HOKEN_END_IF();
        }
    }
}
