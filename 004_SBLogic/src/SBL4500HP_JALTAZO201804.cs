/*
 * Computes the daily points for an acute-phase inpatient fee and the add-on records that go with
 * it, for the fourteen message numbers listed in MyLogic. CalcHP hands its arguments to the base
 * class, and CalcHP_Core does the work using the inherited rec and logic fields. CalcHP_Core first
 * maps logic to a base fee class and a hospital add-on kind. It then loads the master points and
 * passes them through a fixed chain of reductions, workers' compensation multipliers and
 * admission-period add-ons, in that order, before SBL_SANTEI records the total. After that, unless
 * the record is invalidated first, it runs a long series of cm_ add-on methods bracketed under the
 * cm_Gaihaku result. Conditions go through HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF, which must stay
 * paired in the order written.
 */
using System;
using System.Windows.Forms;

using SBLBase;

///
/// <summary>
///	急性期入院医療（1日につき）
/// </summary>
namespace SBLogic
{
    /// <summary>
    /// SBL4500HP_JALTAZO201804 の概要の説明です
    /// </summary>

    public class SBL4500HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP
    {
        #region 変数

        /// <summary>
        /// Message numbers this logic answers, as "0-" strings; GetLogicsHP passes this array to
        /// ParseMyLogic. Every case label in CalcHP_Core, from 4500 to 4513, appears here, so
        /// adding a case needs a matching entry.
        /// </summary>
        string[] MyLogic =										//使用メッセージ
            {
                "0-4500",
                "0-4501",
                "0-4502",
                "0-4503",
                "0-4504",
                "0-4505",
                "0-4506",
                "0-4507",
                "0-4508",
                "0-4509",
                "0-4510",
                "0-4511",
                "0-4512",
                "0-4513"
            }
        ;

        /// <summary>
        /// ReadPast returns this array as it is; it is empty, so the method returns a zero-length
        /// array rather than null.
        /// </summary>
        private string[] MyReadPast = new string[]							//前方網羅読み込みスプレッド
            {

            }
        ;
        /// <summary>
        /// Returned unchanged by SBPhase, so the phase can only change by editing this initializer.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;			//初期フェーズ番号（制御用）!
        #endregion

        /////////////
        ///<summary>コンストラクタ </summary>
        /// <returns></returns>
        /////////////
        public SBL4500HP_JALTAZO201804()
        {
        }

        /////////////
        ///<summary>使用メッセージ通番取得 </summary>
        ///<returns>使用メッセージ通番の配列</returns>
        /////////////
        public override UInt32[] GetLogicsHP()
        {
            // Builds the number list on each call from the string table above.
            return ParseMyLogic(MyLogic);
        }

        /////////////
        ///<summary> 前方参照スプレッド名リストの参照 </summary>
        ///<param name="" />
        ///<returns>前方参照スプレッド名リストの string 配列</returns>
        /////////////
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        /////////////
        ///<summary> 初期化 </summary>
        ///<param name="oVT">初期化パラメータ</param>
        ///////////////////////////////////////////////////////////////////////////////////////////
        public override void Init(object[] oVT)
        {

            // Only defers to the base class; no state of its own is set here.
            base.Init(oVT);
        }
        /////////////
        ///<summary> 算定開始日 </summary>
        ///<param name="" />
        ///<returns>算定開始日</returns>
        /////////////
        public override long STARTDATE()
        {
            //算定開始日
            return base.STARTDATE();
        }

        /////////////
        ///<summary> 算定終了日 </summary>
        ///<param name="" />
        ///<returns>算定終了日</returns>
        /////////////
        public override long ENDDATE()
        {
            //算定終了日
            return base.ENDDATE();
        }

        /////////////
        ///<summary> フェーズ情報を返す関数 </summary>
        ///<param name="" />
        ///<returns>フェーズ情報</returns>
        /////////////
        public override short SBPhase()
        {
            // Gives the fixed phase from MySBPhase.
            return MySBPhase;
        }
        /////////////
        ///<summary> アルゴ起動 </summary>
        ///<param name="AlgoHandle">ハンドル</param>
        ///<param name="AlgoRec">カレントレコード</param>
        ///<param name="Algologic">メッセージ通番</param>
        ///<param name="Algo_Hoken_if_buf">HOKEN_IF_BUF</param>
        ///<returns>無し</returns>
        /////////////
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Passes handle, record, message number and buffer through to the base class
            // unchanged.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /////////////
        ///<summary>アルゴ起動処理本体</summary>
        ///<returns>無し</returns>
        /////////////
        protected override void CalcHP_Core()
        {
            // Base fee class picked from logic in the switch below; later passed to
            // cm_ShinseiJi_NyuuJi_Kasan, cm_KangoHaichi_Kasan and cm_KangoHojyo_Kasan.
            int kanjaryouyoikuKbn = 0;
            // TensuuSetKubun is the running point total that every step below changes by ref; iNum
            // is the reference value handed to the reduction, 180-day and overnight-stay methods.
            int TensuuSetKubun = 0, iNum = 0;
            string NyuinKigenStr = "";
            // day starts at 0 and is only filled when HO_FLAG() is true, so when it is false the
            // day <= 14 tests below see 0 and take their first branch.
            int crt = 0, ctmp = 0, nyuinDays = 0;
            int nyuinMonths = 0, day = 0;
            int NyuByouin = 0;
            // Points the insurance location at the record's insurance before any search or point
            // lookup is done.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            int NyuinGensan_before = 0;
            //変数初期化
            NyuByouin = HokenDefined.BYOINNYUIN_KASAN;

            // Numbers 4500 to 4504 and 4505 to 4509 pair up on fee classes 1 to 5. For example,
            // 4502 and 4507 both give NYUINKIHONRYO_3. Numbers 4510 to 4513 use the other class
            // and also switch NyuByouin to the special-hospital kind. Any other value keeps
            // kanjaryouyoikuKbn at 0 and the general-hospital kind.
            switch(logic)
            {
                case 4500:
                case 4505:
                    kanjaryouyoikuKbn = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4501:
                case 4506:
                    kanjaryouyoikuKbn = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4502:
                case 4507:
                    kanjaryouyoikuKbn = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4503:
                case 4508:
                    kanjaryouyoikuKbn = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4504:
                case 4509:
                    kanjaryouyoikuKbn = HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 4510:
                case 4511:
                case 4512:
                case 4513:
                    kanjaryouyoikuKbn = HokenDefined.NYUINKIHONRYO_SONOTA;
                    NyuByouin = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
                // An unlisted number keeps both defaults rather than failing.
                default:
                    break;
            }
            // Loads the master points of the current record, and then copies them to iNum as the
            // starting reference.
            SET_NUM(ref TensuuSetKubun, hoken[rec].MASTER_TEN());
            SET_NUM(ref iNum, TensuuSetKubun);
            // From the H2804 start date on, a record found by the 6398 search cuts the points to
            // 70 percent. For example, 1000 master points pass 700 to R4SHA5NYU.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6398, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                SET_NUM(ref TensuuSetKubun, R4SHA5NYU(TensuuSetKubun * 0.7));
            }
            HOKEN_END_IF();

            // Each of the next three calls takes the total left by the one before it, so
            // reordering them changes the result.
            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref TensuuSetKubun);

            SBL_NYUIN_GENGAKU(rec, ref TensuuSetKubun);

            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref TensuuSetKubun, 4500);

            // When the global overnight-stay flag is 1 and the reductions so far changed the
            // total, iNum follows the total. For example, 1000 reduced to 900 makes iNum 900.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(TensuuSetKubun == iNum));
            {
                SET_NUM(ref iNum, TensuuSetKubun);
            }
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref TensuuSetKubun);

            // Saves the total before the H22 and H30 reductions so the check below can tell
            // whether either one changed it.
            NyuinGensan_before = TensuuSetKubun;

            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref TensuuSetKubun, iNum);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref TensuuSetKubun, iNum);

            // When either reduction changed the total, the reduced value becomes the reference.
            // For example, 900 cut to 850 sets iNum to 850 for the 180-day and overnight-stay
            // steps.
            if (NyuinGensan_before != TensuuSetKubun)
            {
                iNum = TensuuSetKubun;
            }


            //入院期間
            if (HO_FLAG())
            {
                // Fills months, days and day-of-stay from the shared structure; the day value
                // drives the 14-day and 30-day branches below.
                HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out day);
            }
            // Workers' compensation records either store the points in id_12, when record 18290
            // exists, or apply a stay-length multiplier.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            {

                //特別地域労災加算
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    if (HO_FLAG())
                    {
                        // Stores the current total in id_12 of the record, and only when HO_FLAG()
                        // is true.
                        hoken[rec].id_12 = TensuuSetKubun;
                    }
                }
                HOKEN_ELSE();
                {
                    //労災14日以内の場合の1.3倍 HOUGU-1755対応
                    HOKEN_IF(day <= 14);
                    {
                        // Within the first 14 days the total is scaled by 1.30 and the matching
                        // add-on code is attached. For example, 1000 becomes 1300 before
                        // R4SHA5NYU.
                        SET_NUM(ref TensuuSetKubun, R4SHA5NYU(TensuuSetKubun * 1.30));
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
                    }
                    HOKEN_ELSE();
                    {
                        // From day 15 the scale is 1.01, so 1000 becomes 1010, with its own add-on
                        // code.
                        SET_NUM(ref TensuuSetKubun, R4SHA5NYU(TensuuSetKubun * 1.01));
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            //H24.4～ 特定時間・特定曜日入退院減算
            bool isGengaku = false;
            // Both flags start false and are set through out parameters by SBL_H24_NYUIN_GENGAKU.
            // They also decide which reduction lines are appended to NyuinKigenStr further down.
            bool isGengakuA20 = false;
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            {//期間設定
                // Applies the H24 time and weekday reduction to the total and reports which kind,
                // if any, applied.
                SBL_H24_NYUIN_GENGAKU(rec, ref TensuuSetKubun, logic, out isGengaku, out isGengakuA20);

                HOKEN_IF(isGengaku && !HokenDefined.Hoken7Mode);
                {//特定時間入退院減算	７桁レセプトモード時はなし
                    // The add-on number depends on the hospital kind chosen in the switch: 280 for
                    // the special kind and 279 otherwise.
                    HOKEN_IF(NyuByouin == HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
                    {
                        SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                            280,
                                            0,
                                            ref crt,
                                            ref rec);
                    }
                    HOKEN_ELSE();
                    {
                        SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                            279,
                                            0,
                                            ref crt,
                                            ref rec);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
                HOKEN_IF(isGengakuA20 && !HokenDefined.Hoken7Mode);
                {//特定曜日入退院減算	７桁レセプトモード時はなし
                    // Same choice for the weekday reduction: 282 for the special kind and 281
                    // otherwise.
                    HOKEN_IF(NyuByouin == HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
                    {
                        SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                            282,
                                            0,
                                            ref crt,
                                            ref rec);
                    }
                    HOKEN_ELSE();
                    {
                        SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                            281,
                                            0,
                                            ref crt,
                                            ref rec);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Admission-period add-on from the H1804 start. Days up to 14 use set 0 of the period
            // code, and days 15 to 30 use set 1. Day 31 or later matches neither branch, so
            // nothing is added.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            {//平成18年4月1日以降
                HOKEN_IF(day <= 14);
                {//14日以内
                    HOKEN_IF(NyuByouin != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
                    {
                        // From H2604 the points come from GETTEN_CODE with
                        // TEN_NYUIN_ITSUPAN_KIKAN_14() as its last argument; before that date that
                        // value is added directly.
                        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
                        {
                            ADD(ref TensuuSetKubun, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 0, HokenDefined.TEN_NYUIN_ITSUPAN_KIKAN_14()));
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref TensuuSetKubun, HokenDefined.TEN_NYUIN_ITSUPAN_KIKAN_14());
                        }
                        HOKEN_END_IF();
                        // The add-on record is created only when the period code has a nonzero
                        // code for set 0. The new record's code slot is then set to 0.
                        HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 0) != 0);
                        {
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                                HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804,
                                                0,
                                                ref crt,
                                                ref rec);
                            HOKEN_IF(HOKEN_EXIST(crt));
                            {
                                SETDENCD_LOC(crt, 0);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
                        {
                            // The special-hospital kind uses its own period code, with 300 passed
                            // as the last argument from H2604 and added directly before it.
                            ADD(ref TensuuSetKubun, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 0, 300d));
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref TensuuSetKubun, 300);
                        }
                        HOKEN_END_IF();
                        HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 0) != 0);
                        {
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                                HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804,
                                                0,
                                                ref crt,
                                                ref rec);
                            HOKEN_IF(HOKEN_EXIST(crt));
                            {
                                SETDENCD_LOC(crt, 0);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                    // The period label is later appended to the item name; the reduction lines
                    // below are added to it after this.
                    SET_NUM(ref NyuinKigenStr, "14日以内");
                }
                // Covers days 15 through 30 inclusive. For example, day 30 matches, and day 31
                // falls through with an empty label.
                HOKEN_ELSE_IF(day >= 15 && !(day > 30));
                {//15日以上30日以内
                    HOKEN_IF(NyuByouin != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
                    {
                        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
                        {
                            // Uses set 1 of the general period code, with 192 as the last argument
                            // from H2604 and 192 added directly before it.
                            ADD(ref TensuuSetKubun, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 1, 192d));
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref TensuuSetKubun, 192);
                        }
                        HOKEN_END_IF();

                        HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 1) != 0);
                        {
                            // The record is created with index 0 and then switched to code slot 1
                            // and sequence 1, which points it at the 15-to-30-day entry.
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                                HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804,
                                                0,
                                                ref crt,
                                                ref rec);
                            HOKEN_IF(HOKEN_EXIST(crt));
                            {
                                SETDENCD_LOC(crt, 1);
                                SET_HOKEN_SEQ(crt, 1);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
                        {
                            // The special-hospital kind uses set 1 with 155, in the same way as
                            // the 192 path above.
                            ADD(ref TensuuSetKubun, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 1, 155d));
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref TensuuSetKubun, 155);
                        }
                        HOKEN_END_IF();

                        HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 1) != 0);
                        {
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN,
                                                HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804,
                                                0,
                                                ref crt,
                                                ref rec);
                            HOKEN_IF(HOKEN_EXIST(crt));
                            {
                                SETDENCD_LOC(crt, 1);
                                SET_HOKEN_SEQ(crt, 1);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();

                    SET_NUM(ref NyuinKigenStr, "15日以上30日以内");
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Each applied reduction adds its own line after the period label, separated by CR LF.
            if (isGengaku)
            {
                NyuinKigenStr += "\r\n特定時間入退院減算";
            }
            if (isGengakuA20)
            {
                NyuinKigenStr += "\r\n特定曜日入退院減算";
            }

            //入院料の180日超を判定
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref TensuuSetKubun, iNum);

            /*
            == 2006/07/20 週末帰省の手入力(ﾏｽﾀ値使用)の判定修正 ==
            */
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001L, HokenDefined.KEISAN_END_DATE));
            {
                // From 2002-10-01, when record 5472 exists, one code slot of rec is chosen. With
                // record 5378 the choice is slot 6, or 7 for the elderly or welfare-over-70 cases
                // before H1804. Without 5378 it is slot 4, or 5 in those same cases.
                crt = SBL_SEARCH_1_BY_LC(rec, 5472, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(crt));
                {
                    crt = SBL_SEARCH_1_BY_LC(rec,
                                             5378,
                                             6,
                                             0,
                                             0,
                                             0,
                                             0,
                                             0,
                                             0,
                                             0,
                                             0,
                                             0);
                    HOKEN_IF(HOKEN_EXIST(crt));
                    {
                        HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))
                                && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                        {
                            // A slot is switched to only when it holds a nonzero code; otherwise
                            // the record keeps its current slot.
                            HOKEN_IF(GETDENCD_LOC(rec, 7) != 0);
                            {
                                SETDENCD_LOC(rec, 7);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_ELSE();
                        {
                            HOKEN_IF(GETDENCD_LOC(rec, 6) != 0);
                            {
                                SETDENCD_LOC(rec, 6);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))
                          && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                        {
                            HOKEN_IF(GETDENCD_LOC(rec, 5) != 0);
                            {
                                SETDENCD_LOC(rec, 5);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_ELSE();
                        {
                            HOKEN_IF(GETDENCD_LOC(rec, 4) != 0);
                            {
                                SETDENCD_LOC(rec, 4);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            //2004.07.13追加 (B-12#12157)修正
            SBL_SANTEI(rec, rec, logic, TensuuSetKubun, 1);

            // From H1804, numbers 4505 and 4511 are marked invalid unless the patient is elderly
            // or on welfare over 70 and day is over 90. For example, day 91 for such a patient
            // keeps the fee, and day 90 does not.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE)
                && ((logic == 4505) || (logic == 4511)));
            {
                HOKEN_IF(!((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))
                    && day > 90));
                {
                    JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);
                }
                HOKEN_ELSE();
                {
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Writes the period label and reduction lines built above into the item name of rec.
            cm_AppendNyuinKikanStrToKoumokuMei(rec, NyuinKigenStr);

            // When record 4070 exists and either 1308 or 1309 is found among the first-visit
            // records, the fee is marked invalid. The method then returns at once, so none of the
            // add-ons below are computed.
            crt = SBL_SEARCH_1_BY_LC(rec, 4070, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(crt))
            {
                crt = LOCATE_LC(HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC, 1308);
                ctmp = LOCATE_LC(HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC, 1309);
                if (HOKEN_EXIST(crt) || HOKEN_EXIST(ctmp))
                {
                    JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);
                    return;
                }
            }

            // The add-on sequence below sits under the negated cm_Gaihaku result. cm_Gaihaku
            // receives iNum as its reference value and TRUE as its last argument.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), iNum, HokenDefined.TRUE));
            {
                cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
                cm_ShoukaiGairai_Kasan(rec, logic, HO_FLAG());
                cm_KyuseiKiByouin_Kasan(rec, logic, HO_FLAG());
                cm_KyuseiKiTokuteiByouin_Kasan(rec, logic, HO_FLAG());
                cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());
                cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
                cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
                cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
                cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), NyuByouin);
                cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), kanjaryouyoikuKbn);
                cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());
                // Starts true and is set false from H2204, which changes how
                // cm_ChouJyuushou_JyunChouJyushou_Kasan treats the period.
                bool isBetweenFuriyouKasanKikanshoubetu = true;
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SET_NUM(ref isBetweenFuriyouKasanKikanshoubetu, false);
                }
                HOKEN_END_IF();
                cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), isBetweenFuriyouKasanKikanshoubetu);

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), kanjaryouyoikuKbn);
                }
                HOKEN_ELSE();
                {
                    cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), kanjaryouyoikuKbn);
                }
                HOKEN_END_IF();
                cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), kanjaryouyoikuKbn);
                // YAKAN_KINMU_KANGO is called only before H1804 and only for the general-hospital
                // kind.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                {
                    HOKEN_IF(NyuByouin == HokenDefined.BYOINNYUIN_KASAN);
                    {
                        YAKAN_KINMU_KANGO(rec, (int)logic);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                cm_Chiiki_Kasan(rec, logic, HO_FLAG());

                // When the current insurance location no longer matches this record's insurance,
                // the algorithm record is moved to the one SRCH_HOKEN_LOC finds for rec. rec is
                // refreshed from REC(), so the remaining add-ons attach to that record.
                if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }

                cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
                cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
                // Several add-ons from here on are limited to the general-hospital kind, and the
                // numbers 4510 to 4513 skip them.
                HOKEN_IF(NyuByouin == HokenDefined.BYOINNYUIN_KASAN);
                {
                    cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();
                cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
                cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
                {
                    HOKEN_IF(NyuByouin == HokenDefined.BYOINNYUIN_KASAN);
                    {
                        cm_ShinseijiNyuinIryouKanri_Kasan(rec, logic, HO_FLAG());
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
                cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
                HOKEN_IF(NyuByouin == HokenDefined.BYOINNYUIN_KASAN);
                {
                    cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                cm_Ritou_Kasan(rec, logic, HO_FLAG());

                cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());

                // The nutrition-management add-on applies only up to the H2404 start.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
                {
                    cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();

                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
                cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());
                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
                cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
                cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

                // These two later-elderly add-ons apply only before H2204, while
                // cm_KoukiSougouHyouka_Kasan below has no date condition.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
                {
                    cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
                    cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();
                cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
                // The 4500 and 4501 numbers get these two add-ons at any date; the other numbers
                // get them only from H2404.
                HOKEN_IF(logic == 4500 || logic == 4501 ||
                            CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    cm_KyuseikiKangoHojyo_Kasan(rec, logic, HO_FLAG());
                    cm_EiyouSupportTeam_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();
                cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
                cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
                cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
                cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
                cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
                cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());
            }
            // Closes the block opened by the cm_Gaihaku check; the method ends here with no
            // further change to the total.
            HOKEN_END_IF();  //外泊判定
        }//ｱﾙｺﾞ計算

    }//禁則
}//4500
