/*
 * Computes the points for the ten logic codes in MyLogic. It picks a base amount per code, then
 * carries a running point value, n_tensu, through linkage points, several reductions, workers'
 * compensation corrections, period additions and a replacement for stays over 90 days, and commits
 * it with SANTEI. HokenjaTensu holds a snapshot of the points that later reduction helpers and
 * cm_Gaihaku receive, and it is refreshed whenever a step changes n_tensu. Order matters because
 * each reduction reads the value left by the one before it. After SANTEI, the addition helpers run
 * only when cm_Gaihaku returns false.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 入院基本料 算定ロジック_HP版
    /// </summary>
    public class SBL4569HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        #region ロジック・レセプト電算のうち、自SBLが対応しているものを定義
        /// <summary>
        /// Each entry has the form "0-NNNN" and is turned into the uint array returned by
        /// GetLogicsHP. CalcHP_Core's switch pairs these codes: 4569 with 4574, 4570 with 4575, and
        /// so on, and each pair shares one base amount.
        /// </summary>
        private string[] MyLogic = new string[]{
                "0-4569",
                "0-4570", 
                "0-4571",
                "0-4572",
                "0-4573",
                "0-4574",
                "0-4575",
                "0-4576",
                "0-4577",
                "0-4578"};
        #endregion
        #region 過去に使用されていたロジック・レセプト電算の定義
        /// <summary>
        /// One CSV string per supported logic code, with the code as the first field. ReadPast
        /// returns this array unchanged, so every entry must stay in the same field layout.
        /// </summary>
        private string[] MyReadPast = new string[] {
            "4569,日,0,1,19049,0,0,0,1",
            "4570,日,0,1,19049,0,0,0,1",
            "4571,日,0,1,19049,0,0,0,1",
            "4572,日,0,1,19049,0,0,0,1",
            "4573,日,0,1,19049,0,0,0,1",
            "4574,日,0,1,19049,0,0,0,1",
            "4575,日,0,1,19049,0,0,0,1",
            "4576,日,0,1,19049,0,0,0,1",
            "4577,日,0,1,19049,0,0,0,1",
            "4578,日,0,1,19049,0,0,0,1" };
        #endregion
        #region SBPHASEを定義
        /// <summary>
        /// Returned as is by SBPhase(); changing it changes the phase that this logic reports.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region 起動時動作
        public SBL4569HP_JALTAZO202204()
        {
        }
        #endregion

        #region 対応ロジック、過去読み込みロジック定義処理
        #region ロジック定義をMyLogicから取得 - GetLogicsHP
        /// <summary>
        /// 自SBLが対応しているレセプト電算ロジックを取得する
        /// </summary>
        /// <returns>対応しているレセプト電算ロジックコードの配列</returns>
        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
        }
        #endregion
        #region 過去読み込みロジック定義をMyReadPastから取得 - ReadPast
        /// <summary>
        /// 過去に使用されていたレセプト電算ロジックを取得する（過去データに対応できるようにするため、CSV形式の定義で返す）
        /// </summary>
        /// <returns>過去に使用されていたレセプト電算ロジックコードのCSV形式の配列</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion
        #endregion

        #region 全ロジック共通の初期化処理（起動直後にSBL-Coreから呼び出される本メソッドのみ自SBLのコンストラクタよりも先に呼び出される）
        /// <summary>
        /// Adds no setup of its own; all initialisation comes from the base class.
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion
        #region ENDDATEを定義(メソッド名で変数名であるENDDATEを上書きしているのはアルゴリズムの統一性を保つため）
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        #endregion
        #region SBPHASEを定義(メソッド名で変数名であるSBPHASEを上書きしているのはアルゴリズムの統一性を保つため）
        public override short SBPhase()
        {
            return this.MySBPhase;
        }
        #endregion

        #region 被保険者単位の計算起動用メソッド
        /// <summary>
        /// 本ロジックが該当するレセプトに対し、算定ロジックを起動する。
        /// 被保険者単位算定の場合、当該ロジックの１開始について本メソッドが２回呼び出される。
        /// 背景灰色以外のアルゴリズム的に共通と思われる処理はここに書くこと
        /// </summary>
        /// <param name="AlgoHandle">アルゴリズムハンドル</param>
        /// <param name="AlgoRec">レセプト番号</param>
        /// <param name="Algologic">算定ロジックコード</param>
        /// <param name="Algo_Hoken_if_buf">-1：算定終了時、-2：健保請求算定開始時、-3：保険者算定開始時、-4：公費単独算定開始時</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Passes all four arguments straight to the base implementation, with no
            // logic-specific handling at this level.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion
        #region レセプト単位の計算決定用メソッド
        /// <summary>
        /// 入院料等を加算しない場合、当該ロジックの１開始について本メソッドが２回呼び出される。
        /// 核となるアルゴリズム部分のみ行う処理
        /// 背景灰色以外のアルゴリズムはここに書かないこと
        /// </summary>
        protected override void CalcHP_Core()
        {
            // n_tensu is the running point value that every later step adjusts and that SANTEI
            // finally commits. n_gengaku stays at the base amount chosen by the switch and is
            // later passed to the nursing and newborn addition helpers.
            int n_tensu = 0;
            int n_gengaku = 0;
            int n_taiin_count2_tensu = 0;
            int n_taiin_count3_tensu = 0;
            int n_taiin_count3_gengaku = 0;
            bool mukoumushi = false;
            string n_Taiin_Kikan_Name = "";

            int nrec = 0;

            int NikubanTensu = 0;
            int HokenjaTensu = 0;

            // Passed only to cm_NyuYouji_Youji_Kasan near the end.
            int teikyobyoutou = SBLBase.HokenDefined.BYOINNYUIN_KASAN;

            //ベース料金設定
            switch (this.logic)
            {
                // A code outside these ten cases leaves n_gengaku at 0.
                case 4569:
                case 4574:
                    n_gengaku = (int)HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4570:
                case 4575:
                    n_gengaku = (int)HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4571:
                case 4576:
                    n_gengaku = (int)HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4572:
                case 4577:
                    n_gengaku = (int)HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4573:
                case 4578:
                    n_gengaku = (int)HokenDefined.NYUINKIHONRYO_5;
                    break;
            }

            //レセ電診療行為入力用に使用する変数初期化
            this.SET_NUM(ref n_tensu, MASTER_TEN(rec));

            int nRousaiDencd = 0;
            bool bIsSantei = false;
            int n_linkage_tensu;

            // Runs only when the calculation date falls between H2804_START_DATE and
            // KEISAN_END_DATE. GetJuydoIshikiShougai returns linkage points and also outputs an
            // electronic code. A positive result replaces the master points.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE))
            {
                bIsSantei = false;
                n_linkage_tensu = GetJuydoIshikiShougai(rec, out nRousaiDencd);

                if (n_linkage_tensu > 0)
                {
                    n_tensu = n_linkage_tensu + NikubanTensu;
                    bIsSantei = true;
                }
                
                // Logics 14893 and 14894 are added and queued only when HO_FLAG() is true, bit 0
                // of id_hogai is clear and linkage points were found.
                if (this.HO_FLAG() && (hoken[this.rec].id_hogai & 0x1) == 0 && bIsSantei)
                {
                    this.ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                    this.ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);
                    ((IMCINF07)HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1);
                    ((IMCINF07)HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1);
                }

                //点数中の電子コードを設定
                if (nRousaiDencd > 0)
                {
                    this.SETDENCD_LOC(rec, nRousaiDencd);
                }
            }

            // Takes the first snapshot of the points; the reduction helpers below compare against
            // it.
            this.SET_NUM(ref HokenjaTensu, n_tensu);

            nRousaiDencd = 0;
            nrec = this.SBL_SEARCH_1_BY_LC(rec, 16372u, 
                                                6, 
                                                0, 0, 0, 0, 
                                                SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (this.HOKEN_EXIST(nrec))
            {
                nRousaiDencd = 4;
            }
            // This search runs second, so it overrides the first. If logic 16372 and logic 16373
            // are both present, the code ends as 3, not 4.
            nrec = this.SBL_SEARCH_1_BY_LC(rec, 16373u, 
                                                6, 
                                                0, 0, 0, 0, 
                                                SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (this.HOKEN_EXIST(nrec))
            {
                nRousaiDencd = 3;
            }

            // With code 3 or 4, the points come from the matching location of this record through
            // GETTEN_LOC. The snapshot is then overwritten with these points, so later reductions
            // start from them.
            if (nRousaiDencd > 0)
            {
                //点数をセット
                n_tensu = (int)this.GETTEN_LOC(rec, nRousaiDencd, 0) + NikubanTensu;
                //加算時ロジック表示
                if ((hoken[this.rec].id_hogai & 0x1) == 0)
                {
                    this.ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                    this.ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);
                    ((IMCINF07)HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1);
                    ((IMCINF07)HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1);
                }
                //点数を退避しておく
                HokenjaTensu = n_tensu;
            }

            #region 夜勤時間超過減算
            // These reductions run in a fixed order, and each one receives the value left by the
            // previous one.
            H26_YAKIN_CHOUKA_GENZAN(rec, this.HO_FLAG(), false, ref n_tensu);
            #endregion
            #region 入院減額
            SBL_NYUIN_GENGAKU(rec, ref n_tensu);
            #endregion
            #region 特定入院減算
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref n_tensu, 4569u);
            #endregion

            ///3-3 外泊時対応
            HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && (n_tensu != HokenjaTensu)); // 3-3	外泊時対応
            this.SET_NUM(ref HokenjaTensu, n_tensu); // 算定点数を入院外泊時対応算定後点数に置き換え
            HOKEN_END_IF();

            cm_H14NyuinGensan(this.rec, ref n_tensu);

            H22_KIHON_NYUUIN_GENSAN(rec, this.HO_FLAG(), ref n_tensu, HokenjaTensu);

            H30_NYUUIN_GENSAN(rec, this.HO_FLAG(), ref n_tensu, HokenjaTensu);

            //入院日数を取得
            COUNT_NYUIN_KIKAN_NISUU(out n_taiin_count2_tensu, out n_taiin_count3_tensu, out n_taiin_count3_gengaku);

            //老人保険・70歳以上で90日超
            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && (n_taiin_count3_gengaku > 90) );
                SET_NUM(ref mukoumushi, true);
            HOKEN_END_IF();

            //入院料等補正処理
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            // This block applies to workers' compensation records. If logic 18290 is found, the
            // current points are only stored in id_12 (when HO_FLAG() is true). Otherwise the
            // points are scaled: 1000 points at day 10 gives R4SHA5NYU(1300.0), and at day 20
            // gives R4SHA5NYU(1010.0). KasanRousaiCode records which rate was used.
            HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 18290u,
                8,0,0,0,0,0,0,0,0,0)));
            if (HO_FLAG())
            {
                hoken[Convert.ToInt32(rec)].id_12 = n_tensu;
            }
            HOKEN_ELSE();
            HOKEN_IF( (n_taiin_count3_gengaku <= 14) ); 
            this.SET_NUM(ref n_tensu, R4SHA5NYU(n_tensu * 1.30) ); 
            this.KasanRousaiCode(ref rec,
                SBLBase.HokenDefined.CM_KASAN,
                SBLBase.HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13,
                this.logic);
            HOKEN_ELSE();
            this.SET_NUM(ref n_tensu, R4SHA5NYU(n_tensu * 1.01) ); 
            this.KasanRousaiCode(ref rec,
                SBLBase.HokenDefined.CM_KASAN,
                SBLBase.HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101,
                this.logic);
            HOKEN_END_IF();//not イ
            HOKEN_END_IF();//労災イ
            HOKEN_END_IF();//労災
            //-----労災組合せ確認処理終了

            int mkTaiinKikanKanriKasan = SBL_SEARCH_1_BY_LC(rec, 16724u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int mkNyuuinRyouiKantiKasan = SBL_SEARCH_1_BY_LC(rec, 16725u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int mkNyuuinRyouiNineiAttackOff = SBL_SEARCH_1_BY_LC(rec, 16372u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int mkNyuuinRyouiNineiAttackOffShika = SBL_SEARCH_1_BY_LC(rec, 16373u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            HOKEN_IF( HOKEN_NOT_EXIST(mkTaiinKikanKanriKasan) &&
                HOKEN_NOT_EXIST(mkNyuuinRyouiKantiKasan) &&
                HOKEN_NOT_EXIST(mkNyuuinRyouiNineiAttackOff) &&
                HOKEN_NOT_EXIST(mkNyuuinRyouiNineiAttackOffShika) );
            // For a stay of up to 14 days dated from H2604_START_DATE on, the master points of the
            // 14-day code are added and also kept in NikubanTensu. Earlier dates add a fixed 312,
            // so 1000 becomes 1312.
            HOKEN_IF( (n_taiin_count3_gengaku <= 14) );//14日以内
            HOKEN_IF( CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2604_START_DATE,SBLBase.HokenDefined.KEISAN_END_DATE) );
            ADD( ref n_tensu,(double)GETTEN_CODE( SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, 0 ) );
            SET_NUM( ref NikubanTensu, (double)GETTEN_CODE( SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, 0 ) );
            HOKEN_ELSE();
            ADD( ref n_tensu, 312 );
            HOKEN_END_IF();
            // The 14-day addition is recorded on the record only when its code has a non-zero
            // electronic code.
            HOKEN_IF( GETDENCD_CODE( SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0 ) != 0 );
            SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, ref nrec, ref rec);
            HOKEN_END_IF();
            // The label set here is appended to the item name after SANTEI and may be written to
            // slot 21. Stays over 30 days leave it empty.
            SET_NUM( ref n_Taiin_Kikan_Name, "14日以内" );//説明文用

            // The 15 to 30 day band follows the same pattern, adding 167 for dates before
            // H2604_START_DATE.
            HOKEN_ELSE_IF( (n_taiin_count3_gengaku <= 30) );
            HOKEN_IF( CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2604_START_DATE,SBLBase.HokenDefined.KEISAN_END_DATE) );
            ADD( ref n_tensu,(double)GETTEN_CODE( SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, 0 ) );
            SET_NUM( ref NikubanTensu,(double)GETTEN_CODE( SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, 0 ) );
            HOKEN_ELSE();
            ADD( ref n_tensu, 167 );
            HOKEN_END_IF();
            HOKEN_IF( GETDENCD_CODE( SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0 ) != 0 );
            SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, ref nrec, ref rec);
            HOKEN_END_IF();
            SET_NUM( ref n_Taiin_Kikan_Name, "15日以上30日以内" );
            HOKEN_END_IF();//15日以上30日以内
            HOKEN_END_IF();

            //90日超入院
            bool gimuka_180 = false;
            // Applies from H2604_START_DATE to stays over 90 days when logic 19049 is not found.
            // The whole point value is replaced rather than reduced, and the source depends on
            // whether logic 6333 is present.
            HOKEN_IF( CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2604_START_DATE,SBLBase.HokenDefined.KEISAN_END_DATE) 
                && (n_taiin_count3_gengaku > 90) 
                && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 19049u, 6, 0,0,0,0,0,0,0,0,0)) );
            HOKEN_IF( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6333u, 6, 0,0,0,0,0,0,0,0,0)) );

            // With logic 6333 present, code 1479 supplies the points. gimuka_180 is set, which
            // skips the night-shift reduction below, and HokenjaTensu is not updated in this
            // branch.
            this.SET_NUM(ref n_tensu, this.GETTEN_CODE(113, 1479, 8, 812)); 
            this.SETDENCD_CODE2(rec, 113, 1479, 8); //点数記載中の電子ｺｰﾄﾞセット
            this.SET_NUM( ref gimuka_180, true);

            HOKEN_ELSE();
            // Without logic 6333, code 1478 supplies the points, and the snapshot is reset to
            // match them.
            this.SET_NUM(ref n_tensu, this.GETTEN_CODE(113, 1478, 8, 966)); 
            this.SET_NUM(ref HokenjaTensu, n_tensu);
            this.SETDENCD_CODE2(rec, 113, 1478, 8); //点数記載中の電子ｺｰﾄﾞセット

            HOKEN_END_IF();                    
            // n_tensu goes in as set above and comes back with the 180-day reduction applied.
            cm_H14_Over180DaysNyuinGengaku(out this.rec, this.logic, this.HO_FLAG(), ref n_tensu, HokenjaTensu);//180日超
            
            if (!gimuka_180)//フラグが立っていなければ夜勤時間超過減算を行う
            {
                H26_YAKIN_CHOUKA_GENZAN(rec, this.HO_FLAG(), false, ref n_tensu);
            }
            // The reductions run again on the replaced value, in the same order as before.
            SBL_NYUIN_GENGAKU(this.rec, ref n_tensu);
            HOKEN_IF( (SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && (n_tensu != HokenjaTensu) ); // 外泊時対応
            this.SET_NUM(ref HokenjaTensu, n_tensu); // 算定点数を入院外泊時対応算定後点数に置き換え
            HOKEN_END_IF();
            
            cm_H14NyuinGensan(rec, ref n_tensu);

            // Holds the points before the H22 and H30 reductions so the code can tell whether
            // either one changed them.
            int work_nyuinGengaku = n_tensu;
            H22_KIHON_NYUUIN_GENSAN(rec, this.HO_FLAG(), ref n_tensu, HokenjaTensu);
            H30_NYUUIN_GENSAN(rec, this.HO_FLAG(), ref n_tensu, HokenjaTensu);
            if (work_nyuinGengaku != n_tensu)
            {
                HokenjaTensu = n_tensu;//減算で点数が変わった場合は退避点数を更新しておく
            }

	        // 加算時ロジック表示
	        if (HO_FLAG() && (((hoken[rec].id_hogai) & 0x1) == 0)) {
                ADD_LOGIC_TO_HOKEN_STRUCT( rec, 14893);
                ADD_LOGIC_TO_HOKEN_STRUCT( rec, 14894 );
                ((IMCINF07)HokenDefined.HC07).DeferCallNoRepeat( PHALGO_STRUCT(),14893 ,14893,1);
                ((IMCINF07)HokenDefined.HC07).DeferCallNoRepeat( PHALGO_STRUCT(),14893 ,14894,1);
	        }
        	// Closes the over-90-day block opened above.
        	HOKEN_END_IF();				//90日超入院

            // Commits the final points. Everything after this records codes, item text and
            // additions without changing n_tensu.
            this.SANTEI(n_tensu);		

            //電子コードを設定
            if ((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE)) && (nRousaiDencd > 0))
                this.SETDENCD_LOC(rec, nRousaiDencd);
            #region 入院期間の説明文付加
                cm_AppendNyuinKikanStrToKoumokuMei(rec, n_Taiin_Kikan_Name ); //説明文付加
            #endregion
            #region 説明文設定

            // Logic 6327 is looked up with search parameter 5. Only between H2404_START_DATE and
            // H2604_START_DATE, and when it is found, the period label is written to slot 21.
            int workRec = this.SBL_SEARCH_1_BY_LC(rec,
                                            6327u,
                                            5,
                                            0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(workRec));
            SET_HOKEN_SEQ3_STR(rec, 21, n_Taiin_Kikan_Name);
            HOKEN_END_IF();
            HOKEN_END_IF();
            #endregion

            // The addition helpers run only when cm_Gaihaku, given the final snapshot, returns
            // false. Each helper receives the record, the logic code and HO_FLAG(), and several
            // also receive the base amount.
            HOKEN_IF( !cm_Gaihaku(rec,
                                logic,
                                this.HO_FLAG(),
                                HokenjaTensu) );

            cm_ZaitakuKanjyaOukyu_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_ShinRyouroku_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_NyuYouji_Youji_Kasan(this.rec, this.logic, this.HO_FLAG(), teikyobyoutou);
            cm_ShinseiJi_NyuuJi_Kasan(this.rec, this.logic, this.HO_FLAG(), n_gengaku);
            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);
            cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());
            cm_ChouJyuushou_JyunChouJyushou_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_KangoHaichi_Kasan(this.rec, this.logic, this.HO_FLAG(), n_gengaku);
            cm_KangoHojyo_Kasan(this.rec, this.logic, this.HO_FLAG(), n_gengaku);
            // Runs only when the calculation date falls between 0 and H1804_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H1804_START_DATE));
            YAKAN_KINMU_KANGO(this.rec, (int)this.logic );
            HOKEN_END_IF();
            cm_Chiiki_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_RyouyouKankyo_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_HIVKansenSha_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_JyuuShouSha_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_RinShouKenshuu_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_Ritou_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_EiyouKanriJisshi_kasan(this.rec, this.logic, this.HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(this.rec, this.logic, this.HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(this.rec, this.logic, this.HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan (this.rec, this.logic, this.HO_FLAG()) ;
            cm_IshiJimuSagyouHojoTaisei_Kasan (this.rec, this.logic, this.HO_FLAG() ) ;
            cm_NiruiKansenshouKanjaRyouyou_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_TaiinShienKeikakuSakusei_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_Taiin_Kasan_ro(this.rec, this.logic, this.HO_FLAG());

            //2022年度改定以降に廃止
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H2204_START_DATE));
            cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(this.rec, this.logic, this.HO_FLAG());
            HOKEN_END_IF();

            cm_KyoudoKoudouShougai_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_KyukyuHansouUkeire_Kasan(this.rec, this.logic, this.HO_FLAG());
            cm_KouhatsuShiyouTaisei_Kasan(this.rec, this.logic, this.HO_FLAG());

            // Closes the cm_Gaihaku block opened above the addition helpers.
            HOKEN_END_IF();
        }
        #endregion
    }
}
