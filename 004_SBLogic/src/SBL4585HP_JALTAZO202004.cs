/*
 * Works out the per-day points for the logic numbers listed in MyLogic, using the calculation date
 * and the admission day count. CalcHP_Core picks the day band and its points through
 * YushouShinryouMode and one of GetTenH2604, GetTenH2204 or an inline table for older dates. It
 * then applies the reductions, the 労災 multiplier and the add-on routines, and finally the 6006
 * ratio. Every step reads and writes the record cursor rec, the logic number and the hoken array,
 * all inherited from the base class. Branches are chosen through the base class's
 * HOKEN_IF/HOKEN_ELSE_IF/HOKEN_END_IF stack, so each IF must be closed in the same order it was
 * opened.
 */
using System; // type UInt32
using System.Data; //type DataTable
using System.Collections; // type ArrayList, Hashtable
using System.Windows.Forms; //type DialogResult
using System.Runtime.InteropServices; // COM 関係 一番肝心な行
using System.Drawing; //Font, Size、Point域
using SBLBase;

namespace SBLogic
{
    ///-----------------------------------------------------------------
    /// <summary>
    /// 入院基本料ロジッククラス
    /// </summary>
    /// 
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4585HP_JALTAZO202004 : SBLBase.SBLBaseHP_JALTAZO202004, SBLBase.ISBLogicHP
    {
        #region 自ＩＤ作成

        /// <summary>
        /// Logic numbers as "0-nnnn" strings, turned into the UInt32 array by ParseMyLogic in
        /// GetLogicsHP; 4588 and 4658 in this list are the two numbers that get the special nursing
        /// add-ons later in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = new string[] { "0-4585", "0-4586", "0-4587", "0-4588", "0-4658" };
        /// <summary>
        /// One past-reference definition per logic number, returned as is by ReadPast; the 19026
        /// inside matches the code that CalcHP_Core searches when it looks for the newborn record.
        /// </summary>
        private string[] MyReadPast = new string[] { "4585,日,14,1,19026,0,0,0,1", "4586,日,14,1,19026,0,0,0,1", "4587,日,14,1,19026,0,0,0,1", "4588,日,14,1,19026,0,0,0,1", "4658,日,14,1,19026,0,0,0,1" };
        /// <summary>
        /// Returned unchanged by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; // SBPhase

        private readonly int NCODE_FUKUSUU_KASAN = 1416;
        private readonly int NCODE_YU_KANGOHAICHI_KASAN = 1482;
        #endregion

        #region 関数オーバーライド
        public SBL4585HP_JALTAZO202004()
            : base()
        { }

        /// <summary>
        /// ロジック/レコード番号 配列の取得 （単一ロジック用の関数）
        /// </summary>
        /// <returns>ロジック／レコード番号 配列のポインタ</returns>
        public override UInt32[] GetLogicsHP()
        {
            // Parsing is done by the base class; keep this list in step with the logic checks in
            // CalcHP_Core and YushouShinryouMode.
            return ParseMyLogic(MyLogic);
        }
        /// <summary>
        /// 過去参照の定義を返す。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }


        ///--------------------------------------------------------------
        /// <summary>
        /// 日レセを記録するバッファの初期化（必要なバッファのみ）
        /// </summary>
        /// <param name="oVT">バッファアドレス配列</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///--------------------------------------------------------------
        /// <summary>
        /// 算定終了日を返す。
        /// </summary>
        /// <returns>-1=月レセ、それ以外は日付(yyyymmdd)</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        /// <summary>
        /// SBLogic の SBPHASE を返す。
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(
                    int AlgoHandle,    // IRECEIPTALGO カーソル ハンドル
                    int AlgoRec,            // レコード指定
                    int Algologic,          // ロジック指定
                    int Algo_Hoken_if_buf   // SEJO_HOKEN_IF_BUF カーソル ハンドル
            )
        {
            // Passes the four cursor handles to the base implementation unchanged.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Running point value; each stage below reads it and overwrites it through SET_NUM or
            // ref parameters.
            int T70TenSetteiTiming = 0;
            // Snapshot of the points before the H22/H30 reductions, later handed to those
            // reductions and to cm_Gaihaku.
            int i = 0;
            int hoken_age;
            // Passed to cm_NyuYouji_Youji_Kasan only.
            int nTokutei = HokenDefined.SHINRYOSHO_KASAN;
            int nNyuinKikanNisu;
            int nNyuinKikanNisu2;
            int nInoutKbn;
            string sNyuinKikan = "";

            // Filled by SBL_SEARCH_BY_LC; the loop that reads it stops at the first -1 or after
            // all five entries.
            Array hk = new int[5];
            int nNyuinKasan;
            // The two totals differ only in the case of one letter: the first adds up other
            // records' id_14, the second their id_sum.
            float nNyuinKasanROuzStotal = 0;
            float nNyuinKasanRouzStotal = 0;


            #region  ロジック個別記述 ///////////////////////////////////////////////////////
            ///

            hoken_age = YushouShinryouMode(GET_KEISAN_DATE(), (int)logic);


            // Starting value is the master points of rec; dates before 2018-04 keep it, because no
            // date branch below matches them.
            SET_NUM(ref T70TenSetteiTiming, MASTER_TEN(rec));

            // Gives the in/out category, a second day count used only by the 5515 check, and the
            // admission day count that all the day bands use.
            COUNT_NYUIN_KIKAN_NISUU(out nInoutKbn, out nNyuinKikanNisu2, out nNyuinKikanNisu);


            //2026-04-01改正対応
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                // The braces after a HOKEN_IF call are plain C# blocks that always run; branch
                // choice reaches the data only through SET_NUM-style calls and explicit HO_FLAG()
                // checks.
                SET_NUM(ref T70TenSetteiTiming, GetTenH2604(hoken_age, nNyuinKikanNisu, ref sNyuinKikan));
            }
            //2022-04-01改正対応
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                SET_NUM(ref T70TenSetteiTiming, GetTenH2204(hoken_age, nNyuinKikanNisu, ref sNyuinKikan));

            }
            //2018-04-01改正対応
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2204_START_DATE));
            {
                // 2018–2022 table written inline. The slot index given to GETTEN_CODE,
                // SET_HOKEN_SEQ and SETDENCD_LOC must match in each band. Example: day 10 under
                // NYUINKIHONRYO_1 fails the 7-day test, passes the 14-day test and uses slot 3
                // with the label 8日以上14日以内.
                HOKEN_IF(hoken_age == HokenDefined.NYUINKIHONRYO_1);
                {
                    HOKEN_IF(nNyuinKikanNisu <= 7);
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1321, 2, 810));	// 7日以内
                        SET_HOKEN_SEQ(rec, 2);
                        SETDENCD_LOC(rec, 2);
                        SET_NUM(ref sNyuinKikan, "7日以内");
                    }
                    HOKEN_ELSE_IF(nNyuinKikanNisu <= 14);
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1321, 3, 660));	// 14日以内
                        SET_HOKEN_SEQ(rec, 3);
                        SETDENCD_LOC(rec, 3);
                        SET_NUM(ref sNyuinKikan, "8日以上14日以内");
                    }
                    HOKEN_ELSE_IF(nNyuinKikanNisu <= 30);
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1321, 4, 490));	// 30日以内
                        SET_HOKEN_SEQ(rec, 4);
                        SETDENCD_LOC(rec, 4);
                        SET_NUM(ref sNyuinKikan, "15日以上30日以内");
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1321, 5, 450));	// 31日以上
                        SET_HOKEN_SEQ(rec, 5);
                        SETDENCD_LOC(rec, 5);
                        SET_NUM(ref sNyuinKikan, "31日以上");
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(hoken_age == HokenDefined.NYUINKIHONRYO_2);
                {
                    HOKEN_IF(nNyuinKikanNisu <= 7);
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1324, 2, 640));	// 7日以内
                        SET_HOKEN_SEQ(rec, 2);
                        SETDENCD_LOC(rec, 2);
                        SET_NUM(ref sNyuinKikan, "7日以内");
                    }
                    HOKEN_ELSE_IF(nNyuinKikanNisu <= 14);
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1324, 3, 480));	// 14日以内
                        SET_HOKEN_SEQ(rec, 3);
                        SETDENCD_LOC(rec, 3);
                        SET_NUM(ref sNyuinKikan, "8日以上14日以内");
                    }
                    HOKEN_ELSE_IF(nNyuinKikanNisu <= 30);
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1324, 4, 320));	// 30日以内
                        SET_HOKEN_SEQ(rec, 4);
                        SETDENCD_LOC(rec, 4);
                        SET_NUM(ref sNyuinKikan, "15日以上30日以内");
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1324, 5, 280));	// 31日以上
                        SET_HOKEN_SEQ(rec, 5);
                        SETDENCD_LOC(rec, 5);
                        SET_NUM(ref sNyuinKikan, "31日以上");
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Keeps the points before any reduction so that a later change can be detected.
            SET_NUM(ref i, T70TenSetteiTiming);
            //減額
            SBL_NYUIN_GENGAKU(rec, ref T70TenSetteiTiming);
            // With the GS switch SBL_NYUIN_GAIHAKU set to 1, the snapshot follows the reduced
            // value, so the later stages and cm_Gaihaku get the amount after SBL_NYUIN_GENGAKU.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && (T70TenSetteiTiming != i));
            {
                SET_NUM(ref i, T70TenSetteiTiming);
            }
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref T70TenSetteiTiming);
            // Value after the H14 reduction, compared below to see whether H22 or H30 changed the
            // points.
            int T70TenSetteiTiming14 = T70TenSetteiTiming;

            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref T70TenSetteiTiming, i);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref T70TenSetteiTiming, i);

            // This is a plain if, not a HOKEN_IF, so it runs whatever the current HOKEN branch
            // state is.
            if (T70TenSetteiTiming14 != T70TenSetteiTiming)
            {
                i = T70TenSetteiTiming;
            }

            // Logic numbers whose records are scanned to share the 労災 rounding with this record.
            UInt32[] LogicTo_Koumoku = { 4585, 14813, 14814, 14815, 14816, 14817, 14818 };
            //労災の入院加算
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            {
                // When a record for 18290 exists, the points are only copied into id_12 and no
                // multiplier is applied.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    if (HO_FLAG())
                    {
                        hoken[rec].id_12 = T70TenSetteiTiming;
                    }
                }
                HOKEN_ELSE();
                {
                    // The records are collected only when the branch is active, so otherwise both
                    // totals stay 0.
                    if (HO_FLAG())
                    {
                        float nNyuinKasan_RO, nNyuinKasanSum;
                        foreach (UInt32 lg in LogicTo_Koumoku)
                        {
                            SBL_SEARCH_BY_LC(rec, lg, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref hk);
                            foreach (int h in hk)
                            {
                                if (h == -1)
                                {
                                    break;
                                }
                                // Counts only other records that were evaluated (HO_HYOUKA bit
                                // set) and are not CM_KASAN entries, and only when their id_14 and
                                // id_sum differ.
                                if (h != rec && (GETRONRIKEKKA(h, lg) & (HokenDefined.HO_HYOUKA)) != 0 && hoken[h].SHOCHI_ID3() != HokenDefined.CM_KASAN)
                                {
                                    nNyuinKasan_RO = hoken[h].id_14;
                                    nNyuinKasanSum = hoken[h].id_sum;
                                    if (nNyuinKasan_RO != nNyuinKasanSum)
                                    {
                                        nNyuinKasanROuzStotal += nNyuinKasan_RO;
                                        nNyuinKasanRouzStotal += nNyuinKasanSum;
                                    }
                                }
                            }
                        }
                    }
                    //14日目までは1.3倍
                    HOKEN_IF(nNyuinKikanNisu <= 14);
                    {
                        // Checks whether applying R4SHA5NYU once to the combined total gives a
                        // different result than the others' id_sum plus R4SHA5NYU of this record
                        // alone. If it does, this record takes the difference, so the group's
                        // total equals R4SHA5NYU of the combined total.
                        HOKEN_IF(R4SHA5NYU((nNyuinKasanROuzStotal + T70TenSetteiTiming) * 1.3) != nNyuinKasanRouzStotal + R4SHA5NYU(T70TenSetteiTiming * 1.3));
                        {
                            SET_NUM(ref T70TenSetteiTiming, (R4SHA5NYU((nNyuinKasanROuzStotal + T70TenSetteiTiming) * 1.3) - nNyuinKasanRouzStotal));
                        }
                        HOKEN_ELSE();
                        {
                            SET_NUM(ref T70TenSetteiTiming, R4SHA5NYU(T70TenSetteiTiming * 1.3));
                        }
                        HOKEN_END_IF();
                        // The code is added only after the multiplied value has been set; rec is
                        // passed by ref, so the call can move the cursor.
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
                    }
                    //15日以降は1.01倍
                    HOKEN_ELSE();//15日以降
                    {
                        SET_NUM(ref T70TenSetteiTiming, R4SHA5NYU(T70TenSetteiTiming * 1.01));
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();



            // Looks up the 5515 record; the in/out category must be below 3, or equal to 3 with
            // the second day count 0, before it is checked and counted.
            int Rec2001 = SBL_SEARCH_1_BY_LC(rec, 5515, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(Rec2001) && ((nInoutKbn < 3) || (nInoutKbn == 3 && nNyuinKikanNisu2 == 0)));
            {
                SBL_SANTEI_CK(Rec2001, 4, 0, 0, 0, 0, 0, 5515, MASTER_TEN(Rec2001));
            }
            HOKEN_END_IF();

            // Records the points after reductions and the 労災 factor but before the 6006 ratio; the
            // points are recorded again at the end of the method.
            SANTEI(T70TenSetteiTiming);

            //記載事項抽出対応
            cm_AppendNyuinKikanStrToKoumokuMei(rec, sNyuinKikan);



            //2024-04-01改正対応
            Rec2001 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Three HOKEN_IFs nested without braces (date range, 6327 record present, day band),
            // closed by the three END_IFs that follow. Example: day 30 gives 22, day 31 gives 23.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(Rec2001));
            HOKEN_IF(nNyuinKikanNisu <= 14);
                SET_HOKEN_SEQ3(rec, 21);
            HOKEN_ELSE_IF(nNyuinKikanNisu <= 30);
                SET_HOKEN_SEQ3(rec, 22);
            HOKEN_ELSE();
                SET_HOKEN_SEQ3(rec, 23);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Add-ons are handled only when cm_Gaihaku, given the snapshot i, returns false.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), i));
            {
                if (HO_FLAG())
                {
                    // 18027 is the add-on record that gets counted; 6277 must exist as well for it
                    // to be counted.
                    Rec2001 = SBL_SEARCH_1_BY_LC(rec, 18027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    nNyuinKasan = SBL_SEARCH_1_BY_LC(rec, 6277, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);  //小児科専門加算

                    //新生児明細取得
                    int nSHINSEIJI = SBL_SEARCH_1_BY_LC(rec, 19026, 4, -13, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // Example: on day 20 the 18027 add-on is still counted if the 19026 newborn
                    // record is found; without that record it is marked HO_MUKOU.
                    HOKEN_IF(HOKEN_EXIST(Rec2001));
                    {
                        HOKEN_IF(HOKEN_EXIST(nNyuinKasan) && ((nNyuinKikanNisu <= 14) ||
                            (HOKEN_EXIST(nSHINSEIJI))));  //新生児がある
                        {
                            SBL_SANTEI(Rec2001, rec, 18027, MASTER_TEN(Rec2001), 1);
                        }
                        HOKEN_ELSE();
                        {
                            SBL_JYOUTAI_KETUSTEI(Rec2001, 18027, HokenDefined.HO_MUKOU);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }


                cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
                cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
                cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

                // The infant and newborn add-ons are skipped for records that match
                // ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC.
                HOKEN_IF(!ROUJIN_HOKEN_REC(rec) &&
                         !SEIHO_AGE70OVER_REC(rec));
                {
                    cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), nTokutei);
                    cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), hoken_age);
                }
                HOKEN_END_IF();

                cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);

                // The special nursing add-ons apply only to logic 4588 and 4658.
                HOKEN_IF(logic == 4588 || logic == 4658);
                {
                    cm_TokubetuKango_Kasan(rec, logic, HO_FLAG());
                    cm_TokubetuKangoHojyo_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();
                cm_Chiiki_Kasan(rec, logic, HO_FLAG());
                cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());

                cm_Ritou_Kasan(rec, logic, HO_FLAG());

                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
                cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
                cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
                cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
                cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
                cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());

                //2022-04-01改正対応
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());
                    cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), false);
                    cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
                    cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
                    cm_JyuuShouHifuKaiyou_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();
                //2016-04-01改正対応
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            //////////////////////////////
            //一部負担金
            /////////////////////////////

            Rec2001 = CHECK_LC(HokenDefined.R_1SHOHOU, 6006);
            // When a 6006 entry is found under R_1SHOHOU, the points are scaled. Example: 1000
            // points become R4SHA5NYU(900) for ROUJIN/SEIHO70 records and R4SHA5NYU(800) for all
            // others.
            HOKEN_IF(HOKEN_EXIST(Rec2001));
            {
                HOKEN_IF(ROUJIN_HOKEN_REC(rec) ||
                    SEIHO_AGE70OVER_REC(rec));
                {
                    SET_NUM(ref T70TenSetteiTiming, R4SHA5NYU(T70TenSetteiTiming * 0.9));
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref T70TenSetteiTiming, R4SHA5NYU(T70TenSetteiTiming * 0.8));
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Second recording, now with the 6006 ratio applied.
            SANTEI(T70TenSetteiTiming);
            #endregion ///////////////////////////////////////////////////////////////////
        }
        #endregion

        #region 汎用関数

        /// <summary>
        /// 計算日とロジック番号から入院基本料の区分を返す
        /// </summary>
        /// <param name="keisanDate"></param>
        /// <param name="logic"></param>
        /// <returns></returns>
        public int YushouShinryouMode(int keisanDate, int logic)
        {
            // Result code; it stays 0 for any date and logic pair that no branch below lists.
            int T70TenSetteiTiming = 0;
            // Date ranges are tested newest first. From 2022-04, 4585, 4586 and 4588 map to codes
            // 1–3. From 2018-04 to 2022-04, only 4585 and 4588 map, to codes 1 and 2.
            HOKEN_IF(CHECK_KEISAN_HANNI(keisanDate, HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));

            HOKEN_IF(logic == 4585);
            {
                SET_NUM(ref T70TenSetteiTiming, HokenDefined.NYUINKIHONRYO_1);
            }

            HOKEN_ELSE_IF(logic == 4586);
            {
                SET_NUM(ref T70TenSetteiTiming, HokenDefined.NYUINKIHONRYO_2);
            }
            HOKEN_ELSE_IF(logic == 4588);
            {
                SET_NUM(ref T70TenSetteiTiming, HokenDefined.NYUINKIHONRYO_3);
            }
            // Closes the inner logic test; the next ELSE_IF belongs to the outer date test opened
            // above.
            HOKEN_END_IF();
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(keisanDate, HokenDefined.H1804_START_DATE, HokenDefined.H2204_START_DATE));
            HOKEN_IF(logic == 4585);
            {
                SET_NUM(ref T70TenSetteiTiming, HokenDefined.NYUINKIHONRYO_1);
            }
            HOKEN_ELSE_IF(logic == 4588);
            {
                SET_NUM(ref T70TenSetteiTiming, HokenDefined.NYUINKIHONRYO_2);
            }
            HOKEN_END_IF();

            HOKEN_ELSE();
            // Before 2018-04 a plain switch is used, so it is guarded by HO_FLAG() so that it runs
            // only when the date ELSE branch is active.
            if (HO_FLAG())
            {
                switch (logic)
                {
                    case 4585:
                        T70TenSetteiTiming = HokenDefined.NYUINKIHONRYO_1;
                        break;
                    case 4586:
                        T70TenSetteiTiming = HokenDefined.NYUINKIHONRYO_2;
                        break;
                    case 4587:
                    case 4588:
                        T70TenSetteiTiming = HokenDefined.NYUINKIHONRYO_3;
                        break;
                    case 4658:
                        T70TenSetteiTiming = HokenDefined.NYUINKIHONRYO_4;
                        break;
                }
            }
            HOKEN_END_IF();

            return T70TenSetteiTiming;

        }

        //2022年改正対応
        private int GetTenH2204(int mode, int NYUIN_KIKAN_NISUU, ref string pstr)
        {
            // Returns at once when the current branch is inactive, so none of the SET_HOKEN_SEQ or
            // SETDENCD_LOC calls below run.
            if (!HO_FLAG())
            {
                return 0;
            }
            int T70TenSetteiTiming = 0;
            //入院基本料
            HOKEN_IF(mode == HokenDefined.NYUINKIHONRYO_1);
            {
                // Modes 1 and 2 use slots 2, 4 and 5, skipping slot 3, while mode 3 uses code
                // 40186 with slots 2, 3 and 4. Keep the three calls in each band on the same slot.
                HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1321, 2, 760));	// 14日以内
                    SET_HOKEN_SEQ(rec, 2);
                    SETDENCD_LOC(rec, 2);
                    SET_NUM(ref pstr, "14日以内");
                }
                HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1321, 4, 590));	// 30日以内
                    SET_HOKEN_SEQ(rec, 4);
                    SETDENCD_LOC(rec, 4);
                    SET_NUM(ref pstr, "15日以上30日以内");
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1321, 5, 200));	// 31日以上
                    SET_HOKEN_SEQ(rec, 5);
                    SETDENCD_LOC(rec, 5);
                    SET_NUM(ref pstr, "31日以上");
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(mode == HokenDefined.NYUINKIHONRYO_2);
            {
                HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1324, 2, 680));	// 14日以内
                    SET_HOKEN_SEQ(rec, 2);
                    SETDENCD_LOC(rec, 2);
                    SET_NUM(ref pstr, "14日以内");
                }
                HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1324, 4, 510));	// 30日以内
                    SET_HOKEN_SEQ(rec, 4);
                    SETDENCD_LOC(rec, 4);
                    SET_NUM(ref pstr, "15日以上30日以内");
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 1324, 5, 460));	// 31日以上
                    SET_HOKEN_SEQ(rec, 5);
                    SETDENCD_LOC(rec, 5);
                    SET_NUM(ref pstr, "31日以上");
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(mode == HokenDefined.NYUINKIHONRYO_3);
            {
                HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 40186, 2, 680));	// 14日以内
                    SET_HOKEN_SEQ(rec, 2);
                    SETDENCD_LOC(rec, 2);
                    SET_NUM(ref pstr, "14日以内");
                }
                HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 40186, 3, 510));	// 30日以内
                    SET_HOKEN_SEQ(rec, 3);
                    SETDENCD_LOC(rec, 3);
                    SET_NUM(ref pstr, "15日以上30日以内");
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref T70TenSetteiTiming, GETTEN_CODE(113, 40186, 4, 460));	// 31日以上
                    SET_HOKEN_SEQ(rec, 4);
                    SETDENCD_LOC(rec, 4);
                    SET_NUM(ref pstr, "31日以上");
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            return T70TenSetteiTiming;
        }

        //2026年改正対応
        private int GetTenH2604(int mode, int NYUIN_KIKAN_NISUU, ref string pstr)
        {
            if (!HO_FLAG())
            {
                return 0;
            }
            int T70TenSetteiTiming = 0;
            // Slot indexes for the 15–30 band and the 31+ band; the 14-day band always uses slot
            // 2.
            int i = 3;
            int l = 4;

            /* [3]が0点の場合は参照位置を1つ後ろにずらす */
            if (GETTEN_LOC(rec, 3, 0) == 0)
            {
                // Example: when slot 3 of rec holds 0 points, day 20 reads slot 4 and day 40 reads
                // slot 5; otherwise day 20 reads slot 3 and day 40 slot 4.
                i = 4;
                l = 5;
            }
            // The points, the sequence and the SETDENCD_LOC location all use the same slot, so the
            // billed code matches the points taken.
            HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
            {
                SET_NUM(ref T70TenSetteiTiming, GETTEN_LOC(rec, 2, MASTER_TEN(rec)));	// 14日以内
                SET_HOKEN_SEQ(rec, 2);
                SETDENCD_LOC(rec, 2);
                SET_NUM(ref pstr, "14日以内");
            }
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
            {
                SET_NUM(ref T70TenSetteiTiming, GETTEN_LOC(rec, i, MASTER_TEN(rec)));	// 30日以内
                SET_HOKEN_SEQ(rec, i);
                SETDENCD_LOC(rec, i);
                SET_NUM(ref pstr, "15日以上30日以内");
            }
            HOKEN_ELSE();
            {
                SET_NUM(ref T70TenSetteiTiming, GETTEN_LOC(rec, l, MASTER_TEN(rec)));	// 31日以上
                SET_HOKEN_SEQ(rec, l);
                SETDENCD_LOC(rec, l);
                SET_NUM(ref pstr, "31日以上");
            }
            HOKEN_END_IF();
            return T70TenSetteiTiming;
        }
        #endregion
    }
}
