/*
 * Computes the inpatient fee for logic code 18198. When the first record lookup succeeds, it
 * starts from the master points, applies several reduction helpers and adds a period add-on for
 * stays of up to 30 days. It then records the total with SBL_SANTEI and runs a long series of
 * add-on helpers unless cm_Gaihaku returns true. When that lookup fails, the record is marked with
 * HO_MUKOU instead. Every step works on the inherited rec and logic fields, and the running total
 * kasan is passed by reference through the reductions, so the HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE
 * and HOKEN_END_IF calls that bracket each step must stay balanced.
 */
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// Every override here except CalcHP_Core only forwards to the base class or returns a field,
    /// so the work specific to this class is all in CalcHP_Core.
    /// </summary>
    [
        AutomationProxy(false), ClassInterface(ClassInterfaceType.None)
    ]
    public class SBL18198HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Single entry that GetLogicsHP turns into numeric logic codes through ParseMyLogic; it is
        /// declared with new, so it hides the base member of the same name.
        /// </summary>
        new string[] MyLogic = new string[] { "0-18198" };

        /// <summary>
        /// Empty, so ReadPast returns no entries.
        /// </summary>
        new string[] MyReadPast = new string[] { };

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
            int kani;
            int kasan;
            int num_zero = 0, num_nati = 0, num_Kyukyu = 0;
            int number = -1;
            // Only the third output is used below, as the day count tested against 14 and 30.
            COUNT_NYUIN_KIKAN_NISUU(out num_zero, out num_nati, out num_Kyukyu);

            // The block opened here stays open until the last HOKEN_END_IF of the method, and its
            // HOKEN_ELSE near the end handles a failed lookup.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6314, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            // kasan starts at the master points and is reduced in place by SBL_NYUIN_GENGAKU,
            // while kani keeps the value from before that reduction for the comparison that
            // follows.
            kasan = MASTER_TEN(rec);
            kani = kasan;
            SBL_NYUIN_GENGAKU(rec, ref kasan, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);

            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && kani != kasan);
                SET_NUM(ref kani, kasan);
            HOKEN_END_IF();

            // Each reduction takes kasan by reference, so each step works from the total left by
            // the one before it.
            cm_H14TokuteiNyuinGensan(rec, ref kasan);
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref kasan, kasan);

            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref kasan, kasan);

            // Stays of 14 days or fewer take index 0 of add-on 269, 15 to 30 days take index 1,
            // and longer stays get no period add-on; for example, a third count of 20 fails the
            // first test, passes the second and sets sequence 1.
            HOKEN_IF(num_Kyukyu <= 14);
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, 269, 0, ref number, "入院期間加算(特定一般病棟 14日以内)", ref rec);
            SET_HOKEN_SEQ(number, 0);
            SETDENCD_LOC(number, 0);
            ADD(ref kasan, GETTEN_CODE(HokenDefined.CM_KASAN, 269, 0, 0));

            HOKEN_ELSE_IF(num_Kyukyu <= 30);
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, 269, 0, ref number, "入院期間加算(特定一般病棟 15日-30日)", ref rec);
            SET_HOKEN_SEQ(number, 1);
            SETDENCD_LOC(number, 1);
            ADD(ref kasan, GETTEN_CODE(HokenDefined.CM_KASAN, 269, 1, 0));
            HOKEN_END_IF();

            //変更前の点数を入れ替えた入院料を、次の入院料との算定間隔を考慮するためにセッティングする
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // Records kasan, which now includes the period add-on, as the points for rec; the
            // add-on helpers further down run only after this call.
            SBL_SANTEI(rec, rec, logic, kasan, 1);

            // number is reused here; sequence 21 is set only when the calculation date falls
            // between H2404_START_DATE and H2604_START_DATE and this lookup finds a record.
            number = SBL_SEARCH_1_BY_LC(rec, 6327, 5);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(number));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // cm_Gaihaku receives the final kasan, and the add-on helpers run in the fixed order
            // below only when it returns false.
            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), kasan) == false);
            cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), HokenDefined.BYOINNYUIN_KASAN);

            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), false);
            cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), 0);
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), 0);
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
            cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
            cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
            cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
            cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
            cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());
            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
            cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
            cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
            cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
            cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
            cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
            cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            // Reached when the lookup at the top of the method found no record.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
