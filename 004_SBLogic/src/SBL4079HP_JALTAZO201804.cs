/*
 * Prices logic 4079 by starting from the record's master points, adjusting them by days in
 * hospital and calculation date, running the shared admission deductions, posting the result and
 * then calling a fixed series of add-on helpers. The public members return the fixed logic list,
 * one past-reference entry and the default phase, and pass initialisation, date limits and CalcHP
 * straight to the base class. CalcHP_Core holds the steps specific to this logic and works on the
 * inherited rec, logic and hoken state. Branches are written as HOKEN_IF, HOKEN_ELSE and
 * HOKEN_END_IF calls around plain C# brace blocks, so every HOKEN_IF must keep its matching
 * HOKEN_END_IF.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 医師医療管理料(近隣14施設早期)
    /// 救急医療管理加算
    /// 療養環境加算 / 特別療養環境室加算
    /// 精神病棟等療養環境加算
    /// 夜間等における看護の提供体制の強化
    /// 人員配置加算
    /// 精神科身体的拘束に関する加算 / 臨床研究中核病院入院診療加算　平成２２年７月～
    /// 難病患者等日常生活評価加算　　平成２２年７月～
    /// 離島特例加算
    /// 術後患者の栄養管理体制に関する加算の要件の見直し　平成２４年４月～
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4079HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        // 対象SBLロジック番号
        private string[] MyLogic = new string[]{
	        "0-4079"
	    };
        // 過去参照項目セット
        private string[] MyReadPast = new string[]{
	        "4079,入,0,1,4079,0,0,0,1"
	    };

        // その他項目
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4079HP_JALTAZO201804()
        {
        }

        /// <summary>
        /// 対象ロジック番号
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the "0-4079" string into the numeric logic list, so MyLogic is
            // the one place to add or drop a logic number.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去参照項目
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // The same array instance is returned on each call, so a caller that changes its
            // contents changes what later calls see.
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
        /// 
        protected override void CalcHP_Core()
        {
            // GengakuRitsu follows the amount after the admission reduction, while logic_byouin is
            // the running amount that every later step adjusts and that SBL_SANTEI_CK finally
            // receives.
            int GengakuRitsu = 0;
            int logic_byouin = 0;

            // 精神療養病棟入院料
            HOKEN_IF(HOKEN_EXIST(CHECK_LC(SBLBase.HokenDefined.R_1SHOHOU, 7110u)));
            {
                // The master points of the current record are the starting amount; each deduction
                // below works on this local copy.
                logic_byouin = MASTER_TEN(rec);

                GengakuRitsu = logic_byouin;

                // 在院日数数算 起算日起算も含む
                int colBedCt;   //病棟数（実数） 
                int colBedCt_H; //病棟数（着過除実数）
                int kikansu;    //ロジック90=60を認識させるため、50=49でも30=29でもなく90=60にしていた。

                // Only kikansu, the day count, is used below; the two ward counts are filled only
                // because the call needs its out parameters.
                COUNT_NYUIN_KIKAN_NISUU(out colBedCt, out colBedCt_H, out kikansu);

                int HitAllRegion;
                int Logic_APTCHCK_All;	// オリジナル項目適格性チェックマスター
                // The search result is only tested for existence; an absent 5907 record is one of
                // the two conditions for the code selection below.
                HitAllRegion = SBL_SEARCH_1_BY_LC(rec, 5907u, 6, 0, 0, 0, 0, 0, 0, 0, 67, 67);

                // Code selection applies only from H1804_START_DATE to KEISAN_END_DATE; outside
                // that range the master points go on unchanged and no code is set here.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                {
                    // Example: kikansu 30 skips this block and keeps the master amount; kikansu 31
                    // with no 5907 hit enters it.
                    HOKEN_IF(kikansu >= 31 && HOKEN_NOT_EXIST(HitAllRegion));
                    {
                        // 精神療養病棟入院料(2)である場合
                        HOKEN_IF(hoken[rec].SHOCHI_SEQ() == 0 || hoken[rec].SHOCHI_SEQ() == 2);  // H22.5.31以前 | 仕様変更対応 20210831
                        {
                            // From H2204_START_DATE the amount is replaced by GETTEN_LOC entry 2
                            // with the master points minus 320 as third argument, so 1000 master
                            // points passes 680; before that date 300 is subtracted instead,
                            // giving 700.
                            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2204_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                            {
                                SET_NUM(ref logic_byouin, GETTEN_LOC(rec, 2, (int)(logic_byouin - 320)));
                            }
                            HOKEN_ELSE();
                            {
                                SUB(ref logic_byouin, 300);
                            }
                            HOKEN_END_IF();
                            // Code 2 is set after either amount path, so both date ranges end on
                            // the same code.
                            SETDENCD_LOC(rec, 2);
                        }
                        HOKEN_ELSE();
                        {
                            // 精神療養病棟入院料(1)の場合
                            SETDENCD_LOC(rec, 1);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // 入院時減額
                SBL_NYUIN_GENGAKU(rec, ref logic_byouin, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.FALSE, SBLBase.HokenDefined.FALSE);
                // When SBL_NYUIN_GAIHAKU in GS is 1 and the reduction changed the amount,
                // GengakuRitsu takes the reduced value; otherwise it keeps the master points.
                HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && GengakuRitsu != logic_byouin);
                {
                    SET_NUM(ref GengakuRitsu, logic_byouin);
                }
                HOKEN_END_IF();

                // 入院時算定(H14) 特定入院料等との差
                // ﾛｼﾞｯｸ共通でやる
                cm_H14TokuteiNyuinGensan(rec, ref logic_byouin);

                // 特定入院料
                cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref logic_byouin, logic_byouin);

                // 入院減算
                H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref logic_byouin, logic_byouin);		// 第５０版対応 マスター０が増える場合

                // All deductions must finish before this call, because SBL_SANTEI_CK receives
                // logic_byouin as the amount; the algorithm location is first set to rec's
                // insurance record.
                SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, logic_byouin);

                // Between H2404_START_DATE and H2604_START_DATE a 6327 hit sets sequence 21 for
                // stays up to 30 days and 22 from day 31, so kikansu 30 gives 21 and 31 gives 22.
                Logic_APTCHCK_All = SBL_SEARCH_1_BY_LC(rec, 6327u, 5);
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                    SBLBase.HokenDefined.H2404_START_DATE, SBLBase.HokenDefined.H2604_START_DATE));
                {
                    HOKEN_IF(HOKEN_EXIST(Logic_APTCHCK_All));
                    {
                        HOKEN_IF(kikansu <= 30);
                        {
                            SET_HOKEN_SEQ3(rec, 21);
                        }
                        HOKEN_ELSE();
                        {
                            SET_HOKEN_SEQ3(rec, 22);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // 外発減算
                HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), logic_byouin));
                {
                    //現時点は下の3つはどれも施設基準のみ取得
                    if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                    {
                        // When the current insurance location differs from rec's insurance record,
                        // the algorithm record is moved to the located one and rec is reloaded
                        // from REC(), so the add-on helpers in this block use the moved record.
                        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                        rec = REC();    // SLBPは中で使用しているので戻しておく
                    }

                    // 精神科身体的拘束に関わる加算
                    cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());

                    // Only this add-on has its own date guard, from H14_START_DATE to
                    // KEISAN_END_DATE; the other helpers in the block are called without one.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H14_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                    {
                        // 精神科措置入院患者隔離室管理加算
                        cm_SeiShinKaOukyu_Kasan(rec, logic, HO_FLAG());
                    }
                    HOKEN_END_IF();

                    // 臨床研究中核病院入院診療加算（救命救急入院料、特定集中治療室管理料７を除く）の施設基準
                    cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

                    cm_Ritou_Kasan(rec, logic, HO_FLAG());

                    // 東洋医学治療体制の要件変更など
                    cm_HiTeikeiKouSeisinByouYaku_Kasan(rec, logic, HO_FLAG());
                }

                // The helpers after this line lie outside the cm_Gaihaku check and use rec as it
                // stands after the possible move above.
                HOKEN_END_IF();

                // 栄養管理実施加算
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

                // 医療安全対策加算2
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

                // 褥瘡対策チーム連携加算
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

                // 褥瘡対策に関する診療報酬
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

                // 認知症に関わる評価
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

                // 心身医療に係る加算（青評価）
                cm_SeishinkaShintaiGappeishouKanri_Kasan1(rec, logic, HO_FLAG());

                // アルコール使用症V性離脱
                cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
            }
            HOKEN_ELSE();
            {
                // Without a 7110 record on R_1SHOHOU the logic is marked HO_MUKOU and no amount is
                // computed or posted.
                JYOUTAI_KETUSTEI(logic, SBLBase.HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }


    }

}
