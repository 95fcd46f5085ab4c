/*
 * Works out an add-on for logic 1631 and then resets the logic's priority, and does this only when
 * HokenDefined.Hoken7Mode is true. It first derives a divisor, mado_x, from the visit counts
 * returned by GET_ROUSAI_JUSYIN_KAISUU or GET_JYUSHIN_KAISUU. It then computes a flag, i, and
 * several search results, and each of these can block the add-on: logics 2327, 2326, 2952/14141,
 * ck_s_idonaiyou3, 1839 and 5924. When nothing blocks and recno from CHECK_USER is nonzero, it
 * picks one of three point codes by insurance type, facility kind and date. It divides those
 * points by mado_x and passes the result to KASAN on the SAISHINMIN group. The calculation date
 * from GET_KEISAN_DATE selects many of these branches.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 1631 在宅時医学総合管理
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("48486b8a-0b52-442a-8c79-8138a471bde1")]
    public class SBL1631HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Only the parent entry. ReadPast reports nothing because MyReadPast is empty.
        /// </summary>
        private string[] MyLogic = { "0-1631"};
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        // 親ロジック
        // 新規	998    
        //      0-1631
        public SBL1631HP()
            : base()
        {
        }

        #region GetLogicsHP
        /// <summary>
        /// ロジック,ロジック名の組み合わせから決まる一意の数字を返す。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        #endregion

        #region ReadPast
        /// <summary>
        /// このロジックが参照する過去ロジックをStringの配列で返す。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion

        #region Init
        /// <summary>
        ///  算定ロジック中の変数を初期化する。（初回のみ）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region STARTDATE
        /// <summary>
        /// 算定ロジックが改正で変更された時に対応する開始年月日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定ロジックの終了年月日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region SBPhase
        /// <summary>
        /// 定義されたフェーズをshort型の数値で返却する
        /// </summary>
        /// <returns>算定フェーズ</returns>
        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        #endregion

        /// <summary>
        /// ロジック算定処理
        /// </summary>
        /// <param name="AlgoHandle">ロジック専用領域バッファのポインタ</param>
        /// <param name="AlgoRec">算定対象レセプト番号</param>
        /// <param name="Algologic">算定する論理式コード</param>
        /// <param name="Algo_Hoken_if_buf">保険テーブルのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Forwards to the base. All of the add-on rules are in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Ends up holding either the CHECK_USER result or 0. A nonzero value is one of the two
            // conditions for adding the points.
            int recno = 0;
            int chk_rousai = 0;
            int chk_jyusin_kaisu = 0;
            int holder_jyusin_kaisu = 0;
            int chk_jyusin_flg = 0;
            // Used as a true/false gate holding HokenDefined.TRUE or FALSE, not as a loop index.
            int i = 0;
            int chk_rousai2 = 0;

            
            // Read once from GET_NUM_hoken_mode(0). When the add-on setting is 1, a value of 0
            // forces recno to 0.
            byte mado_mode;
            // Divisor applied to the add-on points. Only 1 and 2 are ever assigned to it.
            double   mado_x;
            int ki9021;
            int hs = 0;

            // Ｆ欄E設定記録を取得し、診療所か病院かを見る
            mado_mode = (byte)GET_NUM_hoken_mode(0);
            // With Hoken7Mode false the method does nothing at all, including the SET_PRITY call
            // at the end.
            if (HokenDefined.Hoken7Mode == true)
            {
                // hs takes the logic result for rec when HO_FLAG() holds, and 0 otherwise.
                SET_NUM(ref hs, HO_FLAG() ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);

                // Default divisor of 1, which is kept for calculation dates outside the H14 range.
                mado_x = 1;
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));

                // In the isRousai branch the counts come from GET_ROUSAI_JUSYIN_KAISUU. Other
                // receipts take them from GET_JYUSHIN_KAISUU in the else part.
                HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
                GET_ROUSAI_JUSYIN_KAISUU(out chk_rousai, out chk_jyusin_kaisu, out holder_jyusin_kaisu, out chk_rousai2,
                        HokenDefined.TRUE, HokenDefined.FALSE);
                // From H1509 on, chk_rousai is zeroed before the test below, so the divisor stays
                // 1 in this branch.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1509_START_DATE, HokenDefined.KEISAN_END_DATE));
                SET_NUM(ref chk_rousai, 0);//chk_rousai = 0;
                HOKEN_END_IF();
                // Before H1509, a chk_rousai of 6 makes mado_x 2, while a value of 5 leaves it at
                // 1.
                HOKEN_IF(chk_rousai >= 6);
                SET_NUM(ref mado_x, 2);//mado_x = 2; 
                HOKEN_END_IF();
                HOKEN_ELSE();
                GET_JYUSHIN_KAISUU(out chk_rousai, out chk_jyusin_kaisu, out chk_jyusin_flg);
                // The non-isRousai case starts at 2 and drops back to 1 when there are 3 or fewer
                // visits or chk_jyusin_flg is nonzero. For example, 4 visits with a flag of 0
                // keeps 2.
                SET_NUM(ref mado_x, 2);//mado_x = 2;
                HOKEN_IF(chk_rousai <= 3 || chk_jyusin_flg != 0);
                SET_NUM(ref mado_x, 1);//mado_x = 1;
                HOKEN_END_IF();
                // From H1506 on, the non-isRousai divisor is 1 whatever the count.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1506_START_DATE, HokenDefined.KEISAN_END_DATE));
                SET_NUM(ref mado_x, 1);//mado_x = 1;
                SET_NUM(ref chk_rousai, 0);//chk_rousai = 0;
                HOKEN_END_IF();
                HOKEN_END_IF();
                HOKEN_END_IF();

                // Logic code used by the later searches: 6090 before H1509 and 6149 from then on.
                UInt32 ck_s_idonaiyou3 = 6090;
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1509_START_DATE, HokenDefined.KEISAN_END_DATE));
                SET_NUM(ref ck_s_idonaiyou3, 6149);//ck_s_idonaiyou3 = 6149;
                HOKEN_END_IF();

                // i starts true, and any of the three checks below can clear it. A cleared i
                // blocks the add-on at the 2327 gate.
                SET_NUM(ref i, HokenDefined.TRUE);//i = True;
                // Clears i when three things hold: the date is from H10, ck_s_idonaiyou3 is found
                // (R_MUKOU_MUSHI_REC records included), and the receipt is ROUJIN_HOKEN_REC or
                // SEIHO_AGE70OVER_REC.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE) &&
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, ck_s_idonaiyou3, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                    (ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)));
                SET_NUM(ref i, HokenDefined.FALSE);//i = False;
                HOKEN_END_IF();
                // A HOBETU of 123 also clears i.
                HOKEN_IF(GET_HOBETU(rec) == 123);
                SET_NUM(ref i, HokenDefined.FALSE);//i = False
                HOKEN_END_IF();
                // If 4128 is found, it is redirected first and the search is then run again.
                ki9021 = SBL_SEARCH_1_BY_LC(rec, 4128, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(ki9021));
                RedirectLogicHPWHOFLAG(ki9021, 4128);
                HOKEN_END_IF();
                // The repeated search sees the state after the redirect, so i is cleared only when
                // 4128 is still found.
                ki9021 = SBL_SEARCH_1_BY_LC(rec, 4128, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(ki9021));
                SET_NUM(ref i, HokenDefined.FALSE); // i = False
                HOKEN_END_IF();

                // Searches for 1839 with search code 5. A hit blocks the add-on at the combined
                // exclusion test.
                int GairaiKaRoJin_iryou = SBL_SEARCH_1_BY_LC(rec, 1839, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // When this setting equals 1, the search is redone with R_MUKOU_MUSHI_REC records
                // included. A hit then counts only if 138, 142 or 143 is found under it, and
                // otherwise it is reset to NOT_EXIST.
                HOKEN_IF(HokenDefined.GS.SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRI == 1);
                SET_NUM(ref GairaiKaRoJin_iryou, SBL_SEARCH_1_BY_LC(rec, 1839, 5,
                    0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
                HOKEN_IF(HOKEN_EXIST(GairaiKaRoJin_iryou) && 
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(GairaiKaRoJin_iryou,
                        new uint[] { 138, 142, 143, 0 }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SET_NUM(ref GairaiKaRoJin_iryou, HokenDefined.NOT_EXIST);
                HOKEN_END_IF();
                HOKEN_END_IF();

                // Default search for 2326. If CheckHokenChigai returns 1 or 2, this is replaced by
                // the SAME_ID_KO search or the R_SAME_HOKEN3 search. Any other return value keeps
                // the default.
                int zairitu = SBL_SEARCH_1_BY_LC(rec, 2326, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (CheckHokenChigai(rec) == 1)
                {
                    zairitu = SBL_SEARCH_1_BY_LC_SAME_ID_KO(rec, 2326, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                }
                else if (CheckHokenChigai(rec) == 2)
                {
                    zairitu = SBL_SEARCH_1_BY_LC(rec, 2326, 5, 0, 0, 0, 0,
                             HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0);
                }
                // Stays -1 unless the date is from H2404 and HO_FLAG() is set, in which case 5924
                // is searched.
                int sp656 = -1;
                //'在宅時医学総合管理・がん末期
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
                if (HO_FLAG())
                {
                    sp656 = SBL_SEARCH_1_BY_LC(rec, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                }
                HOKEN_END_IF();

                // Outer gate: there must be no 2327 record, even among R_MUKOU_MUSHI_REC records,
                // and i must still be true.
                HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2327, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && i != 0);
                int ckn = rec;
                // Only the first two slots are set, and the third stays 0.
                UInt32[] rou2 = new UInt32[3];
                rou2[0] = 2952;
                rou2[1] = 14141;
                // Any of these blocks the add-on: zairitu, 2952 or 14141 at priorities 80 and 96,
                // ck_s_idonaiyou3, GairaiKaRoJin_iryou, or sp656.
                HOKEN_IF(HOKEN_NOT_EXIST(zairitu) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(ckn, rou2, 2,
                        0, (int)EnumPriority.priority80, 0, (int)EnumPriority.priority96, 0, 0, 0, 0, 0))
                        && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, ck_s_idonaiyou3, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                        && HOKEN_NOT_EXIST(GairaiKaRoJin_iryou) && HOKEN_NOT_EXIST(sp656));
                    // From H2004, the SBL_CHECK_GAIRAIKANRIKASAN setting decides recno. A setting
                    // of 2 gives 0, a setting of 1 gives CHECK_USER only when mado_mode is
                    // nonzero, and any other setting gives CHECK_USER. Before H2004, CHECK_USER is
                    // always used.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
                    HOKEN_IF(HokenDefined.GS.SBL_CHECK_GAIRAIKANRIKASAN == 2);//（外来管理加算の処理）外来管理加算無し
                    SET_NUM(ref recno, 0);//recno = 0;
                    HOKEN_ELSE_IF(HokenDefined.GS.SBL_CHECK_GAIRAIKANRIKASAN == 1);//（外来管理加算の処理）外来管理加算 届け出事項選択
                    HOKEN_IF(!(mado_mode == 0));
                    SET_NUM(ref recno, CHECK_USER(HokenDefined.halgo1_tmpstr1));
                    HOKEN_ELSE();
                    SET_NUM(ref recno, 0);//recno = 0;
                    HOKEN_END_IF();
                    HOKEN_ELSE();//（外来管理加算の処理）外来管理加算 自動
                    SET_NUM(ref recno, CHECK_USER(HokenDefined.halgo1_tmpstr1));
                    HOKEN_END_IF();
                    HOKEN_ELSE();
                    SET_NUM(ref recno, CHECK_USER(HokenDefined.halgo1_tmpstr1));
                    HOKEN_END_IF();

                    // Points are added only when G_mado_keisan_ct is 1 and recno is nonzero.
                    HOKEN_IF(HokenDefined.G_mado_keisan_ct == 1 && recno != 0);
                    HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
                    // A HALGO_BYOUIN facility with no 6001 record uses the ROU_BYOIN point value,
                    // with a GETTEN_CODE argument of 1.
                    HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN
                        && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6001, 6, 0, 0, 0, 0,
                            HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    // From H1804 the ROU_BYOIN code is written, and earlier dates write
                    // NCODE_GAIRAIKANRI_KASAN with the same value. For example, a point value of
                    // 52 with mado_x of 2 passes 26.0 to R4SHA5NYU.
                    KASAN(HokenDefined.SAISHINMIN,HokenDefined.NCODE_GAIRAIKANRI_KASAN_ROU_BYOIN,
                        R4SHA5NYU(GETTEN_CODE(HokenDefined.SAISHINMIN,HokenDefined.NCODE_GAIRAIKANRI_KASAN,1,
                        HokenDefined.TEN_GAIRAIKANRI_KASAN_ROU_BYOIN())/mado_x));
                    HOKEN_ELSE();
                    KASAN(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN,
                        R4SHA5NYU(GETTEN_CODE(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN, 1, HokenDefined.TEN_GAIRAIKANRI_KASAN_ROU_BYOIN()) / mado_x));
                    HOKEN_END_IF();
                    // Other facilities, or a hospital with 6001 present, use the ROU_SINRYO value
                    // with an argument of 2. The written code again switches at H1804.
                    HOKEN_ELSE();
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));             
                    KASAN(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN_ROU_SINRYO,
                        R4SHA5NYU(GETTEN_CODE(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN, 2, HokenDefined.TEN_GAIRAIKANRI_KASAN_ROU_SINRYO()) / mado_x));
                    HOKEN_ELSE();
                    KASAN(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN,
                        R4SHA5NYU(GETTEN_CODE(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN, 2, HokenDefined.TEN_GAIRAIKANRI_KASAN_ROU_SINRYO()) / mado_x));
                    HOKEN_END_IF();
                    HOKEN_END_IF();
                    // Receipts that are neither ROUJIN_HOKEN_REC nor SEIHO_AGE70OVER_REC use
                    // TEN_GAIRAIKANRI_KASAN with an argument of 3 and the plain code, whatever the
                    // date.
                    HOKEN_ELSE();
                    KASAN(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN,
                        R4SHA5NYU(GETTEN_CODE(HokenDefined.SAISHINMIN, HokenDefined.NCODE_GAIRAIKANRI_KASAN, 3,
                            HokenDefined.TEN_GAIRAIKANRI_KASAN()) / mado_x));
                    // This call and the next three close, in order, the insurance-type block, the
                    // recno block, the exclusion block and the outer 2327 block.
                    HOKEN_END_IF();
                    HOKEN_END_IF();
                    HOKEN_END_IF();
                    HOKEN_END_IF();
                
                // The second slot stays 0. SET_PRITY is called with this logic, 2 and rec after
                // all branches, whether or not points were added.
                uint[] chgky = new uint[2];
                chgky[0] = logic;
                SET_PRITY(chgky, 2, rec);
            }
        } 
        #endregion
    }
}
