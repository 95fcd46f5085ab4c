/*
 * Computes the basic inpatient fee and its add-ons for ten logic numbers, starting from the
 * record's master points in score and adjusting it by calculation date, days in hospital, the
 * isRousai insurance check and ward counts before posting it with SANTEI. The public members
 * return the fixed logic list, an empty past-reference list and the default phase, and pass
 * initialisation, dates and CalcHP to the base class. CalcHP_Core does the logic-specific work on
 * the inherited rec, logic and hoken state. Along the way it collects GengakuRitsu for the
 * cm_Gaihaku check, a period text appended to the item name, and logic_kihon for the add-on
 * helpers that run last. Date ranges chosen with CHECK_KEISAN_HANNI against HokenDefined constants
 * decide which deductions, period amounts and helpers apply.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 管理栄養士栄養管理実施加算
    /// 療養生活支援推進嘱託医療機関ハイリスク妊娠管理加算
    /// 喫煙防止支援加算
    /// 東洋医学治療報告書交付加算
    /// 入院時訪問看護加算
    /// 例月管理料（療養環境減算対応）
    /// 救急医療管理加算
    /// 療養環境加算 / 特別療養環境室加算
    /// 精神病棟等療養環境加算
    /// 療養環境加算（小児療養環境特別加算を含む）
    /// </summary>
    [Guid("6a51bc4f-96d5-4308-a613-f1fc4b287843")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4547HP : SBLBaseHP, ISBLogicHP
    {
        // 対象SBLロジック番号
        private string[] MyLogic = new string[]{
	        "0-4547",
	        "0-4548",
	        "0-4549",
	        "0-4550",
	        "0-4551",
	        "0-4552",
	        "0-14015", 
	        "0-14016",
	        "0-14017",
	        "0-14018"
	    };
        // 過去参照項目セットオリジナルは空です。
        private string[] MyReadPast = new string[]{};

        // その他項目
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        // 特定入院料（結核）入院期間加算コード
        private static int NCODE_TOKUTEI_KEKKAKU_KIKAN = 242;


        public SBL4547HP()
        {
        }

        /// <summary>
        /// 対象ロジック番号
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the ten strings into logic numbers; the switch in CalcHP_Core
            // maps only the six from 4547 to 4552.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去参照項目
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // An empty array is returned, so this logic asks for no past-reference items.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            // Only the base initialisation runs; this class has no extra state to set up from oVT.
            base.Init(oVT);
        }

        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            // STARTDATE and ENDDATE keep the base date limits unchanged.
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// フェーズ
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            // MySBPhase is never reassigned in this class, so this returns SBPHASE_DEFAULT.
            return MySBPhase;
        }

        /// <summary>
        /// 算定判定
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // 共通部分などが実施されているのでオーバーライド関数内で続けます。
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定判定関連のオリジナル処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            //入院日数
            int nyuin_nissu = 0;
            // GengakuRitsu holds the amount passed to the cm_Gaihaku check; it starts at the
            // master points and is refreshed only after the admission reduction, when
            // SBL_NYUIN_GAIHAKU in GS is 1, and after the H22 deduction.
            int GengakuRitsu = 0;
            int logic_byouin = 0;
            int logic_kihon = 0;
            // score is the running amount posted by SANTEI; Str_nyuin_kikan stays empty when no
            // period branch below sets a text.
            int score = 0;
            string Str_nyuin_kikan = "";

            //病棟数
            int byoutousu = 0;
            int byoutousu_h = 0;

            // nSaki is reused for several located or added records, and each use overwrites the
            // previous value.
            int nSaki = 0;

            // logic_byouin is fixed here and used only as the last argument to
            // cm_NyuYouji_Youji_Kasan.
            logic_byouin = SBLBase.HokenDefined.BYOINNYUIN_KASAN;

            // 入院基本料を郡別に設定
            switch (logic)
            {
                // Pairs of logic numbers share one basic-fee group, so 4548 and 4551 both take
                // NYUINKIHONRYO_2; 14015 to 14018 match no case, and logic_kihon stays 0 for them.
                case 4547:
                case 4550:
                    logic_kihon = SBLBase.HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4548:
                case 4551:
                    logic_kihon = SBLBase.HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4549:
                case 4552:
                    logic_kihon = SBLBase.HokenDefined.NYUINKIHONRYO_3;
                    break;
            }

            // Both score and GengakuRitsu start from the master points of rec.
            SET_NUM(ref score, MASTER_TEN(rec));
            SET_NUM(ref GengakuRitsu, score);

            // Before H1804_START_DATE, a 5376 record or a 7116 record on R_1REC reduces score: by
            // the 5376 master points when that record is located, otherwise by
            // TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN; for example 1500 less a 40-point 5376
            // record gives 1460.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H1804_START_DATE));
            {
                nSaki = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5376u);
                HOKEN_IF(HOKEN_EXIST(CHECK_LC(SBLBase.HokenDefined.R_1REC, 7116u)) ||
                    HOKEN_EXIST(nSaki));
                {
                    HOKEN_IF(HOKEN_EXIST(nSaki));
                    {
                        SUB(ref score, MASTER_TEN(nSaki));
                        // The located 5376 record is posted on its own through SANTEI_LOC once its
                        // points have left score.
                        SANTEI_LOC(5376, nSaki, 0, 1);
                    }
                    HOKEN_ELSE();
                    {
                        SUB(ref score, SBLBase.HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
                    }
                    HOKEN_END_IF();

                    ADD_LOGIC(ref score, 0, 7116u);
                }
                HOKEN_END_IF();

                //特定入院料が別に算定されていたら、その日数分の入院基本料を除く
                //入院時特別食事療養（Ⅰ）
                nSaki = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5377u);
                // A located 5377 record is handled the same way, its master points leaving score
                // before it is posted with SANTEI_LOC.
                HOKEN_IF(HOKEN_EXIST(nSaki));
                {
                    SUB(ref score, MASTER_TEN(nSaki));
                    SANTEI_LOC(5377, nSaki, 0, 1);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            //入院時減額
            SBL_NYUIN_GENGAKU(rec, ref score);
            // When SBL_NYUIN_GAIHAKU in GS is 1 and the admission reduction changed score,
            // GengakuRitsu follows it.
            HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && GengakuRitsu != score);
            {
                SET_NUM(ref GengakuRitsu, score);
            }
            HOKEN_END_IF();

            //入院時算定(H14) 特定入院料等との差
            cm_H14NyuinGensan(rec, ref score);

            //入院減算
            int GENGAKU_SUM = score;
            // GENGAKU_SUM keeps score from before the H22 deduction so that a change can be
            // detected; for example 1460 reduced to 1400 sets GengakuRitsu to 1400, while an
            // unchanged score leaves GengakuRitsu as it was.
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref score, GengakuRitsu);
            if (GENGAKU_SUM != score)
            {
                GengakuRitsu = score;
            }

            // The 5378 deduction comes after that comparison, so its points leave score but not
            // GengakuRitsu; code 2 is written on rec only when GETDENCD_LOC(rec, 2) is non-zero.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H1804_START_DATE));
            {
                //入院時特別食事療養（Ⅱ）
                nSaki = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5378u);
                HOKEN_IF(HOKEN_EXIST(nSaki));
                {
                    SUB(ref score, MASTER_TEN(nSaki));
                    SANTEI_LOC(5378, nSaki, 0, 1);

                    HOKEN_IF(GETDENCD_LOC(rec, 2) != 0);
                    {
                        SETDENCD_LOC(rec, 2);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // nyuin_nissu drives the period steps below, while byoutousu and byoutousu_h are used
            // only by the 5930 add-on condition.
            COUNT_NYUIN_KIKAN_NISUU(out byoutousu, out byoutousu_h, out nyuin_nissu);

            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            {
                // In the isRousai case, with an 18290 record present, id_12 of the current hoken
                // entry takes score when HO_FLAG() is true; without that record, score is scaled
                // by the day count instead.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290u, 8)));
                {
                    //訪問看護療養費入院時訪問看護加点
                    if (HO_FLAG())
                    {
                        hoken[rec].id_12 = score;
                    }
                }
                HOKEN_ELSE();
                {
                    // □ 急性期看護補助体制加算(入院医療管理料1〜4以外)
                    //　※ 500床以上の保険医療機関
                    //  算定要件満たしているか見る。  H22.6.1改定
                    // [入院料等１から４]と[急性期看護補助体制加算（夜間123対１）] [夜間100対１急性期看護補助体制加算]以外に適用
                    // 　　　※夜間の看護配置１３対１未満の場合は減算１．３倍になる。
                    HOKEN_IF(nyuin_nissu <= 14);
                    {
                        // Up to 14 days score is multiplied by 1.3 through R4SHA5NYU, otherwise by
                        // 1.01, so 1000 becomes 1300 or 1010; each branch also adds its own
                        // KasanRousaiCode code, which receives rec by ref.
                        SET_NUM(ref score, R4SHA5NYU(score * 1.3));
                        //入院時看護補助体制加算（夜間１３対１未満の場合）
                        KasanRousaiCode(ref rec, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref score, R4SHA5NYU(score * 1.01));
                        //入院時看護補助体制加算（入院期間が８日以内の場合）
                        KasanRousaiCode(ref rec, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // The period add-on uses three tables: from H14_START_DATE it splits again at
            // H1804_START_DATE, and dates outside the H14 range fall to the last table.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H14_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
            {
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H1804_START_DATE));
                {
                    // 退院月の算定は下５
                    HOKEN_IF(nyuin_nissu <= 30);
                    {
                        // Before H1804: up to 30 days adds 330, 31 to 90 adds 200, and past 90
                        // subtracts 30 only when CK_HOKEN_LOGIC_REC returns 0 for 10008; for
                        // example day 45 turns 1400 into 1600.
                        ADD(ref score, 330);

                        //付加コメントのみ(算定は無し)
                        HOKEN_IF(!(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_30DAYS, 0) == 0));
                        {
                            // マスターセット
                            // 当該マスターで表示禁止か否かを判断する
                            KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_30DAYS, 0, ref nSaki);
                            // After the comment master is set, rec is reloaded from REC() only
                            // when HO_FLAG() is true.
                            if (HO_FLAG()) { rec = REC(); }
                        }
                        HOKEN_END_IF();

                        //病棟数コメント 30日
                        SET_NUM(ref Str_nyuin_kikan, "30日以内");
                    }
                    HOKEN_ELSE_IF(nyuin_nissu <= 90);
                    {
                        ADD(ref score, 200);

                        //付加コメントのみ(算定は無し)
                        HOKEN_IF(!(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_90DAYS, 0) == 0));
                        {
                            // マスターセット
                            // 当該マスターで表示禁止か否かを判断する
                            KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_90DAYS, 0, ref nSaki);
                            if (HO_FLAG()) { rec = REC(); }
                        }
                        HOKEN_END_IF();

                        //病棟数コメント
                        SET_NUM(ref Str_nyuin_kikan, "31日以上90日以内");

                    }
                    HOKEN_ELSE();
                    {
                        // 起算日の起算を取る場合のマスタ
                        HOKEN_IF(CK_HOKEN_LOGIC_REC(rec, 10008u) == 0);
                        {
                            // Past 90 days with a non-zero 10008 result, score is unchanged and
                            // Str_nyuin_kikan stays empty.
                            SUB(ref score, 30);

                            //付加コメントのみ(算定は無し)
                            HOKEN_IF(!(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_OVER91DAYS, 0) == 0));
                            {
                                // マスターセット
                                // 当該マスターで表示禁止か否かを判断する
                                KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_OVER91DAYS, 0, ref nSaki);
                                if (HO_FLAG()) { rec = REC(); }
                            }
                            HOKEN_END_IF();

                            //病棟数コメント
                            SET_NUM(ref Str_nyuin_kikan, "91日以上");
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE();
                {
                    // 退院月の算定は下５
                    HOKEN_IF(nyuin_nissu <= 30);
                    {
                        // From H2604_START_DATE the amount comes from GETTEN_CODE for
                        // NCODE_TOKUTEI_KEKKAKU_KIKAN entry 0 with 330 as its last argument;
                        // before that a flat 330 is added. These HOKEN_IF calls have no brace
                        // blocks, so each branch is a single statement.
                        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2604_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                        ADD(ref score, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, 330));
                        HOKEN_ELSE();
                        ADD(ref score, 330);
                        HOKEN_END_IF();
                        // SBL_KASAN_AND_SETLOC adds the NCODE_TOKUTEI_KEKKAKU_KIKAN record and
                        // receives nSaki and rec by ref.
                        SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref nSaki, ref rec);

                        //病棟数コメント 30日
                        SET_NUM(ref Str_nyuin_kikan, "30日以内");
                    }
                    HOKEN_ELSE_IF(nyuin_nissu <= 90);
                    {
                        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2604_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                        // Days 31 to 90 read entry 1 with 200 as the last argument, and the added
                        // record at nSaki then gets sequence 1 and code 1; past 90 days this table
                        // adds nothing and leaves the text empty.
                        ADD(ref score, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 1, 200));
                        HOKEN_ELSE();
                        ADD(ref score, 200);
                        HOKEN_END_IF();

                        SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref nSaki, ref rec);

                        //病棟数コメント
                        SET_NUM(ref Str_nyuin_kikan, "31日以上90日以内");

                        SET_HOKEN_SEQ(nSaki, 1);
                        SETDENCD_LOC(nSaki, 1);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE();
            {
                // Outside the H14 range, up to 30 days adds 334 and marks the added record with
                // code 0, 31 to 90 adds 80 with code 1, and longer stays add nothing.
                HOKEN_IF(nyuin_nissu <= 30);
                {
                    ADD(ref score, 334);

                    SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref nSaki, ref rec);
                    SETDENCD_LOC(nSaki, 0);

                    //病棟数コメント
                    SET_NUM(ref Str_nyuin_kikan, "30日以内");
                }
                HOKEN_ELSE_IF(nyuin_nissu <= 90);
                {
                    ADD(ref score, 80);

                    SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref nSaki, ref rec);
                    SETDENCD_LOC(nSaki, 1);

                    //病棟数コメント
                    SET_NUM(ref Str_nyuin_kikan, "31日以上90日以内");

                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            int hitotsuhas3_rec;
            int hitotsuhas_rec;
            // The 5930 record must exist for the add-on below; the ID_SUUJI_SHUSHOKU search
            // decides which of the two conditions applies.
            hitotsuhas3_rec = SBL_SEARCH_1_BY_LC(rec, 5930u, 6);
            hitotsuhas_rec = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6);

            HOKEN_IF(HOKEN_EXIST(hitotsuhas3_rec));
            {
                // && binds tighter than ||, so this reads: a code record is found and
                // CHECK_KIKANNAI over R_3MONTH is non-zero, or no code record and fewer than 3
                // wards, or exactly 3 wards with byoutousu_h 0; no record, 3 wards and byoutousu_h
                // 1 fails.
                HOKEN_IF(HOKEN_EXIST(hitotsuhas_rec) && (CHECK_KIKANNAI(SBLBase.HokenDefined.R_3MONTH, hitotsuhas_rec) != 0) ||
                    HOKEN_NOT_EXIST(hitotsuhas_rec) && (byoutousu < 3 || (byoutousu == 3 && byoutousu_h == 0)));
                {
                    // Code 244's points, with 100 as the last argument to GETTEN_CODE, are added
                    // to score, and hitotsuhas_rec is overwritten through ref by the added record.
                    ADD(ref score, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, 244, 0, 100));
                    SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, 244, 0, ref hitotsuhas_rec, ref rec);		// 療養環境加算
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // score is posted here, after all period, isRousai and 5930 adjustments, and is not
            // changed after this line.
            SANTEI(score);
            // The period text is appended even when it is empty.
            cm_AppendNyuinKikanStrToKoumokuMei(rec, Str_nyuin_kikan);

            int yoki_rec;
            yoki_rec = SBL_SEARCH_1_BY_LC(rec, 6327u, 5);
            // Between H2404_START_DATE and H2604_START_DATE, a 6327 hit stores the period text as
            // sequence 21.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2404_START_DATE, SBLBase.HokenDefined.H2604_START_DATE));
            {
                HOKEN_IF(HOKEN_EXIST(yoki_rec));
                {
                    //療養環境加算 / 特別療養環境室加算 H24.04.01～05.31 にコメントが変更
                    SET_HOKEN_SEQ3_STR(rec, 21, Str_nyuin_kikan);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // 外発減算
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), GengakuRitsu));
            {
                // The cm_Gaihaku check above receives GengakuRitsu rather than the posted score,
                // and every add-on in this block sits inside that check.
                int KanjaKanri_rec;
                int shinryoKasan_rec;

                KanjaKanri_rec = SBL_SEARCH_1_BY_LC(rec, 18024u, 6);

                shinryoKasan_rec = SBL_SEARCH_1_BY_LC(rec, 6276u, 5);

                HOKEN_IF(HOKEN_EXIST(KanjaKanri_rec));
                {
                    // The 18024 record is posted with its own master points and code 2 only when a
                    // 6276 record exists and the date is before H2404_START_DATE; otherwise it is
                    // marked HO_MUKOU.
                    HOKEN_IF(HOKEN_EXIST(shinryoKasan_rec) && (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H2404_START_DATE)));
                    {
                        SBL_SANTEI(KanjaKanri_rec, rec, 18024u, MASTER_TEN(KanjaKanri_rec), 1);
                        // 慢性疼痛診療情報提供料(Ⅰ)
                        SETDENCD_LOC(KanjaKanri_rec, 2);
                    }
                    HOKEN_ELSE();
                    {
                        SBL_JYOUTAI_KETUSTEI(KanjaKanri_rec, 18024u, SBLBase.HokenDefined.HO_MUKOU);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // 救急医療管理加算　
                cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());

                // 在宅患者緊急時等医学管理
                cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());

                // 診療録管理体制加算
                cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

                // 入院時療養環境改善加算（入院月においてのみ算定）
                // 養育支援加算
                cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), logic_byouin);	// 入院時療養環境改善加算 / 養育支援加算

                // 小児入院管理料加算（小児特定集中治療室他管理加算）
                cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), logic_kihon);	// 新生児加算 / 乳幼児加算 / 幼児加算

                // 難病等指導管理加算（難病患者等入院診療加算）
                cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), SBLBase.HokenDefined.SANTEI_NANBYOU_KANJYA);	// 難病等指導管理加算

                // shukahai_flg is true before H2204_START_DATE and false from that date on, and it
                // is passed on to cm_ChouJyuushou_JyunChouJyushou_Kasan.
                bool shukahai_flg = true;

                // 術後患者の栄養管理体制に関する加算の要件の見直し
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2204_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                {
                    SET_NUM(ref shukahai_flg, false);
                }
                HOKEN_END_IF();

                // 腫瘍マーカー検査加算／術後入院栄養食事指導料
                cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), shukahai_flg);

                // 栄養サポートチーム等連携加算／入院時歯科医療等連携加算／術前等中心静脈栄養指導料
                // 退院時共同指導加算１・２／入院時薬剤管理指導加算／精神科身体的拘束に関連する加算
                cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), logic_kihon);

                // YAKAN_KINMU_KANGO is called only before H1804_START_DATE.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H1804_START_DATE));
                {
                    // 看護要員夜間勤務等体制加算
                    YAKAN_KINMU_KANGO(rec, (int)logic);

                }
                HOKEN_END_IF();

                // 地域包括医療病棟加算
                cm_Chiiki_Kasan(rec, logic, HO_FLAG());

                // 療養環境加算/重症者等療養環境特別加算
                cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());    //療養環境特別加算

                //HIV感染症患者入院医療管理料
                cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());

                // 臨床研究中核病院入院診療加算（救命救急入院料、特定集中治療室管理料７を除く）の施設基準
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

                // 離島特例加算
                cm_Ritou_Kasan(rec, logic, HO_FLAG());

                // 栄養管理実施加算
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

                // 医療安全対策加算1
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

                // 褥瘡対策チーム等連携加算３
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

                // 褥瘡対策に関する診療報酬
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

                // 認知症に関わる評価
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

                // 二類感染症患者療養環境特別加算
                cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());

                // ハイリスク妊娠管理加算
                cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

                // 難病患者等日常生活評価加算
                cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());

                // 退院支援加算
                cm_Taiin_Kasan_i(rec, logic, HO_FLAG());

                // 小児科外来診療料・救急搬送診療料等を算定した場合の入院料・保険医療機関
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H2204_START_DATE));
                {
                    // This add-on is called only before H2204_START_DATE; the helpers after it
                    // have no date guard here.
                    cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();

                // 後期高齢者総合評価加算
                cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());

                // 高度な医療技術に関する施設基準
                cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());
            }
            HOKEN_END_IF();
        }
    }

}
