/*
 * Computes add-ons from the summed prescribed points in three blocks. The first gives a point
 * figure for one linked code or newborn and infant add-ons, the second gives time-of-day add-ons,
 * and the third gives fixed-rate assessments on two linked codes for inpatients before
 * H1804_START_DATE. HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF must stay paired and in
 * order, because they are plain method calls and C# runs every line between them. After a KASAN,
 * rec may switch to REC(), so later hoken[rec] checks read that record.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 1240	R5.10まで	回ごと	画像診断管理加算
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("d8800d8c-69ed-467c-9654-67a020a5b4da")]
    public class SBL1240HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1240" };
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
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
            // mask_count and hiF are reused. Each holds a search result that is later overwritten,
            // including through the ref arguments of SBL_KASAN_AND_SETLOC.
            int mask_count = 0, ten_sum = 0, hiF = 0;

            // The total is read once before all branches, so every factor below applies to the
            // same int total, cast to double before each multiplication.
            ten_sum = SUM_SHOTEI_TEN(1);	// 診療行為(レセ非保含)合計点数

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));	// H22.4～
            hiF = SBL_SEARCH_1_BY_LC(rec, 5369, 6, 0, 0, 0, 0, 0,0,0,0,0);
            // When code 5369 is found, it is assessed at twice the total, and the age-based
            // add-ons below are not chosen. For example, a total of 135 gives R4SHA5NYU(270.0).
            HOKEN_IF(HOKEN_EXIST(hiF));
            SBL_SANTEI(hiF, rec, 5369, R4SHA5NYU((double)ten_sum * 2), 3);
            HOKEN_ELSE_IF(hoken[rec].IsSHINSEIJI());
            // Unlike the other factors here, this amount is passed without R4SHA5NYU.
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_SINSEI,(double)ten_sum * 2);
            // HO_FLAG decides whether rec moves to REC() after the add-on. The following NENREI
            // and IS_ checks then read that record.
            if (HO_FLAG()) { rec = REC(); }
            // NENREI 0 is tested before NENREI below 3. So age 0 gets 0.5 of the total and ages 1
            // and 2 get 0.2; a total of 250 at age 1 gives 50.0. Age 3 or more gets none of these.
            HOKEN_ELSE_IF((hoken[rec].NENREI() == 0));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_NYU,R4SHA5NYU((double)ten_sum * 0.5));
            if (HO_FLAG()) { rec = REC(); }
            HOKEN_ELSE_IF((hoken[rec].NENREI() < 3));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_YOU,R4SHA5NYU((double)ten_sum * 0.2));
            if (HO_FLAG()) { rec = REC(); }
            HOKEN_END_IF();
            HOKEN_ELSE();
            // Repeats the 5369 search so this block's existence test has its own result. Here that
            // test is also limited to dates from H10_START_DATE.
            hiF = SBL_SEARCH_1_BY_LC(rec, 5369, 6, 0, 0, 0, 0, 0,0,0,0,0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE) 
                                        && HOKEN_EXIST(hiF));
            SBL_SANTEI(hiF, rec, 5369, R4SHA5NYU((double)ten_sum * 2), 3);
            HOKEN_ELSE_IF(hoken[rec].IsSHINSEIJI());
            // Before H2204_START_DATE the newborn add-on is the total itself, half of what the
            // newer block passes.
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_SINSEI,(double)ten_sum);
            if (HO_FLAG()) { rec = REC(); }
            HOKEN_ELSE_IF((hoken[rec].NENREI() == 0));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_NYU,R4SHA5NYU((double)ten_sum * 0.5));
            if (HO_FLAG()) { rec = REC(); }
            HOKEN_ELSE_IF((hoken[rec].NENREI() < 3));
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_YOU,R4SHA5NYU((double)ten_sum * 0.2));
            if (HO_FLAG()) { rec = REC(); }
            HOKEN_END_IF();
            HOKEN_END_IF();

            // From H1804_START_DATE, outpatients and inpatients follow separate time-of-day rules.
            // Earlier dates use the HOKEN_ELSE block further down.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));	// H18.4～
            HOKEN_IF(hoken[rec].IS_GAIRAI());
            // When code 6015 is present, any of the three time conditions yields a single add-on
            // of 0.4 of the total under CM_MASUI_TIME.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));	// レセ非保
            HOKEN_IF(hoken[rec].IS_JIKANGAI() || hoken[rec].IS_KYUJITU() || hoken[rec].IS_SHINYA());
                KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_TIME, R4SHA5NYU((double)ten_sum * 0.4));
                if (HO_FLAG()) { rec = REC(); }
            HOKEN_END_IF();
            // Without 6015, after-hours uses 0.4, and holiday or late-night uses 0.8. For a total
            // of 300 these are 120.0 and 240.0 before R4SHA5NYU.
            HOKEN_ELSE();
            HOKEN_IF(hoken[rec].IS_JIKANGAI());	// 時間外
            // hiF receives a location through ref and becomes the value tested for SETDENCD_LOC.
            // The earlier 5369 result in hiF is not read again.
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_TIME, R4SHA5NYU((double)ten_sum * 0.4), ref hiF, ref rec);
            HOKEN_IF(HOKEN_EXIST(hiF) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6003, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
            SETDENCD_LOC(hiF, 1);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(hoken[rec].IS_KYUJITU());	// 休日
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_KYU, R4SHA5NYU((double)ten_sum * 0.8));
            if (HO_FLAG()) { rec = REC(); }
            HOKEN_ELSE_IF(hoken[rec].IS_SHINYA());	// 深夜
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_SIN, R4SHA5NYU((double)ten_sum * 0.8));
            if (HO_FLAG()) { rec = REC(); }
            HOKEN_END_IF();
            HOKEN_END_IF();
            // For inpatients, codes 5278 and 5358 come first. If either is found, it is assessed
            // at 0.8 of the total and no time add-on is chosen.
            HOKEN_ELSE_IF(hoken[rec].IS_NYUIN());
            mask_count = SBL_SEARCH_1_BY_LC(rec, 5278, 5, 0, 0, 0, 0, 0,0,0,0,0);	// CTもしくはMRIあり
            hiF = SBL_SEARCH_1_BY_LC(rec, 5358, 5, 0, 0, 0, 0, 0,0,0,0,0);
            HOKEN_IF(HOKEN_EXIST(mask_count));
            SBL_SANTEI(mask_count, rec, 5278, R4SHA5NYU((double)ten_sum * 0.8), 3);
            HOKEN_ELSE_IF(HOKEN_EXIST(hiF));
            SBL_SANTEI(hiF, rec, 5358, R4SHA5NYU((double)ten_sum * 0.8), 3);
            // Here the after-hours add-on also needs code 5876, searched with trailing arguments
            // 1,1 where the other searches pass 0,0.
            HOKEN_ELSE_IF(hoken[rec].IS_JIKANGAI() && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,5876,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,1,1)));	// レセ非保／対象
                SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_TIME, R4SHA5NYU((double)ten_sum * 0.4), ref mask_count, ref rec);	// 院外処方しないとき
            // mask_count now holds the location written by SBL_KASAN_AND_SETLOC, not the 5278
            // search result.
            HOKEN_IF(HOKEN_EXIST(mask_count) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,6003,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));	// レセ非保
            SETDENCD_LOC(mask_count, 1);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(hoken[rec].IS_KYUJITU());	// 休日
                KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_KYU, R4SHA5NYU((double)ten_sum * 0.8));
                if (HO_FLAG()) { rec = REC(); }
            HOKEN_ELSE_IF(hoken[rec].IS_SHINYA());	// 深夜
                KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_SIN, R4SHA5NYU((double)ten_sum * 0.8));
                if (HO_FLAG()) { rec = REC(); }
            HOKEN_END_IF();
            HOKEN_END_IF();
            // For dates before H1804_START_DATE, the time-of-day add-ons apply with no outpatient
            // and inpatient split.
            HOKEN_ELSE();
            HOKEN_IF(hoken[rec].IS_JIKANGAI());	// 時間外
                KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_TIME, R4SHA5NYU((double)ten_sum * 0.4));
                if (HO_FLAG()) { rec = REC(); }
            HOKEN_ELSE_IF(hoken[rec].IS_KYUJITU());	// 休日
                KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_KYU, R4SHA5NYU((double)ten_sum * 0.8));
                if (HO_FLAG()) { rec = REC(); }
            HOKEN_ELSE_IF(hoken[rec].IS_SHINYA());	// 深夜
                KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_MASUI_SIN, R4SHA5NYU((double)ten_sum * 0.8));
                if (HO_FLAG()) { rec = REC(); }
            HOKEN_END_IF();
            // This block is limited to inpatients from H8_START_DATE up to H1804_START_DATE. The
            // searches are repeated because both variables were overwritten above.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H1804_START_DATE) && hoken[rec].IS_NYUIN());	// H8.4～H18.3
            mask_count = SBL_SEARCH_1_BY_LC(rec, 5278, 5, 0, 0, 0, 0, 0,0,0,0,0);	// CTもしくはMRIあり
            hiF = SBL_SEARCH_1_BY_LC(rec, 5358, 5, 0, 0, 0, 0, 0,0,0,0,0);
            HOKEN_IF(HOKEN_EXIST(mask_count));	// かつレセ管が存在すれば
            // With 6015 present the found code is assessed at 0.4 of the total, otherwise at 0.8.
            // 5278 is checked before 5358, so at most one of them is assessed.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));	// レセ非保
            SBL_SANTEI(mask_count, rec, 5278, R4SHA5NYU((double)ten_sum * 0.4), 3);
            HOKEN_ELSE();
            SBL_SANTEI(mask_count, rec, 5278, R4SHA5NYU((double)ten_sum * 0.8), 3);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(hiF));	// かつレセ管が存在すれば
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));	// レセ非保
            SBL_SANTEI(hiF, rec, 5358, R4SHA5NYU((double)ten_sum * 0.4), 3);
            HOKEN_ELSE();
            SBL_SANTEI(hiF, rec, 5358, R4SHA5NYU((double)ten_sum * 0.8), 3);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Element 1 stays 0 from C# array initialisation; only the current logic is set.
            uint[] ills_hoken = new uint[2];	// 可能性のある傷病名
            ills_hoken[0] = logic;
            // This runs after the last HOKEN_END_IF, so it sits outside every condition above.
            SET_PRITY_LC_INSHOHU(ills_hoken, 3);
        }
    }
}
