/*
 * Computes the daily admission fee for one claim record under three logic codes, then posts the
 * related add-ons. CalcHP only forwards to the base class; the work sits in the CalcHP_Core
 * override. There, the admission-period day count picks a point value from a date-dependent band
 * table: GetTenH2604, GetTenH2204, or an older in-line table. That value is copied to ten_side,
 * where reductions and additions adjust it before SBL_SANTEI_CK records it. ten keeps the banded
 * base for the HOKEN_IF(ten) gate and the reduction helpers. HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF
 * are ordinary calls, so C# runs every statement between them, and calls made outside those
 * helpers test HO_FLAG() themselves.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// RECEFUNC関数を定義するクラス。
    /// 必ずclassで定義する。interfaceでは受け付けない。
    /// </summary>
    [Guid("902407ed-40d8-409f-817a-aae0faeb48d5")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1315HP : SBLBaseHP, ISBLogicHP
    {
        #region メンバ変数
        /// <summary>
        /// Logic codes this class answers for, in the prefix-dash-code form that ParseMyLogic turns
        /// into the uint array returned by GetLogicsHP; the core and the band tables branch on the
        /// same three codes through logic.
        /// </summary>
        string[] MyLogic =
                {
            "0-1315"
            , "0-18037"
            , "0-18038"
        };
        /// <summary>
        /// One comma-separated entry per logic code, returned unchanged by ReadPast; the three
        /// entries differ only in their leading code.
        /// </summary>
        string[] MyReadPast =
        {
            "1315,入,"   + "0,"   + "1," + "1339,"  + "0"    + ",0,"   + "0,"   + "1"
            , "18037,入,"   + "0,"   + "1," + "1339,"  + "0"    + ",0,"   + "0,"   + "1"
            , "18038,入,"   + "0,"   + "1," + "1339,"  + "0"    + ",0,"   + "0,"   + "1"
        };
        /// <summary>
        /// Returned by SBPhase; it stays at SBPHASE_DEFAULT because nothing in this class assigns
        /// it.
        /// </summary>
        short MySBPhase = SBPHASE_DEFAULT;
        #endregion
        public SBL1315HP()
            : base()
        {

        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        /// <summary>
        /// Init, STARTDATE and ENDDATE add nothing to the base behaviour and only forward to it.
        /// </summary>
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
        /// The handle, record and logic arguments go to the base class only; CalcHP_Core reads the
        /// rec and logic members rather than these parameters.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Builds the fee for record rec in ten and copies it to ten_side, which takes reductions
        /// and add-ons. ten_side is what SBL_SANTEI_CK records, so every change to it must come
        /// before that call.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //変数の定義
            int NYUIN_KIKAN_NISUU = 0;					//変数：治療日数
            int BI_KYUSEI = 0;						//変数：微急性
            int JBI_KYUSEI = 0;						//変数：樹肺微急性
            int SONOTA_KASAN = 0;						//変数：その他加算

            int ten = 0;									//変数：点数

            // Holds the sequence of an add-on row, either found by a search or created by
            // InsertKo2; it is reused for each of the three add-ons.
            int nTmpHokenSEQ = 0;	//一時保再SEQ
            // Receives both date outputs of MI_SBL_GET_NYUIN_PERIOD; only NYUIN_KIKAN_NISUU is
            // read afterwards.
            int DescDat = 0;

            #region 入院期間の取得
            ((ISBLFunction)SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out DescDat, out DescDat, out NYUIN_KIKAN_NISUU);
            #endregion

            #region 入院料
            // Clears ten before the date ranges below pick a band; the banded value then flows
            // into ten_side and also gates the charges through HOKEN_IF(ten).
            SET_NUM(ref ten, 0);


            // Picks the band table by calculation date: GetTenH2604 from H2604_START_DATE on,
            // GetTenH2204 from H2204_START_DATE up to H2604_START_DATE, and the in-line table for
            // earlier dates. Both helpers still run in C# for every date, and each returns 0 at
            // once when HO_FLAG() is false.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
                SET_NUM(ref ten, GetTenH2604(NYUIN_KIKAN_NISUU));
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, H2604_START_DATE));
                //上記以外入院料２
                SET_NUM(ref ten, GetTenH2204(NYUIN_KIKAN_NISUU));
            HOKEN_ELSE();

                #region 点数の計算　ここから
                // The older table counts by hoken[rec].NYUIN_NICHI() rather than
                // NYUIN_KIKAN_NISUU. Up to 7 takes the first GETTEN entry and SETDENCD_LOC
                // position 1, up to 14 takes the second entry and position 2, and longer stays go
                // to SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
                HOKEN_IF(hoken[rec].NYUIN_NICHI() <= 7);
                    SET_NUM(ref ten, GETTEN(rec, 1315, 113, 1032, 1, TEN_NYU_KYUMEI_KYUKYU1()));
                    SETDENCD_LOC(rec, 1);
                HOKEN_ELSE_IF(hoken[rec].NYUIN_NICHI() <= 14);
                    SET_NUM(ref ten, GETTEN(rec, 1315, 113, 1032, 2, TEN_NYU_KYUMEI_KYUKYU2()));
                    SETDENCD_LOC(rec, 2);
                HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                HOKEN_END_IF();
                #endregion
            HOKEN_END_IF();

            #region 入院期限
            //入院期限（月）による減額(1日あたり)
            int ten_side = ten;
            // Applies the admission-period reduction to the copy only, leaving ten as the banded
            // amount.
            SBL_NYUIN_GENGAKU(rec, ref ten_side, TRUE, TRUE, FALSE, FALSE);
            // The reduced amount replaces ten itself only when GS.SBL_NYUIN_GAIHAKU is 1 and the
            // reduction changed anything; otherwise ten and ten_side differ from here on.
            HOKEN_IF((GS.SBL_NYUIN_GAIHAKU == 1) && (ten != ten_side));
                SET_NUM(ref ten, ten_side);
            HOKEN_END_IF();
            #endregion

            #region 特定入院料の減算　個別
            // Further reduction on ten_side alone. It runs before the HOKEN_IF(ten) gate, so the
            // gate still sees the value set above.
            cm_H14TokuteiNyuinGensan(rec, ref ten_side);
            #endregion
            // Everything up to the final HOKEN_END_IF depends on ten: the add-on searches, the
            // SBL_SANTEI_CK record of ten_side and all the add-on helpers.
            HOKEN_IF(ten);
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H14_START_DATE, KEISAN_END_DATE));
                    // Each search looks up a related item on rec by code with the same key layout;
                    // the returned sequence is tested with HOKEN_EXIST before use.
                    JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6131, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    BI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6132, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    SONOTA_KASAN = SBL_SEARCH_1_BY_LC(rec, 6279, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    // Between H1804_START_DATE and H2204_START_DATE, add-ons are folded into
                    // ten_side. The 6131 item adds 500, and 6132 adds a further 100 only when 6131
                    // is also present. Each sets its own position by NYUIN_NICHI: 3 or 5 for the
                    // first, 4 or 6 for the second. Example: both items on day 5 give ten_side +
                    // 600 with positions 3 then 4.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, H2204_START_DATE));
                        HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                            ADD(ref ten_side, 500);
                            HOKEN_IF(hoken[rec].NYUIN_NICHI() <= 7);
                                SETDENCD_LOC(rec, 3);
                            HOKEN_ELSE_IF(hoken[rec].NYUIN_NICHI() <= 14);
                                SETDENCD_LOC(rec, 5);
                            HOKEN_END_IF();
                            HOKEN_IF(HOKEN_EXIST(BI_KYUSEI));
                                ADD(ref ten_side, 100);
                                HOKEN_IF(hoken[rec].NYUIN_NICHI() <= 7);
                                    SETDENCD_LOC(rec, 4);
                                HOKEN_ELSE_IF(hoken[rec].NYUIN_NICHI() <= 14);
                                    SETDENCD_LOC(rec, 6);
                                HOKEN_END_IF();
                            HOKEN_END_IF();
                        HOKEN_END_IF();
                    // From H2204_START_DATE on, add-ons become separate rows instead of changes to
                    // ten_side: 6279 leads to 18045, 6131 to 18046 and 6132 to 18047.
                    HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, KEISAN_END_DATE));
                        JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6131, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        BI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6132, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        SONOTA_KASAN = SBL_SEARCH_1_BY_LC(rec, 6279, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_EXIST(SONOTA_KASAN));
                            // An existing add-on row is reused when found; a new row is inserted
                            // right after rec only when none exists and HO_FLAG() holds.
                            nTmpHokenSEQ = SBL_SEARCH_1_BY_LC(rec, 18045, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                            HOKEN_IF(HOKEN_NOT_EXIST(nTmpHokenSEQ));
                                // Plain C# if, because InsertKo2 is not a HOKEN_ helper. rec is
                                // passed by ref, so the insert can change it.
                                if (HO_FLAG())
                                {
                                    nTmpHokenSEQ = rec + 1;
                                    ((IMCINF07)HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref nTmpHokenSEQ, logic,
                                        NYUIN_SONOTA, 40218, 0);
                                }
                            HOKEN_END_IF();


                            // Charges the add-on row once at its master points, whether it was
                            // found or just inserted.
                            HOKEN_IF(HOKEN_EXIST(nTmpHokenSEQ));
                                SBL_SANTEI(nTmpHokenSEQ, rec, 18045, MASTER_TEN(nTmpHokenSEQ), 1);
                            HOKEN_END_IF();
                        HOKEN_END_IF();
                        HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                            nTmpHokenSEQ = SBL_SEARCH_1_BY_LC(rec, 18046, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                            HOKEN_IF(HOKEN_NOT_EXIST(nTmpHokenSEQ));
                                if (HO_FLAG())
                                {
                                    nTmpHokenSEQ = rec + 1;
                                    ((IMCINF07)HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref nTmpHokenSEQ, logic,
                                        NYUIN_SONOTA, 40219, 0);
                                }
                            HOKEN_END_IF();


                            HOKEN_IF(HOKEN_EXIST(nTmpHokenSEQ));
                                SBL_SANTEI(nTmpHokenSEQ, rec, 18046, MASTER_TEN(nTmpHokenSEQ), 1);
                            HOKEN_END_IF();
                        HOKEN_END_IF();
                        HOKEN_IF(HOKEN_EXIST(BI_KYUSEI));
                            nTmpHokenSEQ = SBL_SEARCH_1_BY_LC(rec, 18047, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                            HOKEN_IF(HOKEN_NOT_EXIST(nTmpHokenSEQ));
                                if (HO_FLAG())
                                {
                                    nTmpHokenSEQ = rec + 1;
                                    ((IMCINF07)HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref nTmpHokenSEQ, logic,
                                        NYUIN_SONOTA, 40220, 0);
                                }
                            HOKEN_END_IF();


                            HOKEN_IF(HOKEN_EXIST(nTmpHokenSEQ));
                                SBL_SANTEI(nTmpHokenSEQ, rec, 18047, MASTER_TEN(nTmpHokenSEQ), 1);
                            HOKEN_END_IF();
                        HOKEN_END_IF();
                        // The two variables are reused for another pair of items, 18028 and 6280.
                        JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 18028, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        BI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6280, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                            // 18028 is charged only when 6280 is also present, the record is the
                            // admission start and NENREI() is below 15; otherwise the 18028 row is
                            // set to HO_MUKOU. Example: age 15 with both items present still takes
                            // the HO_MUKOU branch.
                            HOKEN_IF(HOKEN_EXIST(BI_KYUSEI) && hoken[rec].IS_NYUIN_KAISHI() && hoken[rec].NENREI() < 15);
                                SBL_SANTEI(JBI_KYUSEI, rec, 18028, MASTER_TEN(JBI_KYUSEI), 1);
                            HOKEN_ELSE();
                                SBL_JYOUTAI_KETUSTEI(JBI_KYUSEI, 18028, HO_MUKOU);
                            HOKEN_END_IF();
                        HOKEN_END_IF();
                    // Dates outside both later ranges change ten_side directly instead of adding
                    // rows: ADD 100 or SUB 500, depending on which of JBI_KYUSEI and BI_KYUSEI
                    // exists.
                    HOKEN_ELSE();
                        HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                            ADD(ref ten_side, 100);
                        HOKEN_ELSE_IF(HOKEN_EXIST(BI_KYUSEI));
                            SUB(ref ten_side, 500);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                    // This step sits outside the date checks: the 5465 item is charged at its own
                    // master points whenever rec is the admission start and the item exists.
                    JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 5465, 6, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                    HOKEN_IF(hoken[rec].IS_NYUIN_KAISHI() && HOKEN_EXIST(JBI_KYUSEI));
                        SBL_SANTEI(JBI_KYUSEI, rec, 5465, hoken[JBI_KYUSEI].MASTER_TEN(), 1);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                // Final reduction on ten_side, given the banded ten as well. It must precede
                // SBL_SANTEI_CK for the recorded amount to include it.
                cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ten_side, ten);
                #region 診療報酬の算定を行う
                // Records ten_side against rec under logic; every change to ten_side above has to
                // happen before this call.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten_side);
                #endregion

                #region 状態コピー
                //状態を計算
                JBI_KYUSEI = SBL_SEARCH_1_BY_LC(rec, 6327, 5, C_NUL, 0, 0, 0, C_NUL, 0, 0, 0, 0);
                // Applies only for dates from H2404_START_DATE up to H2604_START_DATE, and only
                // when the 6327 item (searched with 5 rather than 6) exists. The day count then
                // picks a value from 21 to 24 for the record. Example: 10 days gives 23; 30 days
                // gives 24 only under logic 18038, and nothing otherwise.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2404_START_DATE, H2604_START_DATE));
                    HOKEN_IF(HOKEN_EXIST(JBI_KYUSEI));
                        HOKEN_IF(NYUIN_KIKAN_NISUU <= 3);
                            SET_HOKEN_SEQ3(rec, 21);//加算　1
                        HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 7);
                            SET_HOKEN_SEQ3(rec, 22);//加算　2
                        HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14);
                            SET_HOKEN_SEQ(rec, 23);//加算　3
                        HOKEN_ELSE_IF(logic == 18038 && NYUIN_KIKAN_NISUU <= 60);
                            SET_HOKEN_SEQ(rec, 24);//加算　4
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
                #endregion

                #region 外泊等による特例
                // The two add-ons inside run only when cm_Gaihaku returns false; the eight helpers
                // after this block run either way.
                HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ten));
                    cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                    cm_Ritou_Kasan(rec, logic, HO_FLAG());
                HOKEN_END_IF();
                #endregion

                // Each helper receives rec, logic and the HO_FLAG() value read at its own call.
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            #endregion
        }

        /// <summary>
        /// Band table for dates from H2604_START_DATE. The logic code and day count select a
        /// SETDENCD_LOC position, and GETTEN_LOC reads that position's points from rec's master
        /// points. Example: logic 18038 with 20 days gives position 4. Logic 1315 with 20 days, or
        /// any other logic code, gives 0 and sets no position.
        /// </summary>
        public int GetTenH2604(int NYUIN_KIKAN_NISUU)
        {
            // HOKEN_IF does not stop C# from calling this method, so the flag is checked here
            // before any position is set.
            if (!HO_FLAG())
            {
                return 0;
            }
            int ten = 0;
            int denCdPos = 0;
            if (logic == 1315)
            {
                // Under 1315 the shortest band maps to position 7 and the next two to 1 and 2, so
                // positions do not follow day order.
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    denCdPos = 7;
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    denCdPos = 1;
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    denCdPos = 2;
                }
            }
            else if (logic == 18037)
            {
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    denCdPos = 1;
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    denCdPos = 2;
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    denCdPos = 3;
                }
            }
            else if (logic == 18038)
            {
                if (NYUIN_KIKAN_NISUU <= 3)
                {
                    denCdPos = 1;
                }
                else if (NYUIN_KIKAN_NISUU <= 7)
                {
                    denCdPos = 2;
                }
                else if (NYUIN_KIKAN_NISUU <= 14)
                {
                    denCdPos = 3;
                }
                else if (NYUIN_KIKAN_NISUU <= 60)
                {
                    denCdPos = 4;
                }
            }

            // Position 0 means no band matched; nothing is looked up and 0 is returned.
            if (denCdPos > 0)
            {
                ten = (int)GETTEN_LOC(rec, denCdPos, MASTER_TEN(rec));
                SETDENCD_LOC(rec, denCdPos);
            }

            return ten;
        }
        /// <summary>
        /// Band table for dates from H2204_START_DATE to H2604_START_DATE. Points come from
        /// GETTEN_CODE with band index 0 to 3, and the SETDENCD_LOC positions match GetTenH2604 for
        /// the same logic and day count. The 15–60 day band exists only for 18038, through a
        /// different second code; other logic codes past 14 days get 0.
        /// </summary>
        public int GetTenH2204(int NYUIN_KIKAN_NISUU)
        {
            if (!HO_FLAG())
            {
                return 0;
            }
            int ten = 0;

            HOKEN_IF(NYUIN_KIKAN_NISUU <= 3); // 1～3日
                // Example: 2 days under logic 18037 takes band index 0 and position 1; under 1315
                // the same band sets position 7.
                SET_NUM(ref ten, GETTEN_CODE(113, 1032, 0, TEN_NYU_KYUMEI_KYU2_1_3()));
                HOKEN_IF(logic == 1315);
                    SETDENCD_LOC(rec, 7);
                HOKEN_ELSE();
                    SETDENCD_LOC(rec, 1);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 7); // 4～7日
                SET_NUM(ref ten, GETTEN_CODE(113, 1032, 1, TEN_NYU_KYUMEI_KYU2_4_7()));
                HOKEN_IF(logic == 1315);
                    SETDENCD_LOC(rec, 1);
                HOKEN_ELSE();
                    SETDENCD_LOC(rec, 2);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14); // 8～14日
                SET_NUM(ref ten, GETTEN_CODE(113, 1032, 2, TEN_NYU_KYUMEI_KYU2_8_14()));
                HOKEN_IF(logic == 1315);
                    SETDENCD_LOC(rec, 2);
                HOKEN_ELSE();
                    SETDENCD_LOC(rec, 3);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(logic == 18038 && NYUIN_KIKAN_NISUU <= 60);
                SET_NUM(ref ten, GETTEN_CODE(113, 40188, 3, TEN_NYU_KYUMEI_KYU4_15_60()));
                SETDENCD_LOC(rec, 4);
            HOKEN_END_IF();
            return ten;
        }

    }
}
