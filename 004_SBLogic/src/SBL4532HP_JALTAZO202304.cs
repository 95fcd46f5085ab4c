/*
 * Computes the points for inpatient logic codes 4532–4540, reporting those codes, an empty
 * past-read list and a fixed phase to its caller, and passing Init, ENDDATE and CalcHP straight to
 * the base class. CalcHP_Core picks an inpatient base constant and an add-on kind from the logic
 * code, then derives ten from the record's master points through a series of reductions. It adds a
 * workers'-compensation multiplier, a tiered length-of-stay add-on for the psychiatric ward and an
 * optional 100-point add-on, and books the total with SANTEI. baseTen follows the reductions
 * alongside ten and is the baseline handed to cm_Gaihaku. When cm_Gaihaku returns false, a long
 * chain of cm_ add-on helpers runs, some gated by calculation date, insurance kind or logic code.
 */
using System;
using SBLBase;

namespace SBLogic
{

    //========================= SBL4532HP JALTAZO202304 start

    /// <summary>
    /// 医学管理 - 入院 - 2104 - 精神科
    /// </summary>
    /// <remarks>
    ///   4532-4540
    /// </remarks>
    public class SBL4532HP_JALTAZO202304 : SBLBase.SBLBaseHP_JALTAZO202304, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these entries into the uint codes GetLogicsHP reports; each code has
        /// a matching case in CalcHP_Core's switch.
        /// </summary>
        private string[] MyLogic = new string[] { 
            "0-4532","0-4533","0-4534","0-4535","0-4536","0-4537","0-4538","0-4539","0-4540"
        };

        /// <summary>
        /// ReadPast returns this empty array as is.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        /// <summary>
        /// Add-on code for the length-of-stay tiers when nKasan keeps its default.
        /// </summary>
        private readonly int NCODE_KASAN = 246/* 入院期間加算(精神病棟) */;
        /// <summary>
        /// Add-on code for the tiers used when nKasan is BYOINTOKUBETSU_NYUIN_KASAN, which only
        /// logic 4539 and 4540 set.
        /// </summary>
        private readonly int NCODE_KASAN_TOKU = 239/* 入院期間加算(精神病棟 特別) */;
        private readonly int NCODE_KASAN_SHITEI_KANJA = 240;
        /// <summary>
        /// Only read by SBPhase; nothing in this class assigns it after initialization.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4532HP_JALTAZO202304() { /* New */ }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 処理開始前の一括初期化
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 入外判定終了日付
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SB_PHASE 取得
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 計算 - 最初の処理
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The base implementation is called unchanged; this class's own computation lives in
            // CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算 - 医学管理 - 入院
        /// </summary>
        protected override void CalcHP_Core()
        {
            // num3 and num5 serve as record indices: they take search results and the positions
            // written by the SETLOC helpers, and later steps overwrite them.
            var nyuinNissuu = 0; var iNyuinKihon = 0; var nKasan = 0; var str3 = "";
            var num3 = 0; var ten = 0; var num5 = 0; var baseTen = 0;

            // Every logic except 4539 and 4540 keeps this default, and the later tiers and gates
            // test nKasan against BYOINTOKUBETSU_NYUIN_KASAN.
            nKasan = HokenDefined.BYOINNYUIN_KASAN;
            // A logic code with no case leaves iNyuinKihon at 0 and nKasan at its default.
            switch (this.logic)
            {
                case 4532: /* 急性期一般入院料１ */
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4533: /* 急性期一般入院料２ */
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4534: /* 急性期一般入院料３ */
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4535: /* 急性期一般入院料４ */
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4536: /* 急性期一般入院料５ */
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 4537: /* 急性期一般入院料６ */
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_6;
                    break;
                case 4538: /* 急性期一般入院料７ */
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_7;
                    break;
                // Both codes share one base constant and switch nKasan, so all their
                // length-of-stay tiers go through NCODE_KASAN_TOKU until the date test at the
                // 91-day tier allows the normal code.
                case 4539:
                case 4540:
                    iNyuinKihon = HokenDefined.NYUINKIHONRYO_SONOTA;
                    nKasan = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
            }
            SET_NUM(ref ten, MASTER_TEN(this.rec));
            // baseTen keeps the master points before any reduction. It is the baseline later passed
            // to the H22/H30 reductions and to cm_Gaihaku, so it must be taken before the
            // reductions below.
            SET_NUM(ref baseTen, ten);
            // Applies only when the calculation date falls between H2804_START_DATE and
            // KEISAN_END_DATE and a record for logic 6398 is found on this record.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 6398, 6/* CM */)));
            // ten becomes R4SHA5NYU of 70% of itself with 569 as the floor; for example, 1000
            // becomes R4SHA5NYU(700.0), while a result under 569 is replaced by 569.
            SET_NUM(ref ten, Math.Max(R4SHA5NYU(ten * 0.7), 569));
            HOKEN_END_IF();

            // Both reductions change ten through ref and leave baseTen at the master points.
            H26_YAKIN_CHOUKA_GENZAN(this.rec, HO_FLAG(), false, ref ten);
            SBL_NYUIN_GENGAKU(this.rec, ref ten);

            // Only baseTen is passed here, so this step can move the baseline without touching
            // ten.
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(this.rec, ref baseTen, 4532);

            // When SBL_NYUIN_GAIHAKU is 1 and the reductions above changed ten, baseTen follows the
            // reduced value.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(ten == baseTen));
            SET_NUM(ref baseTen, ten); HOKEN_END_IF();

            // This reduction runs after the sync above, so a change it makes is not copied into
            // baseTen at that step.
            cm_H14NyuinGensan(this.rec, ref ten);

            // tenBefore is a snapshot used to detect whether either reduction below changed ten. If
            // one did, baseTen is moved to the new value.
            var tenBefore = ten;
            // Both reductions receive baseTen before it is moved to the new ten value.
            H22_KIHON_NYUUIN_GENSAN(this.rec, HO_FLAG(), ref ten, baseTen);
            H30_NYUUIN_GENSAN(this.rec, HO_FLAG(), ref ten, baseTen);
            if (tenBefore != ten) { baseTen = ten; }

            // nyuinMonths and nyuinDays split the stay into whole months plus remaining days,
            // while nyuinNissuu counts days; the tiers below read nyuinNissuu first and the
            // one-year test may read the month form.
            COUNT_NYUIN_KIKAN_NISUU(out var nyuinMonths, out var nyuinDays, out nyuinNissuu);

            HOKEN_IF(HOKEN_HOUBETSU_isRousai(this.rec));
            // For workers'-compensation records where a logic 18290 record exists, ten is only
            // stored in id_12, and only when HO_FLAG is true; the multiplier applies only when
            // that record is missing.
            HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 18290, 8, 0, 0, 0)));
            if (HO_FLAG()) { hoken[this.rec].id_12 = ten; }
            HOKEN_ELSE();
            // nyuinNissuu up to 14 days multiplies by 1.3, so 1000 becomes 1300. Longer stays multiply by
            // 1.01, so 1000 becomes 1010. Each branch attaches its own surcharge code.
            HOKEN_IF(nyuinNissuu <= 14); // 14日以内の場合
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.3));
            KasanRousaiCode(ref this.rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, this.logic);
            HOKEN_ELSE();
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.01));
            KasanRousaiCode(ref this.rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, this.logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // 入院期間加算(精神病棟)
            HOKEN_IF(nyuinNissuu <= 14);
            {
                // The tier index passed to GETTEN_CODE, SET_HOKEN_SEQ and SETDENCD_LOC runs from 0
                // here to 4 at the one-year tier; for example, a 20-day stay falls through to
                // index 1 and sets str3 to the 15–30-day label.
                HOKEN_IF(nKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN, 0, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_1_14()));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN, 0, ref num5, "入院期間加算(精神病棟 14日以内)", ref this.rec);
                SET_HOKEN_SEQ(num5, 0); SETDENCD_LOC(num5, 0);
                HOKEN_ELSE();
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 0, 300d));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 0, ref num5, "入院期間加算(精神病棟 特別14日以内)", ref this.rec);
                SET_HOKEN_SEQ(num5, 0); SETDENCD_LOC(num5, 0);
                HOKEN_END_IF();

                SET_NUM(ref str3, "14日以内");
            }
            // Reached only when nyuinNissuu is above 14, so this tier covers days 15 to 30.
            HOKEN_ELSE_IF(nyuinNissuu <= 30);
            {
                HOKEN_IF(nKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN, 1, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_15_30()));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN, 0, ref num5, "入院期間加算(精神病棟 15日-30日)", ref this.rec);
                SET_HOKEN_SEQ(num5, 1); SETDENCD_LOC(num5, 1);
                HOKEN_ELSE();
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 1, 155d));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 0, ref num5, "入院期間加算(精神病棟 特別15日-30日)", ref this.rec);
                SET_HOKEN_SEQ(num5, 1); SETDENCD_LOC(num5, 1);
                HOKEN_END_IF();

                SET_NUM(ref str3, "15日以上30日以内");
            }
            // Covers days 31 to 90; the normal and special codes take fixed values of 125 and 100.
            HOKEN_ELSE_IF(nyuinNissuu <= 90);
            {
                HOKEN_IF(nKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN, 2, 125d));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN, 0, ref num5, "入院期間加算(精神病棟 31日-90日)", ref this.rec);
                SET_HOKEN_SEQ(num5, 2); SETDENCD_LOC(num5, 2);
                HOKEN_ELSE();
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 2, 100d));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 0, ref num5, "入院期間加算(精神病棟 特別31日-90日)", ref this.rec);
                SET_HOKEN_SEQ(num5, 2); SETDENCD_LOC(num5, 2);
                HOKEN_END_IF();

                SET_NUM(ref str3, "31日以上90日以内");
            }
            HOKEN_ELSE_IF(nyuinNissuu <= 180);
            {
                // From H2204_START_DATE onward, logic 4539 and 4540 also take the normal code
                // here, so the special branch at this tier applies only to earlier dates.
                HOKEN_IF(nKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN || this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN, 3, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_91_180()));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN, 0, ref num5, "入院期間加算(精神病棟 91日-180日)", ref this.rec);
                SET_HOKEN_SEQ(num5, 3); SETDENCD_LOC(num5, 3);
                HOKEN_ELSE();
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 3, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_91_180_TOKU()));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 0, ref num5, "入院期間加算(精神病棟 特別31日-90日)", ref this.rec);
                SET_HOKEN_SEQ(num5, 3); SETDENCD_LOC(num5, 3);
                HOKEN_END_IF();

                SET_NUM(ref str3, "91日以上180日以内");
            }
            // The one-year limit is counted either as nyuinNissuu up to 365 days, when
            // SBL_SEISHIN_NYUIN_YEAR is 1, or in months: nyuinMonths up to 11, or exactly 12 with
            // remainder nyuinDays of 0. Past that, no length-of-stay add-on is added and str3 stays
            // empty.
            HOKEN_ELSE_IF(
                HokenDefined.GS.SBL_SEISHIN_NYUIN_YEAR == 1 ? nyuinNissuu <= 365/*365日まで適用*/
                : nyuinMonths <= 11 || nyuinMonths == 12 && nyuinDays == 0
            );
            {
                HOKEN_IF(
                    nKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN
                    || this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    // Dates from H2004_START_DATE onward use TEN_NYUIN_SEISHIN_KIKAN_181_1Y;
                    // earlier dates use a fixed 10.
                    HOKEN_IF(this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
                    ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN, 4, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_181_1Y()));
                    HOKEN_ELSE();
                    ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN, 4, 10d));
                    HOKEN_END_IF();
                    SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN, 0, ref num5, "入院期間加算(精神病棟 181日-1年)", ref this.rec);
                    SET_HOKEN_SEQ(num5, 4); SETDENCD_LOC(num5, 4);
                }
                HOKEN_ELSE();
                // Reached only for logic 4539 or 4540 with a calculation date before
                // H2204_START_DATE.
                ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 4, 5d));
                SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, this.NCODE_KASAN_TOKU, 0, ref num5, "入院期間加算(精神病棟 特別181日-1年)", ref this.rec);
                SET_HOKEN_SEQ(num5, 4); SETDENCD_LOC(num5, 4);
                HOKEN_END_IF();

                SET_NUM(ref str3, "181日以上1年以内");
            }
            HOKEN_END_IF();
            var todo_section_159 = false;
            // num5 is reused: the position written by the tier above is no longer needed, and it
            // now holds the result of the logic 5930 search that gates the 100-point add-on.
            num5 = SBL_SEARCH_1_BY_LC(this.rec, 5930, 6/* CM */);
            num3 = SBL_SEARCH_1_BY_CODE(this.rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6/* CM */);
            if (CHECK_KEISAN_HANNI(
                    GET_KEISAN_DATE(),
                    HokenDefined.H2604_START_DATE,
                    HokenDefined.KEISAN_END_DATE
            )) {
                // If a record is found, CHECK_KIKANNAI against R_1MONTH decides. If none is found,
                // the stay must be under one month or exactly one month with 0 extra days; for
                // example, nyuinMonths 1 and nyuinDays 3 leave the flag false.
                if (
                    (HOKEN_EXIST(num3) && CHECK_KIKANNAI(HokenDefined.R_1MONTH, num3) != 0)
                    || (HOKEN_NOT_EXIST(num3) && (nyuinMonths < 1 || nyuinMonths == 1 && nyuinDays == 0))
                ) { todo_section_159 = true; }
            }
            HOKEN_IF(HOKEN_EXIST(num5));
            HOKEN_IF(todo_section_159);
            ADD(ref ten, (double)GETTEN_CODE(HokenDefined.CM_KASAN, this.NCODE_KASAN_SHITEI_KANJA, 0, 100d));
            // num3 is overwritten with the position of this add-on, which SETDENCD_LOC marks with
            // 30 for workers'-compensation records.
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, this.NCODE_KASAN_SHITEI_KANJA, 0, ref num3, ref this.rec);
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(this.rec));
            SETDENCD_LOC(num3, 30);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // ten is settled here. Every add-on above must be added before this call, and the
            // calls below do not change the points booked by it.
            SANTEI(ten);
            // str3 is still empty when no tier applied, which happens when the stay is past the
            // one-year limit.
            cm_AppendNyuinKikanStrToKoumokuMei(this.rec, str3);
            // The add-ons that follow are attempted only when cm_Gaihaku returns false for this
            // record, with baseTen as its baseline.
            HOKEN_IF(!cm_Gaihaku(this.rec, this.logic, HO_FLAG(), baseTen));
            cm_ChiikiIryouSienByouin_Kasan(this.rec, this.logic, HO_FLAG());
            cm_KinkyuIryouKanri_Kasan(this.rec, this.logic, HO_FLAG());
            cm_ZaitakuKanjyaOukyu_Kasan(this.rec, this.logic, HO_FLAG());
            cm_ShinRyouroku_Kasan(this.rec, this.logic, HO_FLAG());
            // Records matching ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC skip both add-ons, which
            // receive the nKasan and iNyuinKihon chosen by the switch.
            HOKEN_IF(!ROUJIN_HOKEN_REC(this.rec) && !SEIHO_AGE70OVER_REC(this.rec));
            cm_NyuYouji_Youji_Kasan(this.rec, this.logic, HO_FLAG(), nKasan);
            cm_ShinseiJi_NyuuJi_Kasan(this.rec, this.logic, HO_FLAG(), iNyuinKihon);
            HOKEN_END_IF();
            // From H2804_START_DATE two helpers run; before it, only the first runs, with
            // SANTEI_NANBYOU_KANJYA as an extra argument.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            cm_NanByou_NiruiKansen_Kasan(this.rec, this.logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan(this.rec, this.logic, HO_FLAG());
            HOKEN_ELSE();
            cm_NanByou_NiruiKansen_Kasan(this.rec, this.logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);
            HOKEN_END_IF();
            cm_TokushuShittukan_Kasan(this.rec, this.logic, HO_FLAG());
            // The flag starts true and becomes false for calculation dates from H2204_START_DATE
            // onward.
            var fNyuinKasanMin = true;
            HOKEN_IF(this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref fNyuinKasanMin, false);
            HOKEN_END_IF();
            // && binds tighter than ||: when the flag is false the helper always runs, otherwise
            // only for records that are neither ROUJIN_HOKEN_REC nor SEIHO_AGE70OVER_REC.
            HOKEN_IF(!fNyuinKasanMin || !ROUJIN_HOKEN_REC(this.rec) && !SEIHO_AGE70OVER_REC(this.rec));
            cm_ChouJyuushou_JyunChouJyushou_Kasan(this.rec, this.logic, HO_FLAG(), fNyuinKasanMin);
            HOKEN_END_IF();
            cm_KangoHaichi_Kasan(this.rec, this.logic, HO_FLAG(), iNyuinKihon);
            cm_KangoHojyo_Kasan(this.rec, this.logic, HO_FLAG(), iNyuinKihon);
            // Only for calculation dates between 0 and H1804_START_DATE, and only when nKasan has
            // its default value.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            HOKEN_IF(nKasan == HokenDefined.BYOINNYUIN_KASAN);
            YAKAN_KINMU_KANGO(rec, (int)logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            cm_Chiiki_Kasan(this.rec, this.logic, HO_FLAG());
            cm_RyouyouKankyo_Kasan(this.rec, this.logic, HO_FLAG());
            cm_HIVKansenSha_Kasan(this.rec, this.logic, HO_FLAG());
            cm_SeiShinKaSoChi_Kasan(this.rec, this.logic, HO_FLAG());
            cm_SeiShinKaOukyu_Kasan(this.rec, this.logic, HO_FLAG());
            cm_SeiShinKaKakuri_Kasan(this.rec, this.logic, HO_FLAG());
            cm_SeiShinByoutouNyuin_Kasan(this.rec, this.logic, HO_FLAG());
            // Logic 4539 and 4540 skip this add-on.
            HOKEN_IF(nKasan == HokenDefined.BYOINNYUIN_KASAN);
            cm_JidouShisyunkiSeisinka_Kasan(this.rec, this.logic, HO_FLAG());
            HOKEN_END_IF();
            cm_RinShouKenshuu_Kasan(this.rec, this.logic, HO_FLAG());
            cm_Ritou_Kasan(this.rec, this.logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(this.rec, this.logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(this.rec, this.logic, HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(this.rec, this.logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(this.rec, this.logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(this.rec, this.logic, HO_FLAG());
            cm_SeishinkaChiikiIkouJisshi_Kasan(this.rec, this.logic, HO_FLAG());
            // From H2204_START_DATE, logic 4534 and 4535 skip this add-on; earlier dates call it
            // for every logic.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(this.logic != 4534u && this.logic != 4535u);
            cm_SeishinkaShintaiGappeishouKanri_Kasan2(this.rec, this.logic, HO_FLAG());
            HOKEN_END_IF();
            HOKEN_ELSE();
            cm_SeishinkaShintaiGappeishouKanri_Kasan2(this.rec, this.logic, HO_FLAG());
            HOKEN_END_IF();
            cm_HiRiskNihshinKanri_Kasan(this.rec, this.logic, HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(this.rec, this.logic, HO_FLAG());
            cm_KyoudoKoudouShougai_Kasan(this.rec, this.logic, HO_FLAG());
            cm_JyuudoAlcholIzonshou_Kasan(this.rec, this.logic, HO_FLAG());
            cm_SesshokuShougai_Kasan(this.rec, this.logic, HO_FLAG());
            cm_KouhatsuShiyouTaisei_Kasan202304(this.rec, this.logic, HO_FLAG());
            // Closes the block opened by the cm_Gaihaku test.
            HOKEN_END_IF();
        }
    }
    //======================== SBL4532HP JALTAZO202304 end

}///SBLogic
