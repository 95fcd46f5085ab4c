/*
 * Computes the basic inpatient points for logic codes 4523 to 4531 on the SBLBaseHP engine.
 * CalcHP_Core picks an item code and a hospital add-on kind from the logic and starts wiTen from
 * the master score. It adjusts wiTen in a fixed order: date-based lookup, deductions before H1804,
 * a 70 percent rule with a floor, night-shift, inpatient and repeat reductions, the
 * HOKEN_HOUBETSU_isRousai multipliers, and a stay-length add-on chosen by calculation date. SANTEI
 * records the total and the stay-length text is appended to the item name. A long run of add-on
 * routines is then bracketed by HOKEN_IF on !cm_Gaihaku, with wiTen1 as a parallel score fed to
 * it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [System.Runtime.InteropServices.Guid("2d2d8b45-9489-4569-b608-6a3fd3728277")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4523HP : SBLBaseHP, ISBLogicHP
    {
        #region "コンストラクタ・プロパティ"
        public SBL4523HP()
        {
        }
        /// <summary>
        /// Nine logic codes share this class; 4530 and 4531 take the same branch of the switch
        /// below.
        /// </summary>
        private string[] MyLogic = { "0-4523", "0-4524", "0-4525", "0-4526", "0-4527", "0-4528", "0-4529", "0-4530", "0-4531" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// Add-on item codes used with CM_KASAN in the stay-length branches from H1804 on. The TOKU
        /// code replaces NCODE_KASAN whenever wiByouinKasan is BYOINTOKUBETSU_NYUIN_KASAN.
        /// </summary>
        private readonly int NCODE_KASAN = 237;
        private readonly int NCODE_KASAN_TOKU = 238;
        #endregion

        #region "オーバーライド メソッド"
        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            #region <<変数宣言>>
            int wiTen = 0;
            int wiKoumokuCd = 0;
            int wiByouinKasan = 0;
            int wiTen1 = 0;
            string wsNyuinKikanStr = "";
            // wiMaxTen is filled by COUNT_NYUIN_KIKAN_NISUU and then serves as the day count for
            // the HOKEN_HOUBETSU_isRousai multiplier and for every stay-length band.
            int wiMaxTen = 0;
            int wiNyuinKikan = 0;
            int wiEstKasan = 0;
            int wiIndex = 0;
            // Band index for the H2804-onward stay-length add-on; it stays -1 when no band
            // matches.
            int wiKsntk = -1;
            #endregion

            // BYOINNYUIN_KASAN is the default kind, and only 4530 and 4531 switch it. A logic
            // outside the listed cases leaves wiKoumokuCd at 0.
            wiByouinKasan = HokenDefined.BYOINNYUIN_KASAN;
            switch (logic)
            {
                case 4523:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4524:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4525:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4526:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4527:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 4528:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_6;
                    break;
                case 4529:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_7;
                    break;
                case 4530:
                case 4531:
                    wiKoumokuCd = HokenDefined.NYUINKIHONRYO_SONOTA;
                    wiByouinKasan = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
            }
            // １０点
            SET_NUM(ref wiTen, MASTER_TEN(rec));

            // From H14_START_DATE on, the score comes from GETTEN_LOC with 0. Before that date, 1
            // is passed instead, under HOKEN_IF, only for ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC
            // records.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                       HokenDefined.H14_START_DATE,
                                       HokenDefined.KEISAN_END_DATE
                                  ));
            {
                SET_NUM(ref wiTen, GETTEN_LOC(rec, 0, wiTen));
            }
            HOKEN_ELSE();
            {
                HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
                {
                    SET_NUM(ref wiTen, GETTEN_LOC(rec, 1, wiTen));
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Before H1804_START_DATE, found 5376 and 5377 records are charged through SANTEI_LOC
            // and their master scores are taken off wiTen. If only the 7116 check hits, the fixed
            // TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN is deducted instead. Either way, ADD_LOGIC
            // then applies logic 7116 to wiTen.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                         0,
                                         HokenDefined.H1804_START_DATE
                                    ));
            {
                wiIndex = LOCATE_LC(HokenDefined.R_1SHOHOU, 5376);
                HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 7116)) || HOKEN_EXIST(wiIndex));
                {
                    HOKEN_IF(HOKEN_EXIST(wiIndex));
                    {
                        SUB(ref wiTen, MASTER_TEN(wiIndex));
                        SANTEI_LOC(5376, wiIndex, 0, 1);
                    }
                    HOKEN_ELSE();
                    {
                        SUB(ref wiTen, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
                    }
                    HOKEN_END_IF();
                    ADD_LOGIC(ref wiTen, 0, 7116);
                }
                HOKEN_END_IF();

                wiIndex = LOCATE_LC(HokenDefined.R_1SHOHOU, 5377);
                HOKEN_IF(HOKEN_EXIST(wiIndex));
                {
                    SUB(ref wiTen, MASTER_TEN(wiIndex));
                    SANTEI_LOC(5377, wiIndex, 0, 1);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // wiTen1 takes the score after the pre-H1804 deductions, so the cap and night-shift
            // steps below start from the deducted score.
            SET_NUM(ref wiTen1, wiTen);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                       HokenDefined.H2804_START_DATE,
                                       HokenDefined.KEISAN_END_DATE
                                  ) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6398, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))
                );
            {
                // From H2804_START_DATE on, with a logic-6398 record, wiTen1 becomes 70 percent of
                // itself through R4SHA5NYU, but never below 569. For example 1000 gives 700, while
                // 700 gives about 490 and is lifted to 569.
                SET_NUM(ref wiTen1, Math.Max(R4SHA5NYU(wiTen1 * 0.7),569));
            }
            HOKEN_END_IF();

            // Works on wiTen1 by reference, so any night-shift change reaches wiTen through the
            // SET_NUM that follows.
            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref wiTen1);

            // The result after the night-shift adjustment becomes the running score.
            SET_NUM(ref wiTen, wiTen1);

            // SBL_NYUIN_GENGAKU may change wiTen. When SBL_NYUIN_GAIHAKU is 1 and the two scores
            // differ, wiTen1 is brought in line so cm_Gaihaku later receives the reduced value.
            SBL_NYUIN_GENGAKU(rec, ref wiTen, HokenDefined.TRUE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(wiTen1 == wiTen));
            {
                SET_NUM(ref wiTen1, wiTen);
            }
            HOKEN_END_IF();
            // 入院の算定回数逓減
            cm_H14NyuinGensan(rec, ref wiTen);

            // 一度点数を保持しておく
            int wiOrgTen = wiTen;

            {
                // wiOrgTen shows whether H22_KIHON_NYUUIN_GENSAN changed wiTen, and only then is
                // wiTen1 replaced. Otherwise wiTen1 keeps its earlier value, which can differ from
                // wiTen after cm_H14NyuinGensan.
                H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref wiTen, wiTen1);
                if (!wiOrgTen.Equals(wiTen))
                {
                    // 基本入院減算の処理が走った場合は、その点数を用いる
                    wiTen1 = wiTen;
                }
            }
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                         0,
                                         HokenDefined.H1804_START_DATE
                                    ));
            {
                // Before H1804, a 5378 record is charged and its master score deducted. Data code
                // 2 is set on rec only when GETDENCD_LOC(rec, 2) is non-zero.
                wiIndex = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378);
                HOKEN_IF(HOKEN_EXIST(wiIndex));
                {
                    SUB(ref wiTen, MASTER_TEN(wiIndex));
                    SANTEI_LOC(5378, wiIndex, 0, 1);
                    HOKEN_IF(!GETDENCD_LOC(rec, 2).Equals(0));
                    {
                        SETDENCD_LOC(rec, 2);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // 入院期間の日数をセット
            COUNT_NYUIN_KIKAN_NISUU(out wiNyuinKikan, out wiEstKasan, out wiMaxTen);

            // 労災
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            {
                {
                    {
                        // In the HOKEN_HOUBETSU_isRousai branch, with an 18290 record (kind 8),
                        // wiTen is stored in id_12 under HO_FLAG() and no multiplier is applied.
                        // Otherwise wiTen is scaled by 1.3 when wiMaxTen is at most 14, or else by
                        // 1.01, and the matching add-on code is recorded; 1000 becomes 1300 or
                        // 1010.
                        HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                        {
                            if (HO_FLAG())
                            {
                                hoken[rec].id_12 = wiTen;
                            }
                        }
                        HOKEN_ELSE();
                        {
                            // 14日以内の場合
                            HOKEN_IF(wiMaxTen <= 14);
                            {
                                SET_NUM(ref wiTen, R4SHA5NYU(wiTen * 1.3));
                                KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
                            }
                            HOKEN_ELSE();
                            {
                                SET_NUM(ref wiTen, R4SHA5NYU(wiTen * 1.01));
                                KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                    }
                }
            }
            HOKEN_END_IF();

            // 加算の分類セット
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        HokenDefined.H14_START_DATE,
                                        HokenDefined.KEISAN_END_DATE
                                  ));
            {
                // Within the H14-onward range, three date bands choose the stay-length add-on.
                // Before H1804 it is fixed points in 30 and 90 day bands. From H1804 to H2804 it
                // comes from GETTEN_CODE in 14, 30 and 90 day bands. From H2804 on it is
                // GETTEN_CODE with the band index wiKsntk.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                            0,
                                            HokenDefined.H1804_START_DATE
                                        ));
                {
                    HOKEN_IF(wiMaxTen <= 30);
                    {
                        // Logics 4523 to 4526 add 300 points up to 30 days and the others add 240.
                        // For example, logic 4527 with wiMaxTen 20 adds 240.
                        HOKEN_IF( 4523 <= logic && ( logic <= 4526) );
                        {
                            ADD(ref wiTen, 300);
                            // The add-on code is attached only when GETDENCD_CODE returns non-zero
                            // for it. After KASAN_AND_SETLOC, rec is set back to REC() under
                            // HO_FLAG() before the next step.
                            HOKEN_IF(!GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_A_30DAYS, 0).Equals(0));
                            {
                                KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_A_30DAYS, 0, ref wiIndex);
                                // 初期化しておく
                                if (HO_FLAG())
                                {
                                    rec = REC();
                                }
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref wiTen, 240);
                            HOKEN_IF(!GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_B_30DAYS, 0).Equals(0));
                            {
                                KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_B_30DAYS, 0, ref wiIndex);
                                // 初期化しておく
                                if (HO_FLAG())
                                {
                                    rec = REC();
                                }
                            }
                            HOKEN_END_IF();
                        }
                        HOKEN_END_IF();
                        SET_NUM(ref wsNyuinKikanStr, "30日以内");
                    }
                    // 31 to 90 days add 200, and beyond 90 days 30 is subtracted instead. Each
                    // band has its own CM_KASAN code and period text.
                    HOKEN_ELSE_IF(wiMaxTen <= 90);
                    {
                        ADD(ref wiTen, 200);

                        HOKEN_IF(!GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_90DAYS, 0).Equals(0));
                        {
                            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_90DAYS, 0, ref wiIndex);
                            // 初期化しておく
                            if (HO_FLAG())
                            {
                                rec = REC();
                            }
                        }
                        HOKEN_END_IF();

                        // 入院期間コメント
                        SET_NUM(ref wsNyuinKikanStr, "31日以上90日以内");
                    }
                    HOKEN_ELSE();
                    {
                        SUB(ref wiTen, 30);

                        HOKEN_IF(!GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_OVER91DAYS, 0).Equals(0));
                        {
                            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_KEKKAKU_OVER91DAYS, 0, ref wiIndex);
                            // 初期化しておく
                            if (HO_FLAG())
                            {
                                rec = REC();
                            }
                        }
                        HOKEN_END_IF();

                        // 入院期間コメント
                        SET_NUM(ref wsNyuinKikanStr, "91日以上");
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                        HokenDefined.H1804_START_DATE,
                        HokenDefined.H2804_START_DATE
                        ));

                {
                    // From H1804 to H2804 the last argument to GETTEN_CODE is 400, 300 or 100 for
                    // NCODE_KASAN and 320, 240 or 100 for the TOKU code, by band. The band index
                    // 0, 1 or 2 also goes to SET_HOKEN_SEQ and SETDENCD_LOC on the add-on record.
                    // Beyond 90 days no add-on is made.
                    HOKEN_IF(wiMaxTen <= 14);
                    {
                        HOKEN_IF(!wiByouinKasan.Equals(HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 0, 400));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref wiIndex, ref rec);
                            SET_HOKEN_SEQ(wiIndex, 0);
                            SETDENCD_LOC(wiIndex, 0);
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, 320));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref wiIndex, ref rec);
                            SET_HOKEN_SEQ(wiIndex, 0);
                            SETDENCD_LOC(wiIndex, 0);
                        }
                        HOKEN_END_IF();
                        SET_NUM(ref wsNyuinKikanStr, "14日以内");
                    }
                    HOKEN_ELSE_IF(wiMaxTen >= 15 && wiMaxTen <= 30);
                    {
                        HOKEN_IF(!wiByouinKasan.Equals(HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 1, 300));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref wiIndex, ref rec);
                            SET_HOKEN_SEQ(wiIndex, 1);
                            SETDENCD_LOC(wiIndex, 1);
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 1, 240));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref wiIndex, ref rec);
                            SET_HOKEN_SEQ(wiIndex, 1);
                            SETDENCD_LOC(wiIndex, 1);
                        }
                        HOKEN_END_IF();
                        SET_NUM(ref wsNyuinKikanStr, "15日以上30日以内");
                    }
                    HOKEN_ELSE_IF(wiMaxTen >= 31 && wiMaxTen <= 90);
                    {
                        HOKEN_IF(!wiByouinKasan.Equals(HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 2, 100));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref wiIndex, ref rec);
                            SET_HOKEN_SEQ(wiIndex, 2);
                            SETDENCD_LOC(wiIndex, 2);
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 2, 100));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref wiIndex, ref rec);
                            SET_HOKEN_SEQ(wiIndex, 2);
                            SETDENCD_LOC(wiIndex, 2);
                        }
                        HOKEN_END_IF();
                        SET_NUM(ref wsNyuinKikanStr, "31日以上90日以内");
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE();
                {
                    // wiKsntk maps the limits 14, 30, 60 and 90 days to bands 0 to 3. The fourth
                    // test is reached only for 61 to 90 days, because 31 to 60 is taken first.
                    // Beyond 90 days wiKsntk stays -1 and no add-on is recorded.
                    SET_NUM(ref wiKsntk, -1);
                    // 入院期間結果
                    HOKEN_IF(wiMaxTen <= 14);
                    {
                        SET_NUM(ref wiKsntk, 0);
                        SET_NUM(ref wsNyuinKikanStr, "14日以内");
                    }
                    HOKEN_ELSE_IF(wiMaxTen >= 15 && wiMaxTen <= 30);
                    {
                        SET_NUM(ref wiKsntk, 1);
                        SET_NUM(ref wsNyuinKikanStr, "15日以上30日以内");
                    }
                    HOKEN_ELSE_IF(wiMaxTen >= 31 && wiMaxTen <= 60);
                    {
                        SET_NUM(ref wiKsntk, 2);
                        SET_NUM(ref wsNyuinKikanStr, "31日以上60日以内");
                    }
                    HOKEN_ELSE_IF(wiMaxTen >= 31 && wiMaxTen <= 90);
                    {
                        SET_NUM(ref wiKsntk, 3);
                        SET_NUM(ref wsNyuinKikanStr, "61日以上90日以内");

                    }
                    HOKEN_END_IF();

                    HOKEN_IF(wiKsntk >= 0);
                    {
                        HOKEN_IF(!wiByouinKasan.Equals(HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, wiKsntk, 0));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref wiIndex, ref rec);
                        }
                        HOKEN_ELSE();
                        {
                            ADD(ref wiTen, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, wiKsntk, 0));
                            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref wiIndex, ref rec);
                        }
                        HOKEN_END_IF();
                        // The band index is written onto the record returned in wiIndex by
                        // SBL_KASAN_AND_SETLOC, so these two calls must follow it.
                        SET_HOKEN_SEQ(wiIndex, wiKsntk);
                        SETDENCD_LOC(wiIndex, wiKsntk);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            // Before H14_START_DATE, up to 30 days adds 304 for 4523 to 4526 and 292 otherwise,
            // minus 65 for ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC records. 31 to 90 days adds 111
            // for those records and 80 for others. Logic 4527 at day 10 for such a record nets 292
            // - 65 = 227.
            HOKEN_ELSE();
            {
                HOKEN_IF(wiMaxTen <= 30);
                {
                    HOKEN_IF( 4523 <= logic && ( logic <= 4526));
                    {
                        ADD(ref wiTen, 304);
                    }
                    HOKEN_ELSE();
                    {
                        ADD(ref wiTen, 292);
                    }
                    HOKEN_END_IF();
                    HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
                    {
                        SUB(ref wiTen, 65);
                    }
                    HOKEN_END_IF();
                    SET_NUM(ref wsNyuinKikanStr, "30日以内");
                }
                HOKEN_ELSE_IF(wiMaxTen <= 90);
                {
                    HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
                    {
                        ADD(ref wiTen, 111);
                    }
                    HOKEN_ELSE();
                    {
                        ADD(ref wiTen, 80);
                    }
                    HOKEN_END_IF();
                    SET_NUM(ref wsNyuinKikanStr, "31日以上90日以内");
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();


            // 算定
            SANTEI(wiTen);
            // 項目名に入院期間を付与
            cm_AppendNyuinKikanStrToKoumokuMei(rec, wsNyuinKikanStr);

            // Looked up before the date check. From H2404 to H2604, with a logic-6327 record (kind
            // 5), the stay-length text is stored on rec through SET_HOKEN_SEQ3_STR with 21.
            wiIndex = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        HokenDefined.H2404_START_DATE,
                                        HokenDefined.H2604_START_DATE
                                    ));
            {
                HOKEN_IF(HOKEN_EXIST(wiIndex));
                {
                    SET_HOKEN_SEQ3_STR(rec, 21, wsNyuinKikanStr);

                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // cm_Gaihaku receives wiTen1, not the final wiTen. All add-on routines below are
            // bracketed by HOKEN_IF on its negated result.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), wiTen1));
            {
                // 地域医療支援病院加算
                cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());
                // 救急医療管理加算
                cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
                cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
                cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

                // These two add-ons are bracketed to records that are neither ROUJIN_HOKEN_REC nor
                // SEIHO_AGE70OVER_REC. One takes wiByouinKasan and the other wiKoumokuCd from the
                // switch at the top.
                HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
                {
                    cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), wiByouinKasan);
                    cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), wiKoumokuCd);
                }
                HOKEN_END_IF();
                cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);

                // bInside starts true and is set false from H2204_START_DATE on. Before that date
                // the add-on is limited to records that are neither ROUJIN_HOKEN_REC nor
                // SEIHO_AGE70OVER_REC. From then on it is called with bInside false regardless of
                // those checks.
                bool bInside = true;
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                            HokenDefined.H2204_START_DATE,
                                            HokenDefined.KEISAN_END_DATE));
                {
                    SET_NUM(ref bInside, false);
                }
                HOKEN_END_IF();
                HOKEN_IF(!bInside || (!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec))); 
                {
                    cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), bInside);
                }
                HOKEN_END_IF();

                // 看護配置加算
                cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), wiKoumokuCd);
                // 看護補助加算
                cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), wiKoumokuCd);

                // Before H1804, YAKAN_KINMU_KANGO is bracketed to the BYOINNYUIN_KASAN kind, which
                // excludes logics 4530 and 4531.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                      0,
                                      HokenDefined.H1804_START_DATE
                                ));
                {
                    HOKEN_IF(wiByouinKasan == HokenDefined.BYOINNYUIN_KASAN);
                    {
                        // 夜間勤務等看護加算
                        YAKAN_KINMU_KANGO(rec, (int)logic);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                // 地域加算
                cm_Chiiki_Kasan(rec, logic, HO_FLAG());
                cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
                cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
                // 臨床研修医等救急医療加算
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                // 離島加算
                cm_Ritou_Kasan(rec, logic, HO_FLAG());
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                // 医療安全対策加算
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
                // 褥瘡患者管理加算
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                // 褥瘡ハイリスク患者ケア加算
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
                cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
                cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
                cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());

                cm_Taiin_Kasan_i(rec, logic, HO_FLAG());

                // This add-on is bracketed by a date check that ends at H2204_START_DATE.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                                          0,
                                                          HokenDefined.H2204_START_DATE
                                                    ));
                {
                    cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
                }
                HOKEN_END_IF();

                // 総合評価加算
                cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
                cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());
            }
            HOKEN_END_IF();
            #endregion
        }
    }
}
