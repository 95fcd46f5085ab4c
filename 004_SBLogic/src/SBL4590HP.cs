/*
 * Works out the inpatient points for logics 4590 and 4591 and records them twice. Nyuin starts
 * from the record's master points and is adjusted in a fixed order: the age deduction, the
 * 5376/5377 table deductions, the reduction calls, the isRousai scaling, the pre-H14 day bands and
 * the 180-day reduction. SBL_SANTEI then records it. Ten keeps the basis that the reduction calls
 * and cm_Gaihaku compare against. Add-on calls run inside the cm_Gaihaku block, and a final 6006
 * scaling precedes the second SBL_SANTEI.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    using SBLBase;

    /// <summary>
    /// 診療報酬記録 - 入院(2018年度改定用)
    /// </summary>
    /// <remarks>
    /// 障害者施設等入院基本料
    /// </remarks>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("7dcc9794-c390-41ac-a30b-974f3b9a79d0"), System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4590HP : SBLBaseHP, ISBLogicHP
    {
        #region メンバ

        /// <summary>
        /// Both logics run the same CalcHP_Core; the body never branches on which one is active and
        /// only passes logic along.
        /// </summary>
        private string[] MyLogic = new string[2] { "0-4590", "0-4591" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region コンストラクタ

        public SBL4590HP()
        {
        }

        #endregion

        #region ISBLogic メンバ

        public override UInt32[] GetLogicsHP()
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

        #endregion

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Kasan is never reassigned and reaches cm_ShinseiJi_NyuuJi_Kasan as 0. Logic,
            // distinct from the inherited logic, holds SHINRYOSHO_KASAN for
            // cm_NyuYouji_Youji_Kasan's logic2.
            int Kasan = 0;
            int Nyuin = 0;
            int Logic = 0;
            int Ten = 0;
            // Stays empty unless a pre-H14 day band below sets it;
            // cm_AppendNyuinKikanStrToKoumokuMei receives it as it stands.
            String dKikan = "";
            // Filled by MI_SBL_GET_NYUIN_PERIOD only when HO_FLAG() is set at that point.
            // Otherwise it stays 0, which the day checks below treat as within 7 and within 14
            // days.
            int nyuinNissuu = 0;
            int nyuinMonths = 0;
            int nyuinDays = 0;
            int Hamichi_Table = 0;

            Logic = HokenDefined.SHINRYOSHO_KASAN;

            SET_NUM(ref Nyuin, hoken[rec].MASTER_TEN());

            // Inside this block for ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC records, 18 points
            // come off, e.g. master 1000 becomes 982. SETDENCD_LOC(rec, 1) runs when GETDENCD_LOC
            // reports location 1.
            HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));  //後期高齢、70歳以上の場合
                SUB(ref Nyuin, 18);
                HOKEN_IF(GETDENCD_LOC(rec, 1) != 0);
                    SETDENCD_LOC(rec, 1);
                HOKEN_END_IF();
            HOKEN_END_IF();

            // Ten snapshots Nyuin after the age deduction and before any reduction. Later calls
            // take it as basisOfNyuin, and it is refreshed only by the SBL_NYUIN_GAIHAKU check
            // after SBL_NYUIN_GENGAKU.
            SET_NUM(ref Ten, Nyuin);
            //2018年4月 特定集中治療室・ハイケアユニット管理料
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            //特定集中治療室管理料
            Hamichi_Table = SBL_SEARCH_1_BY_LC(
                                    rec: rec,
                                    lc: 5376,
                                    lp: 6,
                                    comp_num: 0,
                                    comp_start: 0,
                                    comp_last: 0,
                                    comp_logic: 0,
                                    comp_lp: 0,
                                    comp_status: 0,
                                    comp_lpd: 0,
                                    comp_start_d: 0,
                                    comp_last_d: 0);

            //無菌治療室管理加算がある場合は
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7116, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                || HOKEN_EXIST(Hamichi_Table));
                // Reached when a 7116 row or a 5376 row exists. With the 5376 row, its master
                // points come off and it is recorded against rec, e.g. 982 minus 300 gives 682.
                // With only the 7116 row, the fixed deduction applies instead. Either way,
                // ADD_LOGIC adds 7116.
                HOKEN_IF(HOKEN_EXIST(Hamichi_Table));
                    SUB(ref Nyuin, hoken[Hamichi_Table].MASTER_TEN());
                    //特定集中治療室用の参照
                    SBL_SANTEI(Hamichi_Table, rec, 5376, 0, 1);
                HOKEN_ELSE();
                    SUB(ref Nyuin, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
                HOKEN_END_IF();
                ADD_LOGIC(ref Nyuin, 0, 7116);  //無菌治療室管理加算算定
            HOKEN_END_IF();
            //ハイケアユニット管理料がある場合
            Hamichi_Table = SBL_SEARCH_1_BY_LC(
                                rec: rec,
                                lc: 5377,
                                lp: 6,
                                comp_num: 0,
                                comp_start: 0,
                                comp_last: 0,
                                comp_logic: 0,
                                comp_lp: 0,
                                comp_status: 0,
                                comp_lpd: 0,
                                comp_start_d: 0,
                                comp_last_d: 0);

            // The 5377 row, when present, also comes off Nyuin and is recorded, so both table
            // deductions can apply in one run. Hamichi_Table is reused for each search.
            HOKEN_IF(HOKEN_EXIST(Hamichi_Table));
                SUB(ref Nyuin, hoken[Hamichi_Table].MASTER_TEN());
                SBL_SANTEI(Hamichi_Table, rec, 5377, 0, 1);
            HOKEN_END_IF();
            // Closes the block opened before the 5376 search, so both table deductions apply only
            // for dates from 0 up to H1804_START_DATE.
            HOKEN_END_IF();


            // Can lower Nyuin through the ref argument; the comparison below detects that change.
            SBL_NYUIN_GENGAKU(Rec: rec, Ten: ref Nyuin, oyado: HokenDefined.TRUE, renewFlagOn: HokenDefined.TRUE);

            //2012年度 再入院の場合の入院減額を計算後の診療報酬を比較するように変更
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && Nyuin != Ten);
                // When SBL_NYUIN_GAIHAKU is 1 and the reduction changed Nyuin, Ten follows it, so
                // later reductions and cm_Gaihaku compare against the reduced figure. For example,
                // 682 reduced to 600 sets Ten to 600.
                SET_NUM(ref Ten, Nyuin);
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref Nyuin);
            //2012年度　特定入院料等減算
            if (HO_FLAG())
            {
                //有床診療所入院減算のための入院日数を取得
                HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(),
                                                        rec,
                                                        out nyuinMonths,
                                                        out nyuinDays,
                                                        out nyuinNissuu);
            }
            // Takes Ten as basis and the current HO_FLAG() as renewFlagOn; nyuinNissuu was read
            // just above only when that flag was set.
            cm_H14TokuteiNyuinRyouTouGensan(rec: rec,
                                            renewFlagOn: HO_FLAG(),
                                            Nyuin: ref Nyuin,
                                            basisOfNyuin: Ten);

            // For isRousai records with an 18290 row, Nyuin is stored in id_12, but only when
            // HO_FLAG() is set. Otherwise it is scaled by day count before R4SHA5NYU, e.g. 1000
            // gives 1300.0 at 10 days and 1010.0 at 20 days. KasanRousaiCode, which takes rec by
            // ref, records the matching code.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    if (HO_FLAG()) hoken[rec].id_12 = Nyuin;
                HOKEN_ELSE();
                    HOKEN_IF(nyuinNissuu <= 14);
                        //入院14日までの場合
                        SET_NUM(ref Nyuin, R4SHA5NYU(Nyuin * 1.3));
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
                    HOKEN_ELSE();
                        //入院15日以降の場合
                        SET_NUM(ref Nyuin, R4SHA5NYU(Nyuin * 1.01));
                        KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();


            // Before H14_START_DATE, a day-band amount is added, with separate tables for
            // ROUJIN_HOKEN_REC/SEIHO_AGE70OVER_REC records and others, and dKikan gets the band
            // label. For example, a 10-day stay for a record in neither group adds 182, while a
            // stay over 90 days adds nothing and leaves dKikan empty.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H14_START_DATE));
                HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
                    HOKEN_IF(nyuinNissuu <= 7);
                       ADD(ref Nyuin, 217);
                       SET_NUM(ref dKikan, "7日以内");
                    HOKEN_ELSE_IF(nyuinNissuu <= 14);
                       ADD(ref Nyuin, 182);
                       SET_NUM(ref dKikan, "8日以上14日以内");
                    HOKEN_ELSE_IF(nyuinNissuu <= 30);
                       ADD(ref Nyuin, 79);
                       SET_NUM(ref dKikan, "15日以上30日以内");
                    HOKEN_ELSE_IF(nyuinNissuu <= 90);
                       ADD(ref Nyuin, 41);
                       SET_NUM(ref dKikan, "31日以上90日以内");
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    HOKEN_IF(nyuinNissuu <= 7);
                        ADD(ref Nyuin, 208);
                        SET_NUM(ref dKikan, "7日以内");
                    HOKEN_ELSE_IF(nyuinNissuu <= 14);
                        ADD(ref Nyuin, 194);
                        SET_NUM(ref dKikan, "8日以上14日以内");
                    HOKEN_ELSE_IF(nyuinNissuu <= 30);
                        ADD(ref Nyuin, 92);
                        SET_NUM(ref dKikan, "15日以上30日以内");
                    HOKEN_ELSE_IF(nyuinNissuu <= 90);
                        ADD(ref Nyuin, 57);
                        SET_NUM(ref dKikan, "31日以上90日以内");
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec)); //呼び出しの保険
            // rec is an out parameter here; Nyuin goes in as worked out above and comes back with
            // the 180-day reduction applied.
            cm_H14_Over180DaysNyuinGengaku(rec: out rec,
                logic: logic,
                renewFlagOn: HO_FLAG(),
                Nyuin: ref Nyuin,
                basisOfNyuin: Ten);
            // The out rec from the 180-day call may no longer match HOKEN_LOC(); if so, rec is
            // re-read from SRCH_HOKEN_LOC before the DENCD and recording steps.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }

            //20021001改正対応
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, HokenDefined.KEISAN_END_DATE));
                Hamichi_Table = SBL_SEARCH_1_BY_LC(rec, 5472, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // From 20021001, a 5472 row makes these steps set DENCD location 5 for
                // ROUJIN_HOKEN_REC/SEIHO_AGE70OVER_REC records before H1804_START_DATE, and
                // location 4 otherwise. Each is set only when GETDENCD_LOC reports that location.
                HOKEN_IF(HOKEN_EXIST(Hamichi_Table));
                    Hamichi_Table = SBL_SEARCH_1_BY_LC(rec, 5378, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    // The date check limits both the late-stage elderly and the age-70 welfare
                    // cases; either takes the line code 5 branch only within that date range.
                    HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                        HOKEN_IF(GETDENCD_LOC(rec, 5) != 0); //加算押下フラグが見れない
                            SETDENCD_LOC(rec, 5);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(GETDENCD_LOC(rec, 4) != 0); //加算押下フラグが見れない
                            SETDENCD_LOC(rec, 4);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            // First recording of Nyuin; the last line of the method records it again after the
            // 6006 scaling.
            SBL_SANTEI(rec, rec, logic, Nyuin, 1);

            cm_AppendNyuinKikanStrToKoumokuMei(rec, dKikan);

            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // The add-on block is taken while cm_Gaihaku, given Ten and ZeroCheck TRUE, returns
            // false. It closes after the final reload below, before the 6006 search.
            HOKEN_IF(!cm_Gaihaku(rec: rec,
                                logic: logic,
                                renewFlagOn: HO_FLAG(),
                                basisOfNyuin: Ten,
                                ZeroCheck: HokenDefined.TRUE));
                if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                {
                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                    rec = REC();
                }

                cm_ZaitakuKanjyaOukyu_Kasan(rec: rec,logic: logic, renewFlagOn: HO_FLAG());
                cm_ShinRyouroku_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());

                // The NyuYouji and ShinseiJi add-ons run only for records that are neither
                // ROUJIN_HOKEN_REC nor SEIHO_AGE70OVER_REC. cm_NanByou_NiruiKansen_Kasan, after
                // this inner block, is called for every record that reaches the outer one.
                HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
                    SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
                    cm_NyuYouji_Youji_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG(),logic2: Logic);
                    if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                    {
                       SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                       rec = REC();
                    }
                    cm_ShinseiJi_NyuuJi_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG(), Loc: Kasan);
                HOKEN_END_IF();
            cm_NanByou_NiruiKansen_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG(), santeino: HokenDefined.SANTEI_NANBYOU_KANJYA);

            // cm_Chiiki_Kasan can move the location, so it is wrapped in the set-then-reload
            // steps. The add-ons after it get no reload until the end of the block.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            cm_Chiiki_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                 SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                 rec = REC();
            }

            cm_HIVKansenSha_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_ShinryouJyoRyouyou_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_JyuuShouHifuKaiyou_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_RyouyouNyuin_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_Ritou_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());

            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                 SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                 rec = REC();
            }
            HOKEN_END_IF();

            // A valid 6006 row scales Nyuin by 0.9 for ROUJIN_HOKEN_REC/SEIHO_AGE70OVER_REC
            // records and 0.8 otherwise, e.g. 1000 passes 900.0 or 800.0 to R4SHA5NYU.
            Hamichi_Table = SBL_SEARCH_1_BY_LC(rec, 6006, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            //ハイケアユニット管理料算定時の入院基本料の計算  2012年度に追加  2014年度内容修正
            HOKEN_IF(HOKEN_EXIST(Hamichi_Table));
                HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));    //後期高齢の場合
                    SET_NUM(ref Nyuin, R4SHA5NYU(Nyuin * 0.9));
                HOKEN_ELSE();   //その他の場合
                    SET_NUM(ref Nyuin, R4SHA5NYU(Nyuin * 0.8));
                HOKEN_END_IF();
            HOKEN_END_IF();
            // Records Nyuin again, whether or not the 6006 row changed it.
            SBL_SANTEI(rec, rec, logic, Nyuin, 1);
        }

    }
}
