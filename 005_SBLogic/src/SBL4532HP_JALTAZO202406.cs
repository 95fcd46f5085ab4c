/*
 * Computes the psychiatric ward inpatient fee for nine logic codes, mapping each code to a
 * base-fee kind and a hospital add-on kind; 4539 and 4540 use the special-hospital kind. ten
 * starts from the master points and passes through date-dependent and ward reductions, then an
 * optional multiplier for Rousai records, then a period add-on chosen by length of stay, before
 * SANTEI records it. A second value, gaihakuTen, follows ten through the reductions and is handed
 * to cm_Gaihaku, whose result decides whether the long list of add-on helpers runs. All steps
 * share the inherited rec and logic fields.
 */
using System;
using SBLBase;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
    public class SBL4532HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Nine codes, each matched by a case of the switch in CalcHP_Core.
        /// </summary>
        new string[] MyLogic = new string[] { "0-4532", "0-4533", "0-4534", "0-4535", "0-4536", "0-4537", "0-4538", "0-4539", "0-4540" };

        new string[] MyReadPast = new string[] { };

        /// <summary>
        /// Add-on code numbers passed to GETTEN_CODE and the SBL_KASAN_AND_SETLOC calls:
        /// NCODE_KASAN for the period add-on of ordinary hospitals, NCODE_KASAN_TOKU for the
        /// special-hospital variant, and NCODE_KASAN_SHITEI_KANJA for the separate add-on near the
        /// end.
        /// </summary>
        readonly int NCODE_KASAN = 246;
        readonly int NCODE_KASAN_TOKU = 239;
        readonly int NCODE_KASAN_SHITEI_KANJA = 240;
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(dynamic[] oVT)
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
            int byoinKasan = 0;
            int kihonryo = 0;
            int nyuinDays = 0;
            int ten = 0;
            int loc = 0;
            string kikanText = "";
            int gaihakuTen = 0;
            int nyuinMonths = 0;
            int nyuinRestDays = 0;
            // In DPC data mode 2, a record found by this lookup ends the calculation at once,
            // before any points are recorded for rec.
            if (((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
            {
                int mukouMushiLoc = SBL_SEARCH_1_BY_LC(rec, 4081, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
                if (HOKEN_EXIST(mukouMushiLoc))
                {
                    return;
                }
            }
            // Default for codes 4532 to 4538; only the 4539 and 4540 case replaces it, and that
            // choice later selects the special branches of the period add-on and skips some
            // helpers.
            byoinKasan = HokenDefined.BYOINNYUIN_KASAN;
            switch (logic)
            {
                case 4532:
                    kihonryo = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4533:
                    kihonryo = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4534:
                    kihonryo = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4535:
                    kihonryo = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4536:
                    kihonryo = HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 4537:
                    kihonryo = HokenDefined.NYUINKIHONRYO_6;
                    break;
                case 4538:
                    kihonryo = HokenDefined.NYUINKIHONRYO_7;
                    break;
                case 4539:
                case 4540:
                    kihonryo = HokenDefined.NYUINKIHONRYO_SONOTA;
                    byoinKasan = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
            }
            // gaihakuTen starts as a copy of the master points and is reduced apart from ten,
            // because it is the value handed to cm_Gaihaku rather than the recorded total.
            SET_NUM(ref ten, MASTER_TEN(rec));
            SET_NUM(ref gaihakuTen, ten);
            // From H2804 on, a record found by this lookup cuts ten to 70 percent but not below
            // 569; for example, 1000 becomes 700, while 800 gives 560 and is raised to 569.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6398, 6, 0, 0, 0, 0)));
            SET_NUM(ref ten, Math.Max(R4SHA5NYU((double)ten * 0.7), 569));
            HOKEN_END_IF();
            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref ten);
            SBL_NYUIN_GENGAKU(rec, ref ten);
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref gaihakuTen, 4532);
            // With the SBL_NYUIN_GAIHAKU setting at 1, gaihakuTen is replaced by ten whenever the
            // two reduction paths have produced different values.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && (ten != gaihakuTen));
            SET_NUM(ref gaihakuTen, ten);
            HOKEN_END_IF();
            cm_H14NyuinGensan(rec, ref ten);
            // Snapshot taken after cm_H14NyuinGensan; if either of the next two reductions changes
            // ten, gaihakuTen is set to the reduced ten so that both values carry the reduction.
            int tenBeforeGensan = ten;
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten, gaihakuTen);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten, gaihakuTen);
            if (tenBeforeGensan != ten)
            {
                gaihakuTen = ten;
            }
            // nyuinDays drives the period bands below, while nyuinMonths and nyuinRestDays feed
            // the month-based one-year limit and the designated-patient check.
            COUNT_NYUIN_KIKAN_NISUU(out nyuinMonths, out nyuinRestDays, out nyuinDays);
            // For Rousai records, a match on this lookup stores the unmultiplied ten in id_12 when
            // HO_FLAG is true. Otherwise ten is multiplied by 1.3 for stays of up to 14 days and
            // by 1.01 after that, each with its own add-on code, so 700 points become 910 or 707.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0)));
            if (HO_FLAG())
            {
                hoken[rec].id_12 = ten;
            }
            HOKEN_ELSE();
            HOKEN_IF(nyuinDays <= 14);
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.3));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
            HOKEN_ELSE();
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.01));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Period bands run up to 14, 30, 90 and 180 days and then up to one year, using index
            // and sequence 0 to 4 in turn. Special hospitals take NCODE_KASAN_TOKU with literal
            // point arguments. A stay beyond one year adds nothing and leaves kikanText empty.
            HOKEN_IF(nyuinDays <= 14);
            HOKEN_IF(byoinKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 0, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_1_14()));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0.0, ref loc, "入院期間加算(精神病棟 14日以内)", ref rec);
            SET_HOKEN_SEQ(loc, 0);
            SETDENCD_LOC(loc, 0);
            HOKEN_ELSE();
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, 300.0));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0.0, ref loc, "入院期間加算(精神病棟 特別14日以内)", ref rec);
            SET_HOKEN_SEQ(loc, 0);
            SETDENCD_LOC(loc, 0);
            HOKEN_END_IF();
            SET_NUM(ref kikanText, "14日以内");
            HOKEN_ELSE_IF(nyuinDays <= 30);
            HOKEN_IF(byoinKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 1, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_15_30()));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0.0, ref loc, "入院期間加算(精神病棟 15日-30日)", ref rec);
            SET_HOKEN_SEQ(loc, 1);
            SETDENCD_LOC(loc, 1);
            HOKEN_ELSE();
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 1, 155.0));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0.0, ref loc, "入院期間加算(精神病棟 特別15日-30日)", ref rec);
            SET_HOKEN_SEQ(loc, 1);
            SETDENCD_LOC(loc, 1);
            HOKEN_END_IF();
            SET_NUM(ref kikanText, "15日以上30日以内");
            HOKEN_ELSE_IF(nyuinDays <= 90);
            HOKEN_IF(byoinKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN);
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 2, 125.0));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0.0, ref loc, "入院期間加算(精神病棟 31日-90日)", ref rec);
            SET_HOKEN_SEQ(loc, 2);
            SETDENCD_LOC(loc, 2);
            HOKEN_ELSE();
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 2, 100.0));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0.0, ref loc, "入院期間加算(精神病棟 特別31日-90日)", ref rec);
            SET_HOKEN_SEQ(loc, 2);
            SETDENCD_LOC(loc, 2);
            HOKEN_END_IF();
            SET_NUM(ref kikanText, "31日以上90日以内");
            HOKEN_ELSE_IF(nyuinDays <= 180);
            // From H2204 on, special hospitals also take the ordinary code in this band and the
            // next, so the special branch here applies only to earlier dates.
            HOKEN_IF(byoinKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 3, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_91_180()));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0.0, ref loc, "入院期間加算(精神病棟 91日-180日)", ref rec);
            SET_HOKEN_SEQ(loc, 3);
            SETDENCD_LOC(loc, 3);
            HOKEN_ELSE();
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 3, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_91_180_TOKU()));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0.0, ref loc, "入院期間加算(精神病棟 特別31日-90日)", ref rec);
            SET_HOKEN_SEQ(loc, 3);
            SETDENCD_LOC(loc, 3);
            HOKEN_END_IF();
            SET_NUM(ref kikanText, "91日以上180日以内");
            // With SBL_SEISHIN_NYUIN_YEAR at 1 the limit is 365 days; otherwise it is month-based,
            // allowing up to 11 months or exactly 12 months with no remaining days, so 12 months
            // and 3 days falls outside the band.
            HOKEN_ELSE_IF((HokenDefined.GS.SBL_SEISHIN_NYUIN_YEAR == 1) ? (nyuinDays <= 365) : (nyuinMonths <= 11 || (nyuinMonths == 12 && nyuinRestDays == 0)));
            HOKEN_IF(byoinKasan != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Before H2004, the ordinary one-year band uses 10.0 instead of the HokenDefined
            // function value.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 4, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_181_1Y()));
            HOKEN_ELSE();
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, 4, 10.0));
            HOKEN_END_IF();
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0.0, ref loc, "入院期間加算(精神病棟 181日-1年)", ref rec);
            SET_HOKEN_SEQ(loc, 4);
            SETDENCD_LOC(loc, 4);
            HOKEN_ELSE();
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 4, 5.0));
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0.0, ref loc, "入院期間加算(精神病棟 特別181日-1年)", ref rec);
            SET_HOKEN_SEQ(loc, 4);
            SETDENCD_LOC(loc, 4);
            HOKEN_END_IF();
            SET_NUM(ref kikanText, "181日以上1年以内");
            HOKEN_END_IF();
            // Eligibility can only become true from H2604 on. The record found by
            // SBL_SEARCH_1_BY_CODE must pass CHECK_KIKANNAI against R_1MONTH, or, when no such
            // record exists, the stay must be under one month or exactly one month with no
            // remaining days.
            bool shiteiKanjaTaisho = false;
            loc = SBL_SEARCH_1_BY_LC(rec, 5930, 6, 0, 0, 0, 0);
            int shushokuLoc = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6);
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if ((HOKEN_EXIST(shushokuLoc) && CHECK_KIKANNAI(HokenDefined.R_1MONTH, shushokuLoc) != 0) || (HOKEN_NOT_EXIST(shushokuLoc) && (nyuinMonths < 1 || (nyuinMonths == 1 && nyuinRestDays == 0))))
                {
                    shiteiKanjaTaisho = true;
                }
            }
            // The 100-point add-on needs both the record found by the 5930 lookup and eligibility;
            // SBL_KASAN_AND_SETLOC overwrites shushokuLoc with the new add-on location, and
            // SETDENCD_LOC then marks that location for Rousai records.
            HOKEN_IF(HOKEN_EXIST(loc));
            HOKEN_IF(shiteiKanjaTaisho);
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_SHITEI_KANJA, 0, 100.0));
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN_SHITEI_KANJA, 0, ref shushokuLoc, ref rec);
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            SETDENCD_LOC(shushokuLoc, 30);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Records ten as the total for rec after all the reductions, multipliers and add-ons
            // above; kikanText, appended next, is empty when no period band applied.
            SANTEI(ten);
            cm_AppendNyuinKikanStrToKoumokuMei(rec, kikanText);
            // cm_Gaihaku works from gaihakuTen, not ten, and the helpers down to the closing
            // HOKEN_END_IF run in the order written only when it returns false.
            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), gaihakuTen) == false);
            cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());
            cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
            // These two helpers are skipped for records flagged by ROUJIN_HOKEN_REC or
            // SEIHO_AGE70OVER_REC.
            HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), byoinKasan);
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), kihonryo);
            HOKEN_END_IF();
            // From H2804 on, two helpers are called; before that date only one is called, with
            // SANTEI_NANBYOU_KANJYA as an extra argument.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());
            HOKEN_ELSE();
            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);
            HOKEN_END_IF();
            cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());
            // beforeH2204 turns false from H2204 on, which lets the next helper run for every
            // record; before that date it runs only for records not flagged by ROUJIN_HOKEN_REC or
            // SEIHO_AGE70OVER_REC, and the flag is passed on to it.
            bool beforeH2204 = true;
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref beforeH2204, false);
            HOKEN_END_IF();
            HOKEN_IF(!beforeH2204 || (!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec)));
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), beforeH2204);
            HOKEN_END_IF();
            cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), kihonryo);
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), kihonryo);
            // Runs only for dates before H1804 and only for ordinary hospitals.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            HOKEN_IF(byoinKasan == HokenDefined.BYOINNYUIN_KASAN);
            YAKAN_KINMU_KANGO(rec, (int)logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
            cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());
            cm_SeiShinKaOukyu_Kasan(rec, logic, HO_FLAG());
            cm_SeiShinKaKakuri_Kasan(rec, logic, HO_FLAG());
            cm_SeiShinByoutouNyuin_Kasan(rec, logic, HO_FLAG());
            // Ordinary hospitals only, so codes 4539 and 4540 skip this helper.
            HOKEN_IF(byoinKasan == HokenDefined.BYOINNYUIN_KASAN);
                cm_JidouShisyunkiSeisinka_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
            cm_SeishinkaChiikiIkouJisshi_Kasan(rec, logic, HO_FLAG());
            // From H2204 on, codes 4534 and 4535 skip this helper; before that date every code
            // gets it.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(logic != 4534 && logic != 4535);
            cm_SeishinkaShintaiGappeishouKanri_Kasan2(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            HOKEN_ELSE();
            cm_SeishinkaShintaiGappeishouKanri_Kasan2(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
            cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
            cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
            cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());
            HOKEN_END_IF();
        }
    }
}
