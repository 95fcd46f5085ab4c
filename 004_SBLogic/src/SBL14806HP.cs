/*
 * Computes per-record inpatient fee points for two logic groups on top of SBLBaseHP and
 * SBLBaseHP_JALTAZO202204. Each class hands its logic numbers and past-read definitions to the
 * framework, and forwards Init and CalcHP to its base; CalcHP_Core holds the class's own
 * calculation. The calculation reads the current rec and logic from the base and carries a running
 * point total, len, through searches, reductions and add-ons. The HOKEN_IF, HOKEN_ELSE and
 * HOKEN_END_IF calls must pair exactly, because their nesting decides which steps run. Writes made
 * straight into hoken[] are guarded by HO_FLAG().
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
#region 14806
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object only through the interfaces it implements, such as ISBLogicHP.
    /// </summary>
    [Guid("A0373A57-A461-4248-9340-D0D7E0D24D80")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14806HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these entries into the logic numbers that GetLogicsHP reports for
        /// this class.
        /// </summary>
        string[] MyLogic = { "0-14806" };
        /// <summary>
        /// ReadPast returns this array object itself, so a caller that changes an element changes
        /// what every later call sees.
        /// </summary>
        string[] MyReadPast = { "14806,入,0,1,14806,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14806HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);     // 定義ファイルから取得
        }

        public override string[] ReadPast()
        {
            return MyReadPast;     // 定義ファイルから取得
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// The master points are adjusted for stays of 31 days or more, then the whole fee is gated
        /// on LC 6253. With 6253 present, it goes through reductions, a santei check, a sequence
        /// choice by date and stay length, and the add-ons. Without it, the logic is marked
        /// HO_MUKOU.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int len = 0;                                // Length of     対象量
            int KikanHi = 0;                            // Count of day  延べ入院日数
            int SZ_Day = 0;                             // Count of day  超定型期間
            int SH_Day = 0;                             // Count of day  精化期間

            len = MASTER_TEN(rec);                      // get master Ten
            int long_len = len;                         // 退院月日が4月1日の場合は外泊日数が0となるため,下記カウント関数の前に行う。

            //入退院日から、延べ入院日数を算出
            COUNT_NYUIN_KIKAN_NISUU(out SZ_Day, out SH_Day, out KikanHi);

            // These three conditions nest. Only a stay of 31 or more days whose SHOCHI_SEQ is 0 is
            // adjusted: from H2404 on, len becomes the item-1 points, and before H2404 it drops by
            // 400 (master 1000 gives 600).
            HOKEN_IF(KikanHi >= 31);
            HOKEN_IF(hoken[rec].SHOCHI_SEQ() == 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref len, (int)GETTEN_LOC(rec, 1, len));
            HOKEN_ELSE();
            SUB(ref len, 400);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // This still sits inside the 31-day condition, so item 1's code is set for every stay
            // of 31 or more days, whatever SHOCHI_SEQ is.
            SETDENCD_LOC(rec, 1);   // 電算コード設定
            HOKEN_END_IF();
            // This opens the block that ends at the last HOKEN_END_IF. Its HOKEN_ELSE marks the
            // logic invalid when LC 6253 is absent.
            HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 6253)));

            SBL_NYUIN_GENGAKU(rec, ref len, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            // long_len tracks len only on leave days where the reduction changed it. Later steps
            // get len itself, except the ryou-tou reduction, which takes long_len as its base.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == Convert.ToInt32(HokenDefined.TRUE) && len != long_len);
            SET_NUM(ref long_len, len);
            HOKEN_END_IF();
            cm_H14TokuteiNyuinGensan(rec, ref len);
            // The ryou-tou reduction sees len after the general reduction, and long_len as the
            // base from before it.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref len, long_len);

            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, len);

            // The search runs before the date check, so the date range and the stay length only
            // choose which sequence is set.
            int srch_6327_rec = SBL_SEARCH_1_BY_LC(rec, 6327, 5);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));

            HOKEN_IF(HOKEN_EXIST(srch_6327_rec));
            // This boundary matches the 31-day rule above: 30 days gives sequence 21, and 31 days
            // gives 22.
            HOKEN_IF(KikanHi <= 30);
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_ELSE();
            SET_HOKEN_SEQ3(rec, 22);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // 外泊が無い場合は、後期高齢7桁レセプト共通算定回数を適用する
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), len));

            // The current hoken position can differ from the record's own hoken record. In that
            // case rec moves to the searched record, so every add-on below attaches there.
            if (HO_FLAG() && HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }

            cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());
            cm_SeiShinKaOukyu_Kasan(rec, logic, HO_FLAG());    // 精神科応急入院施設管理加算
            cm_HiTeikeiKouSeisinByouYaku_Kasan(rec, logic, HO_FLAG());
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            HOKEN_ELSE();

            JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

        }

    }
#endregion 14806
#region 14008
    /// <summary>
    /// Handles logics 14008 to 14013, which differ only in the base-fee constant and the add-on
    /// constant passed to the infant add-ons.
    /// </summary>
    public class SBL14008HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>
        /// ReadPast carries two definitions per logic, one for 981 and one for 4592, so it holds
        /// twelve strings.
        /// </summary>
        string[] MyLogic = { "0-14008","0-14009","0-14010","0-14011","0-14012","0-14013" };
        string[] MyReadPast = { "14008,日,1,0,981,0,0,0,1",
                                    "14009,日,1,0,981,0,0,0,1",
                                    "14010,日,1,0,981,0,0,0,1",
                                    "14011,日,1,0,981,0,0,0,1",
                                    "14012,日,1,0,981,0,0,0,1",
                                    "14013,日,1,0,981,0,0,0,1",  
                                     
                                    "14008,日,14,0,4592,0,0,0,1",
                                    "14009,日,14,0,4592,0,0,0,1",
                                    "14010,日,14,0,4592,0,0,0,1",
                                    "14011,日,14,0,4592,0,0,0,1",
                                    "14012,日,14,0,4592,0,0,0,1", 
                                    "14013,日,14,0,4592,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14008HP_JALTAZO202204()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);     // 定義ファイルから取得
        }

        public override string[] ReadPast()
        {
            return MyReadPast;     // 定義ファイルから取得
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// First the environment add-on record is created or deleted. Then len is set from the
        /// master, moved to an alternate item for environment or outing cases, and scaled for the
        /// 6399 and 16723 pair. After the reductions, workers' compensation scaling and the
        /// over-180-day step, SANTEI books len, and the add-ons follow unless cm_Gaihaku returns
        /// true.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int len = 0;                            // Length of     対象量
            int nyuin_kihon_ryou = 0;               // 入院基本料
            int KikanHi = 0;                        // 延べ入院日数
            int SZ_Day = 0;                         // 超定型期間
            int SH_Day = 0;                         // 精化期間
            string strTmp = "";                     // Temporaly string for sabun
            int nyuin_ten = 0;                      // 入院料

            int nyuin_kasan;                        // 入院加算

            nyuin_kasan = HokenDefined.BYOINNYUIN_KASAN;   // 病院加算
            // For any other logic, nyuin_kihon_ryou stays 0 and nyuin_kasan keeps the hospital
            // value.
            switch (logic)
            {
                case 14008:
                    nyuin_kihon_ryou = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 14009:
                    nyuin_kihon_ryou = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 14010:
                    nyuin_kihon_ryou = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 14011:
                    nyuin_kihon_ryou = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 14012:
                    nyuin_kihon_ryou = HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 14013:
                    nyuin_kihon_ryou = HokenDefined.NYUINKIHONRYO_SONOTA;
                    nyuin_kasan = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
            }

            // is_hoken_mukou tests a single status bit. The add-on record is looked for first by
            // LC 5424, then by any of the four 113 codes, and both searches include records marked
            // invalid.
            bool is_hoken_mukou = ((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) != 0);
            int srch_696 = SBL_SEARCH_1_BY_LC(rec, 5424, 4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
            if (HOKEN_NOT_EXIST(srch_696))
            {
                srch_696 = SBL_SEARCH_1_BY_CODE_ARRAY(rec, new int[] { 113, 113, 113, 113, 0 }, new int[] { 1364, 1365, 1366, 1425, 0 }, new int[] { -1, -1, -1, -1, 0 }, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
            }
            HOKEN_IF(HOKEN_NOT_EXIST(srch_696));
            #region 新規作成
            // Only the first LC found among 7123, 7124, 7125 and 7127 creates an add-on. Each one
            // uses its own code and the point value given to GETTEN_CODE.
            HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7123)));
            {
                KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1364, "入院加算 療養病棟療養環境加算1", GETTEN_CODE(113, 1364, 0, 132));
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7124)));
            {
                KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1365, "入院加算 療養病棟療養環境加算2", GETTEN_CODE(113, 1365, 0, 115));
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7125)));
            {
                KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1366, "入院加算 療養病棟療養環境加算3", GETTEN_CODE(113, 1366, 0, 90));
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7127)));
            {
                KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1425, "入院加算 療養病棟療養環境加算4", GETTEN_CODE(113, 1425, 0, 30));
            }
            HOKEN_END_IF();
            #endregion 新規作成
            // An existing add-on is removed only when this record is invalid. A valid record with
            // an existing add-on leaves it untouched.
            HOKEN_ELSE_IF(is_hoken_mukou && HOKEN_EXIST(srch_696));
            #region 削除
            if (HO_FLAG())
            {
                // Clearing the sum and the computed and created flags, then setting delete_sareta,
                // retires the found record rather than rewriting it.
                hoken[srch_696].id_sum = 0;
                hoken[srch_696].status.tensuu_ga_keisansareta = 0;
                hoken[srch_696].status.make_de_tukurareta = 0;
                hoken[srch_696].status.new_make = 0;
                hoken[srch_696].status.delete_sareta = 1;
            }
            #endregion 削除
            HOKEN_END_IF();

            SET_NUM(ref len, MASTER_TEN(rec));      // get master Ten

            int srch_981_rec = SBL_SEARCH_1_BY_LC(rec, 981, 4);   // 療養環境加算
            int srch_r_1syohou_rec = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 1308, 1309, 4656 }, 5);   // 外泊

            int is_gaihaku = 0;  // 外泊入院の場合の療養環境

            //療養環境加算 
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(srch_981_rec));
            {
                SET_NUM(ref len, GETTEN_LOC(rec, 1, len - 14));
                SET_HOKEN_SEQ2(rec, 1);
                SETDENCD_LOC(rec, 1);                 // 電算コード
                SET_NUM(ref is_gaihaku, 1);
            }
            // On an outing day whose block shows 981, only nyuin_ten is lowered by 14 (len 800
            // gives 786). len itself stays unchanged.
            HOKEN_ELSE_IF(HOKEN_EXIST(srch_r_1syohou_rec) && CheckGaihakuSeikatu(rec));
            {
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(srch_981_rec));
                {
                    SET_NUM(ref nyuin_ten, GETTEN_LOC(rec, 1, len - 14));
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref nyuin_ten, len - 14);
                }
                HOKEN_END_IF();
                SET_HOKEN_SEQ2(rec, 1);
                SETDENCD_LOC(rec, 1);               // 電算コード
                SET_NUM(ref is_gaihaku, 1);
            }
            HOKEN_END_IF();

            // nyuin_ten is the base handed to the later reductions. It defaults to the current len
            // whenever no branch above set it.
            HOKEN_IF(nyuin_ten == 0);
            SET_NUM(ref nyuin_ten, len);
            HOKEN_END_IF();

            //療養環境引き上げ加算
            int srch_350_rec = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 88, 88);
            int hItem3_cnt = 0;
            // When both LCs exist, len is scaled by 0.75 (1000 gives 750). If 5907 exists and item
            // 12+is_gaihaku has points, that item's points replace len instead.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6399, 6)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16723, 6)));
            SET_NUM(ref len, R4SHA5NYU(len * 0.75));
            HOKEN_IF(HOKEN_EXIST(srch_350_rec) && GETTEN_LOC(rec, 10 + is_gaihaku + 2, 0) > 0);
            SET_NUM(ref hItem3_cnt, 2);
            SET_NUM(ref len, GETTEN_LOC(rec, 10 + is_gaihaku + hItem3_cnt, 0));
            HOKEN_END_IF();
            // The item index is 10 plus is_gaihaku plus hItem3_cnt. An outing case with 5907 gives
            // 13, and neither gives 10.
            SET_HOKEN_SEQ2(rec, 10 + is_gaihaku + hItem3_cnt);
            SETDENCD_LOC(rec, 10 + is_gaihaku + hItem3_cnt);
            SET_NUM(ref nyuin_ten, len);
            HOKEN_END_IF();

            // nyuin_ten follows len after this reduction only when the outing flag is set and len
            // actually changed.
            SBL_NYUIN_GENGAKU(rec, ref len, HokenDefined.TRUE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == Convert.ToInt32(HokenDefined.TRUE) && len != nyuin_ten);
            SET_NUM(ref nyuin_ten, len);
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref len);

            // The day count is taken after the general reduction, and in this method it is used
            // only by the workers' compensation scaling.
            COUNT_NYUIN_KIKAN_NISUU(out SZ_Day, out SH_Day, out KikanHi);

            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref len, nyuin_ten);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref len, nyuin_ten);

            // 労災加算
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            {
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8)));
                {
                    if (HO_FLAG())
                    {
                        hoken[rec].id_12 = len;
                    }
                }
                HOKEN_ELSE();
                {
                    HOKEN_IF(KikanHi <= 14);
                    {
                        SET_NUM(ref len, R4SHA5NYU(len * 1.3));
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref len, R4SHA5NYU(len * 1.01));
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // rec is an out argument here, so SANTEI and every add-on below use the record that
            // this call returns.
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref len, nyuin_ten);
            SANTEI(len);
            cm_AppendNyuinKikanStrToKoumokuMei(rec, strTmp);


            // This condition stays open down to the last HOKEN_END_IF. Every add-on call up to the
            // HOKEN_ELSE runs only when cm_Gaihaku returns false.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), nyuin_ten, HokenDefined.TRUE));
            cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());   // 地域医療支援病院入院診療加算
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());   // 在宅患者応急入院診療加算
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());         // 診療録管理体制加算
            // The infant and newborn add-ons are skipped for ROUJIN records and SEIHO_AGE70OVER
            // records. They receive the constants picked by the logic switch.
            HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), nyuin_kasan);
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), nyuin_kihon_ryou); // 新生児/乳児加算(平成24年度改正)
            HOKEN_END_IF();
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());               // 地域加算
            cm_Ritou_Kasan(rec, logic, HO_FLAG());                // 離島加算
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());         // 後天性免疫不全症候群加算
            cm_RyouyouByoutou_Kasan(rec, logic, HO_FLAG());       // 療養病棟療養環境加算
            cm_JyuuShouHifuKaiyou_Kasan(rec, logic, HO_FLAG());   // 重症皮膚潰瘍管理加算
            cm_RyouyouNyuin_Kasan(rec, logic, HO_FLAG());         // 療養病棟入院加算
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());

            cm_Taiin_Kasan_i(rec, logic, HO_FLAG());

            // Before H2204 the emergency add-on is applied. The HOKEN_ELSE below belongs to the
            // cm_Gaihaku check: when it returns true, 19095 is attached at any date if 4712 or
            // 14868 exists.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
            cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());      // 後期高齢者救急医療管理加算
            HOKEN_END_IF();
            HOKEN_ELSE();
            {
                int hoken_mukou_mushi_rec = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 4712, 14868, 0 }, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
                HOKEN_IF(HOKEN_EXIST(hoken_mukou_mushi_rec));
                {
                    if (HO_FLAG())
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(rec, 19095);
                    }
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }

        /// <summary>
        /// 外泊が生活の場合チェックし、外泊発生レセプト内の生活是認の存在を持って外泊時入院算定ありとする。
        /// </summary>
        /// <param name="rec"></param>
        /// <returns>外泊生活の場合、生活是認が算定されていればtrue</returns>
        private bool CheckGaihakuSeikatu(int rec)
        {
            // 外泊発生レコード
            int srch_r_1syohou_rec = rec;
            // Each hit becomes the next search start, so the loop walks back through the chained
            // outing records until none is found. If there is none at all, the 981 search starts
            // from rec.
            int r_1syohou_rec;
            // 最後の1条分の外泊を取得する
            while (HOKEN_EXIST((r_1syohou_rec = SBL_SEARCH_1_BY_LC_ARRAY(srch_r_1syohou_rec, new uint[] { 1308, 1309, 4656 }, 4, -1, 0, 0, 144))))
            {
                srch_r_1syohou_rec = r_1syohou_rec;
            }
            // The result is true only when a 981 record is found with the same search window,
            // counted back from the outing record reached last.
            int nyuin_reci_rec = SBL_SEARCH_1_BY_LC(srch_r_1syohou_rec, 981, 4, -1, 0, 0, 144);
            return HOKEN_EXIST(nyuin_reci_rec);
        }

        /// <summary>
        /// 14日以内の新型コロナウイルス感染患者の転入院判定
        /// </summary>
        /// <returns></returns>
        private bool IsTentouIn14Days(int rec)
        {
            string byoin_no = hoken[rec].byouin_no.ToString();               // 病院番号

            // 電子請求備考欄からの転院発生
            if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
            {
                return false;
            }

            // Holds the record positions found by the search below, with room for 30.
            Array idx = new int[30];

            // cnt is the number of this logic's or 4592 records found in the window. Each one is
            // then checked for LC 7010.
            int cnt = SBL_SEARCH_BY_LC_ARRAY(rec, new uint[] { logic, 4592, 0 }, 4, -14, 0, 0, 144,  0, 0, 0,0, 0 ,ref idx);

            for (int i = 0; i < cnt; i++)
            {
                int befbuf = (int)idx.GetValue(i);

                // 新型コロナ感染症患者の転院の場合は日数ルールを適用しない。
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(befbuf, 7010, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
                {
                    // One hit is enough, so later records are not checked. Without LC 7011, or
                    // with no record showing 7010, the result is false.
                    return true;
                }
            }

            return false;
        }


    }
    

    #endregion 14008

}
