/*
 * Computes inpatient charge points for two COM-visible logic classes. Each class lists the logic
 * numbers it serves and forwards its lifecycle calls to a base class from SBLBase. The real work
 * is in CalcHP_Core. santei starts from the master points of record rec and loses the points of
 * related records found by logic code. It then passes through several reduction helpers and may be
 * scaled for workers' compensation. It then gains or loses points by days in the admission period,
 * is recorded, and is followed by a chain of cm_ addition helpers. opt keeps a baseline copy of
 * santei that some of those helpers receive, and rec, logic and hoken are inherited state shared
 * by every step. HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls, so plain C#
 * writes such as the one to id_12 are separately guarded by HO_FLAG().
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// The fixed Guid gives COM a stable class identifier, and with ClassInterfaceType.None no
    /// class interface is generated, so COM clients reach the object through ISBLogicHP.
    /// </summary>
    [Guid("ff0ce1d9-b8bc-49a5-8a0a-890683560198")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4579HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The number after each hyphen matches a case label in CalcHP_Core's switch; GetLogicsHP
        /// turns this list into uint values through the base ParseMyLogic.
        /// </summary>
        private string[] MyLogic = new[] { "0-4579", "0-4580", "0-4581", "0-4582", "0-4583", "0-4584" };
        /// <summary>
        /// ReadPast hands back this same empty array on every call.
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// Init, STARTDATE, ENDDATE and CalcHP only forward to the base class, passing arguments
        /// and results through unchanged.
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Builds the point total for rec under the current logic. Because the HOKEN_* calls are
        /// plain method calls, every C# statement between them runs; the id_12 write and the period
        /// lookup are additionally gated on HO_FLAG().
        /// </summary>
        protected override void CalcHP_Core()
        {
            int maxNyuujiNyuuin = 0;
            int BYOUINNYUIN_KASAN = 0;
            int santei = 0;
            int opt = 0;
            string mykoumoku = "";
            int nyuinMonths = 0;
            int nyuinDays = 0;
            int kikannaiNissuu = 0;
            int loc = 0;

            BYOUINNYUIN_KASAN = HokenDefined.BYOINNYUIN_KASAN;

            // Logics 4579 to 4583 pick NYUINKIHONRYO_1 to _5, and 4584 also swaps the hospital
            // addition constant; in this class both values are read only by the night-nursing test
            // near the end.
            switch (this.logic)
            {
                case 4579:       // 基本料１
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4580:       // 基本料２
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4581:       // 基本料３
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4582:       // 基本料４
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4583:       // 基本料５
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 4584:       // 基本料その他
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_SONOTA;
                    BYOUINNYUIN_KASAN = (int)HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
                default:
                    break;
            }
            // santei starts at the master points of rec, and opt snapshots that starting value for
            // the helpers below that take a baseline.
            this.SET_NUM(ref santei, hoken[rec].MASTER_TEN());

            this.SET_NUM(ref opt, santei);
            // If a 7116 record or a 5376 record exists, santei drops by the 5376 record's master
            // points when it exists (that record goes to SBL_SANTEI with 0), otherwise by
            // TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN; ADD_LOGIC for 7116 follows either way.
            // The 7116 lookup is only tested, never kept. Example: 1000 with a 50-point 5376
            // record gives 950 before ADD_LOGIC.
            loc = this.SBL_SEARCH_1_BY_LC(rec, 5376u, 6, 0, 0, 0, 0);
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 7116u, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(loc));
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.SUB(ref santei, hoken[loc].MASTER_TEN());
            this.SBL_SANTEI(loc, rec, 5376u, 0, 1);
            this.HOKEN_ELSE();
            this.SUB(ref santei, (int)HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
            this.HOKEN_END_IF();
            this.ADD_LOGIC(ref santei, 0, 7116u);
            this.HOKEN_END_IF();

            // A 5377 record, when present, is likewise subtracted by its master points and passed
            // to SBL_SANTEI with 0.
            loc = this.SBL_SEARCH_1_BY_LC(rec, 5377u, 6, 0, 0, 0, 0);
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.SUB(ref santei, hoken[loc].MASTER_TEN());
            this.SBL_SANTEI(loc, rec, 5377u, 0, 1);
            this.HOKEN_END_IF();

            // SBL_NYUIN_GENGAKU may lower santei; when GS.SBL_NYUIN_GAIHAKU is 1 and santei
            // changed, opt moves to the new value, so the helpers that take opt receive the
            // reduced figure.
            this.SBL_NYUIN_GENGAKU(rec, ref santei, HokenDefined.TRUE);
            this.HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && santei != opt);
            this.SET_NUM(ref opt, santei);
            this.HOKEN_END_IF();

            // 入院料算定可否チェック
            this.cm_H14NyuinGensan(rec, ref santei);

            // The period counts are filled only when HO_FLAG() is true; otherwise kikannaiNissuu
            // stays 0, which satisfies both the 14-day and 30-day tests below.
            if (this.HO_FLAG())
            {
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out kikannaiNissuu);
            }

            this.cm_H14TokuteiNyuinRyouTouGensan(this.rec, this.HO_FLAG(), ref santei, opt);

            // 労災
            this.HOKEN_IF(this.HOKEN_HOUBETSU_isRousai(this.rec));
            // Inside the workers' compensation branch, an 18290 record means santei is stored
            // unchanged in id_12. Otherwise santei is scaled by 1.3 for up to 14 in-period days or
            // by 1.01 beyond that, passed through R4SHA5NYU, and a matching addition code is
            // attached. Example: 1000 points at day 10 give 1300.0, at day 20 give 1010.0.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 18290u, 8, 0, 0, 0, 0, 0, 0, 0, 0)));

            // A method call like HOKEN_IF cannot stop a plain assignment from executing, so this
            // write carries its own HO_FLAG() check.
            if (this.HO_FLAG())
            {
                // ＊＊＊計算処理＊＊＊
                hoken[rec].id_12 = santei;
            }
            this.HOKEN_ELSE();
            this.HOKEN_IF(kikannaiNissuu <= 14);
            this.SET_NUM(ref santei, this.R4SHA5NYU(santei * 1.3));
            this.KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, this.logic);
            this.HOKEN_ELSE();
            this.SET_NUM(ref santei, this.R4SHA5NYU(santei * 1.01));
            this.KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, this.logic);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            // For calculation dates in the range 0 to H14_START_DATE, up to 30 days adds 262 with
            // label 30日以内. From 31 to 179 days santei and the empty label stay unchanged, and 180
            // or more subtracts 37 with label 180日以上. Example: 1000 at day 200 becomes 963.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H14_START_DATE));
            // ＊＊＊加算処理＊＊＊
            this.HOKEN_IF(kikannaiNissuu <= 30);
            this.ADD(ref santei, 262);
            this.SET_NUM(ref mykoumoku, "30日以内");
            this.HOKEN_ELSE_IF(kikannaiNissuu < 180);
            this.HOKEN_ELSE();
            this.SUB(ref santei, 37);
            this.SET_NUM(ref mykoumoku, "180日以上");
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            // rec is an out parameter here; santei goes in as worked out above (the 5376/5377 lines
            // subtracted) and comes back with the 180-day reduction from opt applied.
            this.cm_H14_Over180DaysNyuinGengaku(out rec, this.logic, this.HO_FLAG(), ref santei, opt);

            // From the literal lower bound up to KEISAN_END_DATE, finding a 5472 record leads to
            // SETDENCD_LOC(rec, 5) when GETDENCD_LOC(rec, 5) is nonzero; the found record only
            // gates the test, and the flag goes on rec.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 20021001, HokenDefined.KEISAN_END_DATE));
            loc = this.SBL_SEARCH_1_BY_LC(rec, 5472u, 6);

            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.HOKEN_IF(this.GETDENCD_LOC(rec, 5) != 0);
            this.SETDENCD_LOC(rec, 5);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            // santei is recorded for rec under logic after every adjustment above and is not read
            // again after this call.
            this.SBL_SANTEI(this.rec, this.rec, logic, santei, 1);

            // mykoumoku is still empty here when the period fell between 31 and 179 days or the
            // date was outside the addition range.
            this.cm_AppendNyuinKikanStrToKoumokuMei(rec, mykoumoku);

            // Opens the block closed at the end of the method; every addition helper below runs in
            // the branch where cm_Gaihaku, given opt rather than santei, returns false.
            this.HOKEN_IF(!this.cm_Gaihaku(this.rec, this.logic, this.HO_FLAG(), opt, HokenDefined.TRUE));

            this.cm_ZaitakuKanjyaOukyu_Kasan(this.rec, logic, this.HO_FLAG());

            this.cm_ShinRyouroku_Kasan(this.rec, logic, this.HO_FLAG());

            this.cm_NanByou_NiruiKansen_Kasan(this.rec, logic, this.HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);

            // Night nursing is skipped for 4584, which set BYOUINNYUIN_KASAN to
            // BYOINTOKUBETSU_NYUIN_KASAN, and for 4583, which set maxNyuujiNyuuin to
            // NYUINKIHONRYO_5.
            this.HOKEN_IF(BYOUINNYUIN_KASAN != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN && maxNyuujiNyuuin != HokenDefined.NYUINKIHONRYO_5);
            this.YAKAN_KINMU_KANGO(this.rec, (int)this.logic);
            this.HOKEN_END_IF();

            // 地域加算
            this.cm_Chiiki_Kasan(this.rec, logic, this.HO_FLAG());

            this.cm_HIVKansenSha_Kasan(this.rec, logic, this.HO_FLAG());

            this.cm_JyuuShouHifuKaiyou_Kasan(this.rec, logic, this.HO_FLAG());

            this.HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Follows the same flow as the class above but switches behaviour on more calculation-date
    /// ranges and finds records with LOCATE_LC, CHECK_LC and SANTEI_LOC.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4547HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
    {

        /// <summary>
        /// Addition code attached for the in-period additions from H1804_START_DATE on, and read
        /// through GETTEN_CODE from H2604_START_DATE on.
        /// </summary>
        const int NCODE_TOKUTEI_KEKKAKU_KIKAN = 242;

        /// <summary>
        /// 14015 to 14018 hit no case in the switch and keep maxNyuujiNyuuin at 0.
        /// </summary>
        private string[] MyLogic = new[] { "0-4547", "0-4548", "0-4549", "0-4550", "0-4551", "0-4552", "0-14015"
                                           , "0-14016", "0-14017", "0-14018" };

        private string[] MyReadPast = new string[0];

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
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

        protected override void CalcHP_Core()
        {
            int maxNyuujiNyuuin = 0;

            int BYOUINNYUIN_KASAN = HokenDefined.BYOINNYUIN_KASAN;

            // The pairs 4547/4550, 4548/4551 and 4549/4552 share a level. maxNyuujiNyuuin goes to
            // cm_ShinseiJi_NyuuJi_Kasan and cm_KangoHojyo_Kasan, while BYOUINNYUIN_KASAN stays at
            // its default for cm_NyuYouji_Youji_Kasan.
            switch (logic)
            {
                case 4547:
                case 4550:      // 一般病棟入院基本料１
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4548:
                case 4551:      // 一般病棟入院基本料２
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4549:
                case 4552:      // 一般病棟入院基本料３
                    maxNyuujiNyuuin = (int)HokenDefined.NYUINKIHONRYO_3;
                    break;
                default:
                    break;
            }

            int santei = 0;
            int opt = 0;
            string mykoumoku = "";
            int kikannaiNissuu = 0;
            int loc = 0;
            int tmp_rec = 0;
            int kikanTsuki = 0;
            int kikanNichi = 0;

            this.SET_NUM(ref santei, this.MASTER_TEN(rec));
            this.SET_NUM(ref opt, santei);

            // The 5376, 7116 and 5377 deductions follow the first class's rule but apply only for
            // dates in 0 to H1804_START_DATE; this block closes after the 5377 step.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));

            loc = this.LOCATE_LC(HokenDefined.R_1SHOHOU, 5376u);
            this.HOKEN_IF(this.HOKEN_EXIST(this.CHECK_LC(HokenDefined.R_1REC, 7116u))
                          || this.HOKEN_EXIST(loc));
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.SUB(ref santei, this.MASTER_TEN(loc));
            SANTEI_LOC(5376, loc, 0, 1);
            this.HOKEN_ELSE();
            this.SUB(ref santei, (int)HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
            this.HOKEN_END_IF();
            this.ADD_LOGIC(ref santei, 0, 7116u);
            this.HOKEN_END_IF();

            loc = this.LOCATE_LC(HokenDefined.R_1SHOHOU, 5377u);
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.SUB(ref santei, this.MASTER_TEN(loc));
            SANTEI_LOC(5377, loc, 0, 1);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            // Called without the extra TRUE argument the first class passes.
            this.SBL_NYUIN_GENGAKU(rec, ref santei);
            this.HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && santei != opt);
            this.SET_NUM(ref opt, santei);
            this.HOKEN_END_IF();

            // 入院料算定可否チェック
            this.cm_H14NyuinGensan(rec, ref santei);

            // kihon_nyuin_gensan remembers santei before H22_KIHON_NYUUIN_GENSAN, and if that call
            // changed santei, opt follows it. Example: 1500 before and 1200 after sets opt to
            // 1200. The comparison is plain C#, not inside a HOKEN_IF.
            int kihon_nyuin_gensan = santei;
            // 入院基本料算定可否チェック
            this.H22_KIHON_NYUUIN_GENSAN(rec, this.HO_FLAG(), ref santei, opt);

            if (kihon_nyuin_gensan != santei) opt = santei;
            // For dates in 0 to H1804_START_DATE, a 5378 record is subtracted by its master points
            // and passed to SANTEI_LOC with 0. It also sets SETDENCD_LOC(rec, 2) when
            // GETDENCD_LOC(rec, 2) is nonzero. opt is already fixed, so it does not include this
            // deduction.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            loc = this.LOCATE_LC(HokenDefined.R_1SHOHOU, 5378u);
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.SUB(ref santei, this.MASTER_TEN(loc));
            SANTEI_LOC(5378, loc, 0, 1);
            this.HOKEN_IF(this.GETDENCD_LOC(rec, 2) != 0);
            this.SETDENCD_LOC(rec, 2);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            // Period counts are computed unconditionally here, so kikanTsuki and kikanNichi are
            // also ready for the 5930 test further down.
            this.COUNT_NYUIN_KIKAN_NISUU(out kikanTsuki, out kikanNichi, out kikannaiNissuu);

            // 労災
            this.HOKEN_IF(this.HOKEN_HOUBETSU_isRousai(rec));

            // Same workers' compensation rule as the first class. Example: 955 at day 20 gives
            // 964.55 before R4SHA5NYU.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 18290u, 8)));
            if (this.HO_FLAG())
            {
                // ＊＊＊計算処理＊＊＊
                hoken[rec].id_12 = santei;
            }
            this.HOKEN_ELSE();
            this.HOKEN_IF(kikannaiNissuu <= 14);
            this.SET_NUM(ref santei, this.R4SHA5NYU(santei * 1.3));
            this.KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, this.logic);
            this.HOKEN_ELSE();
            this.SET_NUM(ref santei, this.R4SHA5NYU(santei * 1.01));
            this.KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, this.logic);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            // Three layouts of period additions. Inside H14_START_DATE to KEISAN_END_DATE and also
            // in 0 to H1804_START_DATE, the fixed amounts use the CM_NYUIN_KIKAN_T_KEKKAKU codes.
            // Inside the outer range otherwise, code 242 is used. Dates outside the outer range
            // take the final HOKEN_ELSE with 334 and 80.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));

            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            // ＊＊＊加算処理＊＊＊
            this.HOKEN_IF(kikannaiNissuu <= 30);
            this.ADD(ref santei, 330);
            this.HOKEN_IF(this.GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_30DAYS, 0) != 0);
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_30DAYS, 0, ref loc);
            // After an addition is attached, rec is replaced by REC() when HO_FLAG() is true, so
            // the label append and every later cm_ helper work on that record.
            if (this.HO_FLAG()) { rec = this.REC(); }
            this.HOKEN_END_IF();
            this.SET_NUM(ref mykoumoku, "30日以内");
            this.HOKEN_ELSE_IF(kikannaiNissuu <= 90);
            this.ADD(ref santei, 200);
            this.HOKEN_IF(this.GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_90DAYS, 0) != 0);
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_90DAYS, 0, ref loc);
            if (this.HO_FLAG()) { rec = this.REC(); }
            this.HOKEN_END_IF();
            this.SET_NUM(ref mykoumoku, "31日以上90日以内");
            this.HOKEN_ELSE();
            this.HOKEN_IF(this.CK_HOKEN_LOGIC_REC(rec, 10008u) == 0);
            this.SUB(ref santei, 30);
            this.HOKEN_IF(this.GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_OVER91DAYS, 0) != 0);
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_KEKKAKU_OVER91DAYS, 0, ref loc);
            if (this.HO_FLAG()) { rec = this.REC(); }
            this.HOKEN_END_IF();
            this.SET_NUM(ref mykoumoku, "91日以上");
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            this.HOKEN_ELSE();
            // ＊＊＊加算処理＊＊＊
            this.HOKEN_IF(kikannaiNissuu <= 30);
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            this.ADD(ref santei, this.GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, 330d));
            this.HOKEN_ELSE();
            this.ADD(ref santei, 330);
            this.HOKEN_END_IF();
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref loc, ref rec);
            this.SET_NUM(ref mykoumoku, "30日以内");
            // For 31 to 90 days, GETTEN_CODE gets 1 and 200d, the attach still passes 0, and
            // SET_HOKEN_SEQ and SETDENCD_LOC then set 1 on loc; over 90 days nothing is added
            // here.
            this.HOKEN_ELSE_IF(kikannaiNissuu <= 90);
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            this.ADD(ref santei, this.GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 1, 200d));
            this.HOKEN_ELSE();
            this.ADD(ref santei, 200);
            this.HOKEN_END_IF();
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref loc, ref rec);
            this.SET_NUM(ref mykoumoku, "31日以上90日以内");
            this.SET_HOKEN_SEQ(loc, 1);
            this.SETDENCD_LOC(loc, 1);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            // Outside H14_START_DATE to KEISAN_END_DATE, up to 30 days adds 334 and sets
            // SETDENCD_LOC 0 on loc. From 31 to 90 days it adds 80 and sets 1, and over 90 days
            // leaves santei and the label as they were.
            this.HOKEN_ELSE();
            this.HOKEN_IF(kikannaiNissuu <= 30);
            this.ADD(ref santei, 334);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref loc, ref rec);
            this.SETDENCD_LOC(loc, 0);
            this.SET_NUM(ref mykoumoku, "30日以内");
            this.HOKEN_ELSE_IF(kikannaiNissuu <= 90);
            this.ADD(ref santei, 80);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_KEKKAKU_KIKAN, 0, ref loc, ref rec);
            this.SETDENCD_LOC(loc, 1);
            this.SET_NUM(ref mykoumoku, "31日以上90日以内");
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            // The code 244 addition needs a 5930 record plus one of two cases: an
            // ID_SUUJI_SHUSHOKU record for which CHECK_KIKANNAI(R_3MONTH, ...) is nonzero, or no
            // such record and a period under 3 months or exactly 3 months and 0 days. Since &&
            // binds tighter than ||, the cases stay separate. Example: 3 months 0 days qualifies,
            // 3 months 1 day does not.
            loc = this.SBL_SEARCH_1_BY_LC(rec, 5930u, 6);
            tmp_rec = this.SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6);
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.HOKEN_IF(this.HOKEN_EXIST(tmp_rec) && this.CHECK_KIKANNAI(HokenDefined.R_3MONTH, tmp_rec) != 0
                          || this.HOKEN_NOT_EXIST(tmp_rec) && (kikanTsuki < 3 || kikanTsuki == 3 && kikanNichi == 0));
            this.ADD(ref santei, this.GETTEN_CODE(HokenDefined.CM_KASAN, 244, 0, 100d));
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 244, 0, ref tmp_rec, ref rec);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();
            // The total is recorded here and santei is not read afterwards, so the helpers below
            // do not add into it.
            SANTEI(santei);

            this.cm_AppendNyuinKikanStrToKoumokuMei(rec, mykoumoku);

            // The 6327 lookup runs for every date, but only from H2404_START_DATE up to
            // H2604_START_DATE does a found record also store the period label through
            // SET_HOKEN_SEQ3_STR(rec, 21, ...).
            loc = SBL_SEARCH_1_BY_LC(rec, 6327u, 5);
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.SET_HOKEN_SEQ3_STR(rec, 21, mykoumoku);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();


            // 外泊期間以外
            this.HOKEN_IF(!this.cm_Gaihaku(this.rec, this.logic, this.HO_FLAG(), opt));

            // When a 6276 record also exists and the date lies in 0 to H2404_START_DATE, an 18024
            // record goes to SBL_SANTEI with its own master points and gets SETDENCD_LOC 2.
            // Otherwise SBL_JYOUTAI_KETUSTEI receives HO_MUKOU for it.
            loc = this.SBL_SEARCH_1_BY_LC(rec, 18024u, 6);
            tmp_rec = this.SBL_SEARCH_1_BY_LC(rec, 6276u, 5);
            this.HOKEN_IF(this.HOKEN_EXIST(loc));
            this.HOKEN_IF(this.HOKEN_EXIST(tmp_rec) && this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
            SBL_SANTEI(loc, rec, 18024u, this.MASTER_TEN(loc), 1);
            this.SETDENCD_LOC(loc, 2);
            this.HOKEN_ELSE();
            this.SBL_JYOUTAI_KETUSTEI(loc, 18024u, HokenDefined.HO_MUKOU);
            this.HOKEN_END_IF();
            this.HOKEN_END_IF();

            this.cm_KinkyuIryouKanri_Kasan(this.rec, logic, this.HO_FLAG());

            this.cm_ZaitakuKanjyaOukyu_Kasan(this.rec, logic, this.HO_FLAG());

            this.cm_ShinRyouroku_Kasan(this.rec, this.logic, HO_FLAG());

            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), BYOUINNYUIN_KASAN);
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), maxNyuujiNyuuin);

            this.cm_NanByou_NiruiKansen_Kasan(this.rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);

            // chojoshoFlg stays true unless the date lies in H2204_START_DATE to KEISAN_END_DATE,
            // where SET_NUM sets it false before it reaches cm_ChouJyuushou_JyunChouJyushou_Kasan.
            bool chojoshoFlg = true;
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            this.SET_NUM(ref chojoshoFlg, false);
            this.HOKEN_END_IF();
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), chojoshoFlg);

            cm_KangoHojyo_Kasan(this.rec, logic, this.HO_FLAG(), maxNyuujiNyuuin);
            // Night nursing is requested only for dates in 0 to H1804_START_DATE, for every logic
            // this class serves.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            this.YAKAN_KINMU_KANGO(this.rec, (int)this.logic);
            this.HOKEN_END_IF();

            // 地域加算
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());

            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());

            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());

            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

            cm_Ritou_Kasan(rec, logic, HO_FLAG());

            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

            this.cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

            this.cm_NinsanpuKinkyuHansoNyuin_Kasan(this.rec, this.logic, HO_FLAG());

            this.cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());

            this.cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

            this.cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());

            this.cm_Taiin_Kasan_i(rec, logic, HO_FLAG());

            // cm_KoukiGairaiKinkyuNyuinShinryo_Kasan runs only for dates in 0 to H2204_START_DATE,
            // while the helpers around it run for any date.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
            this.cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, this.logic, HO_FLAG());
            this.HOKEN_END_IF();

            this.cm_KoukiSougouHyouka_Kasan(rec, this.logic, HO_FLAG());

            cm_KouhatsuShiyouTaisei_Kasan202304(rec, this.logic, HO_FLAG());

            // Closes the block opened by the cm_Gaihaku test.
            this.HOKEN_END_IF();
        }
    }
}
