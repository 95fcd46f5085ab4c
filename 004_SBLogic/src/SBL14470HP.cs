/*
 * Computes the points for logic codes 14470, 14471 and 14472 as an ISBLogicHP plug-in exposed
 * through COM attributes. GetLogicsHP, ReadPast and SBPhase report fixed field values, and CalcHP
 * hands its arguments to the base class. CalcHP_Core starts from the record's master points and
 * applies date- and condition-dependent reductions and rousai multipliers, posts the figure with
 * SBL_SANTEI, runs a fixed series of cm_ addition helpers, then adjusts for code 6006 and posts
 * again. Helpers may replace the shared cursor rec, so the code re-reads it from REC() whenever
 * the insurance location has moved. CheckGaihakuSeikatu and IsTentouIn14Days search nearby records
 * to pick branches.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic {
    /// <summary>
    /// The fixed Guid gives the class a stable COM identity, and ClassInterfaceType.None means no
    /// class interface is generated, so COM callers reach it only through ISBLogicHP.
    /// </summary>
    [Guid("5584E205-C305-4966-A445-AB8C3E0E2A28")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14470HP : SBLBaseHP,ISBLogicHP {
        //こうき施設入院料加算
        string[] MyLogic = { "0-14470", "0-14471", "0-14472" };
        /// <summary>
        /// Six entries, two per logic code: one pairs the code with 981 and a third field of 1, the
        /// other with 4592 and 14; codes 981 and 4592 are also the ones searched in CalcHP_Core and
        /// IsTentouIn14Days.
        /// </summary>
        string[] MyReadPast = { "14470,日,1,0,981,0,0,0,1", "14471,日,1,0,981,0,0,0,1", "14472,日,1,0,981,0,0,0,1"
                                ,"14470,日,14,0,4592,0,0,0,1", "14471,日,14,0,4592,0,0,0,1", "14472,日,14,0,4592,0,0,0,1"};
        /// <summary>
        /// Returned as is by SBPhase; nothing in this class assigns it again.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14470HP() {

            
        }

        /// <summary>
        /// MyLogic is parsed again on every call; no result is cached.
        /// </summary>
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);

        }

        //前月以前のレセプトを見る場合の項目
        public override string[] ReadPast() {
            // The field itself is returned, not a copy, so a caller that writes into the array
            // changes what later calls return.
            return MyReadPast;

        }

        /// <summary>
        /// Adds no state of its own; everything taken from oVT is handled by the base
        /// implementation.
        /// </summary>
        public override void Init(object[] oVT) {
            base.Init(oVT);

        }

        /// <summary>
        /// Both date bounds are simply whatever the base class reports.
        /// </summary>
        public override long STARTDATE() {
            return base.STARTDATE();

        }

        public override long ENDDATE() {
            return base.ENDDATE();

        }

        public override short SBPhase() {
            return MySBPhase;

        }

        //計算の開始
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            // All four arguments are passed on unchanged, and nothing runs before or after the
            // base call.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }

        //計算の実体
        protected override void CalcHP_Core() {

            // Stays 0 unless HO_FLAG() is true when MI_SBL_GET_NYUIN_PERIOD runs, and 0 always
            // satisfies the "14 or less" tests below.
            int nNyuinPeriod = 0;
            int nKasanYouji;
            int nKasanShinseiji = 0;
            int nCount = 0;

            int nASK_CHECK = 0;
            int nSanteiTen = 0;
            // Second figure passed alongside nSanteiTen to the reduction helpers and cm_Gaihaku;
            // the else-if branch below may set it, otherwise it is copied from nSanteiTen.
            int nSanteiten2 = 0;

            string S_ken;

            int nHokenShuubetu;
            int n22003_rec;
            int nTmpRec;
            int nyuinDays;

            // Passed as the last argument of cm_NyuYouji_Youji_Kasan and not changed in between.
            nKasanYouji = HokenDefined.SHINRYOSHO_KASAN;

            // Every later adjustment works on this copy of the record's master points before
            // SBL_SANTEI posts it.
            SET_NUM(ref nSanteiTen, hoken[rec].MASTER_TEN());

            S_ken = "";
            // HOKEN_EXIST on this search for code 981 from rec decides the first branch below.
            nTmpRec = SBL_SEARCH_1_BY_LC(rec, 981, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            //14年改定適用開始後及び費用の計算期間が令和6年4月以降の場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1810_START_DATE, HokenDefined.KEISAN_END_DATE)
                        && HOKEN_EXIST(nTmpRec));
                // HOKEN_IF, HOKEN_ELSE, HOKEN_ELSE_IF and HOKEN_END_IF are ordinary method calls
                // ended by semicolons, not C# blocks: every argument is evaluated and every
                // statement between them runs at the language level, so the indentation only shows
                // the intended nesting.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)); //計算処理日が令和6年4月以降の場合
                    // With master 500 the argument to GETTEN_LOC is 486; before the H2604 start
                    // the same 14 is taken off directly by SUB instead.
                    SET_NUM(ref nSanteiTen, GETTEN_LOC(rec, 1, nSanteiTen - 14));
                HOKEN_ELSE();
                    SUB(ref nSanteiTen, 14); //init_calcで1日算定してあるので
                HOKEN_END_IF();
                // Both date branches mark the record the same way, with SET_HOKEN_SEQ2 and
                // SETDENCD_LOC both given 1.
                SET_HOKEN_SEQ2(rec, 1);
                SETDENCD_LOC(rec, 1);
            // Because of &&, CheckGaihakuSeikatu runs only when HOKEN_EXIST(nASK_CHECK) is true.
            HOKEN_ELSE_IF(HOKEN_EXIST(nASK_CHECK) && CheckGaihakuSeikatu(rec));
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)); //計算処理日が令和6年4月以降の場合
                    // In this branch the reduced figure goes into nSanteiten2, while nSanteiTen
                    // keeps the master value.
                    SET_NUM(ref nSanteiten2, GETTEN_LOC(rec, 1, nSanteiTen - 14));
                HOKEN_ELSE();
                    SET_NUM(ref nSanteiten2, nSanteiTen - 14);
                HOKEN_END_IF();
                SET_HOKEN_SEQ2(rec, 1);
                SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();
            // When neither branch filled it, nSanteiten2 is still 0 and takes nSanteiTen; e.g.
            // after the first branch with master 500 and SUB, both hold 486.
            HOKEN_IF(nSanteiten2 == 0);
                SET_NUM(ref nSanteiten2, nSanteiTen);
            HOKEN_END_IF();

            //平成25年改定以前は外泊有無に関わらず算定
            if (HO_FLAG()) {
                // A real C# condition: the period is fetched only when HO_FLAG() is true,
                // otherwise nNyuinPeriod keeps 0.
                HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nCount, out nyuinDays, out nNyuinPeriod);
            }

            // nSanteiTen is passed by ref and may be changed, while nSanteiten2 is not passed and
            // keeps its earlier value.
            SBL_NYUIN_GENGAKU(rec, ref nSanteiTen, HokenDefined.TRUE);

            //外泊を考慮して入院減額した場合は画面表示用だけ加算しておく
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && nSanteiTen != nSanteiten2);
                SET_NUM(ref nSanteiten2, nSanteiTen);
            HOKEN_END_IF();

            //「注３」適用後評価療養・選定療養の患者負担割合の６割負担の場合の減算
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref nSanteiTen, nSanteiten2);

            //労災かつ医保併用（２レセで処理するので別レセシリアルのチェックは外す）＝詳細送信になり10円以上の入院料に0.99を掛けた場合の処理
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
                // When code 18290 is found no multiplier is applied; the figure is only stored in
                // id_12, and only if HO_FLAG() is true.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    if (HO_FLAG()) {
                        hoken[rec].id_12 = nSanteiTen; 
                    }
                HOKEN_ELSE();
                    // The period picks the factor: 1000 points becomes R4SHA5NYU(1300.0) for 14 or
                    // less and R4SHA5NYU(1010.0) above; KasanRousaiCode records the matching code
                    // and takes rec by ref, so it may move the cursor.
                    HOKEN_IF(nNyuinPeriod <= 14);
                        SET_NUM(ref nSanteiTen, R4SHA5NYU(nSanteiTen * 1.3));
                        KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
                    HOKEN_ELSE();
                        SET_NUM(ref nSanteiTen, R4SHA5NYU(nSanteiTen * 1.01));
                        KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // rec is an out argument, so the helper replaces the cursor; SET_ALGO_HOKEN_LOC
            // beforehand stores the location that the next line compares against.
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref nSanteiTen, nSanteiten2);//減算後の点数は入院料７で戻るのでrecはcm関数内でレセプト単位（医保）
            // When the stored location differs from the one for the new rec, the algorithm is
            // moved to the matching record and rec reloaded from REC(), so later calls act on it.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec)) { /*hokenが変わる市あるので必ずセット*/SET_ALGO_REC(SRCH_HOKEN_LOC(rec));/*recを補正*/rec = REC(); }

            //特定疾患による１割負担に該当する場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, HokenDefined.KEISAN_END_DATE));
                // Code 5472 must be found from rec before any SETDENCD_LOC change in this block.
                nASK_CHECK = SBL_SEARCH_1_BY_LC(rec, 5472, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(nASK_CHECK));
                    nTmpRec = SBL_SEARCH_1_BY_LC(rec, 5378, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    // Records passing ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC use value 5, all
                    // others 4, and SETDENCD_LOC is called only when GETDENCD_LOC already reports
                    // nonzero for that value.
                    HOKEN_IF(ROUJIN_HOKEN_REC(rec)||SEIHO_AGE70OVER_REC(rec));
                        HOKEN_IF(GETDENCD_LOC(rec, 5) != 0);
                            SETDENCD_LOC(rec, 5);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(GETDENCD_LOC(rec, 4) != 0);
                            SETDENCD_LOC(rec, 4);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            //特定疾患による看護職員処遇改善評価料について加算（医保単位）
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));//令和６年度以降は看護職員処遇改善評価料加算からなくなる
                if (HO_FLAG()) {
                // The period is read again because cm_H14_Over180DaysNyuinGengaku may have
                // replaced rec since the first read.
                HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nCount, out nyuinDays, out nNyuinPeriod);
                nASK_CHECK=SBL_SEARCH_1_BY_LC(rec, 18025, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//処遇改善対象
                nHokenShuubetu=SBL_SEARCH_1_BY_LC(rec, 6278, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//治研外
                    HOKEN_IF(HOKEN_EXIST(nASK_CHECK));
                        // With ||, IsTentouIn14Days runs only when the period exceeds 14; when the
                        // whole test holds, 18025 is posted on its own record with its master
                        // points, otherwise that record's state is set to HO_MUKOU.
                        HOKEN_IF((nNyuinPeriod <= 14 || IsTentouIn14Days(rec)) && HOKEN_EXIST(nHokenShuubetu));
                             SBL_SANTEI(nASK_CHECK, rec, 18025, MASTER_TEN(nASK_CHECK), 1);
                            SETDENCD_LOC(nASK_CHECK, 2);
                        HOKEN_ELSE();
                            SBL_JYOUTAI_KETUSTEI(nASK_CHECK, 18025, HokenDefined.HO_MUKOU);
                        HOKEN_END_IF();                    
                    HOKEN_END_IF();
                }
            HOKEN_END_IF(); 
            

            // First posting of the main figure; the SBL_SANTEI at the end of the method posts it
            // again after the code-6006 adjustment.
            SBL_SANTEI(rec, rec, logic, nSanteiTen, 1);

            // This search runs on every date, but its result is used only inside the H2404 to
            // H2604 window below.
            nASK_CHECK = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));//令和６年度以降はこの条件を満たさない
                HOKEN_IF(HOKEN_EXIST(nASK_CHECK));
                    // Raises the sequence by 21, e.g. seq 3 becomes 24.
                    SET_HOKEN_SEQ3(rec, hoken[rec].seq + 21);
                HOKEN_END_IF();
            HOKEN_END_IF();

            //各種加算用摘要欄データを作成

            cm_AppendNyuinKikanStrToKoumokuMei(rec, S_ken);

            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));//cm_Gaihakuで使用
             //外泊を考慮して入院減額した場合は詳細記録の摘要欄に外泊減額の情報を追加しておく
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), nSanteiten2, HokenDefined.TRUE));
                // Same re-sync as after the over-180-day helper, in case cm_Gaihaku moved to
                // another insurance location.
                if (HOKEN_LOC() != GET_HOKEN_REC(rec)) {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }

                //在宅寝たきり患者処置指導管理料に係る加算
                cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());

                //神経難病等を有する患者について加算
                cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

                // Closed by the HOKEN_END_IF after cm_ShinseiJi_NyuuJi_Kasan, so both helpers
                // inside apply only to records that are neither ROUJIN_HOKEN_REC nor
                // SEIHO_AGE70OVER_REC.
                HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));

                SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
                //入院時特別食事療養（Ｉ）について加算 ＝＝ハッシュを省いた２レセ対応とするので最終引数は必須。
                cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), nKasanYouji);
                // Re-sync so cm_ShinseiJi_NyuuJi_Kasan receives the record that is current after
                // the previous helper.
                if (HOKEN_LOC() != GET_HOKEN_REC(rec)) {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }

                //入院時食事療養（I）について加算
                cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), nKasanShinseiji);
                HOKEN_END_IF();

                //平成28年度の改修

                SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
                //地域加算
                cm_Chiiki_Kasan(rec, logic, HO_FLAG());
                // A location change during cm_Chiiki_Kasan is picked up here before the next
                // helper runs.
                if (HOKEN_LOC() != GET_HOKEN_REC(rec)) {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }

                //令和２年度改定対応
                cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
                //令和４年度改定対応
                cm_ShinryouJyoRyouyou_Kasan(rec, logic, HO_FLAG());
                cm_JyuuShouHifuKaiyou_Kasan(rec, logic, HO_FLAG());
                cm_RyouyouNyuin_Kasan(rec, logic, HO_FLAG());
                cm_Ritou_Kasan(rec, logic, HO_FLAG());
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());
                cm_Taiin_Kasan_i(rec, logic, HO_FLAG());
                // A lower bound of 0 leaves H2204_START_DATE as the only limit.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));//R4年3月までに適用
                    cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
                HOKEN_END_IF();

                SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
                if (HOKEN_LOC() != GET_HOKEN_REC(rec)) {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }
            HOKEN_END_IF();


            //無菌加算
            n22003_rec = SBL_SEARCH_1_BY_LC(rec, 6006, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(n22003_rec));
                // With 1000 points this gives R4SHA5NYU(900.0) for ROUJIN_HOKEN_REC or
                // SEIHO_AGE70OVER_REC records and R4SHA5NYU(800.0) for others.
                HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));//老人県保はここ
                    SET_NUM(ref nSanteiTen, R4SHA5NYU(nSanteiTen * 0.9));
                HOKEN_ELSE();
                    SET_NUM(ref nSanteiTen, R4SHA5NYU(nSanteiTen * 0.8));
                HOKEN_END_IF();
            HOKEN_END_IF();
            // Posts the figure again, after the factor, or unchanged when code 6006 is absent.
            SBL_SANTEI(rec, rec, logic, nSanteiTen, 1);

        }

        /// <summary>
        /// Each search for 1308, 1309 or 4656 starts from the last record found, and the loop stops
        /// at the first search that finds nothing, leaving init_rec at the last hit or at rec
        /// itself when there was none.
        /// </summary>
        private bool CheckGaihakuSeikatu(int rec)  //「外泊の概念のない治療室にいる場合」かどうかをチェックする
        {
            int init_rec = rec;

            int gairou_rec = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[3] { 1308, 1309, 4656 }, 4, -1, 0, 0, 0x00000090, 0, 0, 0, 0, 0);

            while (HOKEN_EXIST(gairou_rec)) {
                init_rec = gairou_rec;
                gairou_rec = SBL_SEARCH_1_BY_LC_ARRAY(gairou_rec, new uint[3] { 1308, 1309, 4656 }, 4, -1, 0, 0, 0x00000090, 0, 0, 0, 0, 0);
            }

            //治療室の名称は問わず、治療室に挿管ありの項目が入り「きゅう前日→30」があるかどうか
            int kigou30_rec = SBL_SEARCH_1_BY_LC(init_rec, 981, 4, -1, 0, 0, 0x00000090, 0, 0, 0, 0, 0);
            return HOKEN_EXIST(kigou30_rec);

        }

        /// <summary>
        /// Returns false at once unless code 7011 is found from rec; otherwise it collects records
        /// for logic and 4592 into recs and returns true on the first whose own 7010 search
        /// succeeds.
        /// </summary>
        private bool IsTentouIn14Days(int rec)  //あらかじめ、点滴中止ＥＣＭＯ項目が入っているかどうかでチェックに行くか行かないか決めていたがそれだと効率が悪いため。
        {

            int nid_32;

            nid_32 = (int)hoken[rec].byouin_no;

            //医療機関区分マルだけかい
            if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) {
                return false;
            }

            Array recs = new int[30]; //十分な要素数を確保
            
            int max, i;
            int temp_rec;
            temp_rec = rec;
            // max is the count the search reports, so only that many entries of recs are read; rec
            // is then reused as the loop variable, which does not affect the caller since it is a
            // plain int parameter.
            max = SBL_SEARCH_BY_LC_ARRAY(temp_rec, new uint[3] { logic, 4592, 0 }, 4, -14, 0, 0, 0x00000090, 0, 0, 0, 0, 0,ref recs);
            for (i = 0; i < max; i++) {
               rec = (int)recs.GetValue(i);
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7010, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) {
                    return true;
                }
            }
            return false;
        }
    }
}
