/*
 * Computes the inpatient basic-fee points for the ten logic codes 0-4569 to 0-4578. Most overrides
 * hand straight to SBLBaseHP, and CalcHP_Core does the work. CalcHP_Core starts from the current
 * record's master points, removes bundled items, applies adjustment helpers, and adds
 * length-of-stay amounts chosen by logic code, day count and calculation date. It may then replace
 * the total with a fixed code's points or a GetJuydoIshikiShougai sum, passes it to SANTEI and,
 * unless cm_Gaihaku returns true, runs the chain of add-on helpers. Two values travel together
 * throughout: ten, the running total, and ten_hyoujyunshokan, the baseline given to
 * H22_KIHON_NYUUIN_GENSAN and cm_Gaihaku.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    // Attribute Section
    [Guid("648090b3-2b95-445a-82f2-7eab565f55b1")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    // Class Section
    public class SBL4569HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Logic codes this class answers for, as strings in the form 0-NNNN that GetLogicsHP
        /// converts through ParseMyLogic. The switch in CalcHP_Core pairs them: 4569 and 4574 share
        /// NYUINKIHONRYO_1, and so on up to 4573 and 4578 with NYUINKIHONRYO_5.
        /// </summary>
        private string[] MyLogic = new string[] { "0-4569", "0-4570", "0-4571", "0-4572", "0-4573", "0-4574", "0-4575", "0-4576", "0-4577", "0-4578" };
        /// <summary>
        /// One entry per logic code, in MyLogic order. Each begins with the bare logic number and
        /// carries 19049, the same code CalcHP_Core searches for before the over-90-day
        /// replacement.
        /// </summary>
        private string[] MyReadPast = new string[] { "4569,日,0,1,19049,0,0,0,1", "4570,日,0,1,19049,0,0,0,1", "4571,日,0,1,19049,0,0,0,1", "4572,日,0,1,19049,0,0,0,1", "4573,日,0,1,19049,0,0,0,1", "4574,日,0,1,19049,0,0,0,1", "4575,日,0,1,19049,0,0,0,1", "4576,日,0,1,19049,0,0,0,1", "4577,日,0,1,19049,0,0,0,1", "4578,日,0,1,19049,0,0,0,1" };
        /// <summary>
        /// Returned by SBPhase; it stays at SBPHASE_DEFAULT because nothing in this class assigns
        /// it.
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        // 過去情報読込み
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

        /// <summary>
        /// Delegates unchanged; the fee calculation of this class lives in the CalcHP_Core
        /// override.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// The HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls pair up like nested
        /// blocks, and the plain if statements on HO_FLAG() sit inside them. When moving or adding
        /// a step, keep every HOKEN_IF matched with its HOKEN_END_IF, or later sections fall under
        /// the wrong condition.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int iDays = 0, iKihonRyou = 0, by = 0, diseaseKasan = 0, afterASC = 0;
            int ten_hyoujyunshokan = 0, ten = 0;
            int juuyouIshiki = 0;
            // decIshaCond stays 0 unless the H2604-onward stay branches store a code's points in
            // it; it is later added to the GetJuydoIshikiShougai result.
            int decIshaCond = 0;
            string shinmei = "";
            bool bKasan90 = false;

            // 難病等加算配列添字
            diseaseKasan = SBLBase.HokenDefined.BYOINNYUIN_KASAN;
            // 基本料区分によって取得する配列添字を決定
            switch (logic)
            {
                // A logic value outside these ten cases leaves iKihonRyou at 0, and that 0 is what
                // the add-on helpers then receive.
                case 4569:         // 0-4569
                case 4574:         // 0-4574
                    iKihonRyou = SBLBase.HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4570:         // 0-4570
                case 4575:         // 0-4575
                    iKihonRyou = SBLBase.HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4571:         // 0-4571
                case 4576:         // 0-4576
                    iKihonRyou = SBLBase.HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4572:         // 0-4572
                case 4577:         // 0-4577
                    iKihonRyou = SBLBase.HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4573:         // 0-4573
                case 4578:         // 0-4578
                    iKihonRyou = SBLBase.HokenDefined.NYUINKIHONRYO_5;
                    break;
            }

            //入院料マスターテーブルから入院基本料を求める
            SET_NUM(ref ten_hyoujyunshokan, MASTER_TEN(rec));
            // The baseline starts equal to the master points and is re-synced after later
            // adjustments, so the comparisons in H22_KIHON_NYUUIN_GENSAN and cm_Gaihaku see
            // reduced values.
            SET_NUM(ref ten, ten_hyoujyunshokan);

            // Bundled-item deductions apply only before H1804_START_DATE; this HOKEN_IF closes at
            // the HOKEN_END_IF after the 5377 step.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        0,
                                        SBLBase.HokenDefined.H1804_START_DATE));

            /* 入院包括 */

            by = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5376);
            // Runs when either the 7116 check or the 5376 lookup finds something. A found 5376
            // item subtracts its own master points and is marked with SANTEI_LOC; otherwise the
            // fixed TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN amount is subtracted. ADD_LOGIC for
            // 7116 follows in both cases.
            HOKEN_IF(HOKEN_EXIST(CHECK_LC(SBLBase.HokenDefined.R_1REC, 7116)) || HOKEN_EXIST(by));

            HOKEN_IF(HOKEN_EXIST(by));
            SUB(ref ten, MASTER_TEN(by));
            SANTEI_LOC(5376, by, 0, 1);
            HOKEN_ELSE();
            SUB(ref ten, SBLBase.HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
            HOKEN_END_IF();

            ADD_LOGIC(ref ten, 0, 7116);

            HOKEN_END_IF();

            by = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5377);
            // The 5377 deduction is independent of the 5376 outcome.
            HOKEN_IF(HOKEN_EXIST(by));
            SUB(ref ten, MASTER_TEN(by));
            SANTEI_LOC(5377, by, 0, 1);
            HOKEN_END_IF();

            HOKEN_END_IF();

            // First pass of the adjustment sequence; the same sequence repeats after the
            // over-90-day replacement below, because that replacement overwrites ten.
            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref ten);

            SBL_NYUIN_GENGAKU(rec, ref ten);

            // SBL制御フラグチェック
            HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && ten != ten_hyoujyunshokan);
            // When the SBL_NYUIN_GAIHAKU switch is 1 and the adjustments changed ten, the baseline
            // follows it, so H22_KIHON_NYUUIN_GENSAN compares against the adjusted value rather
            // than the master points.
            SET_NUM(ref ten_hyoujyunshokan, ten);
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref ten);

            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten, ten_hyoujyunshokan);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        0,
                                        SBLBase.HokenDefined.H1804_START_DATE));
            by = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5378);
            // Before H1804 only: a found 5378 item is subtracted and marked, and DENCD slot 2 of
            // the record is set when GETDENCD_LOC reports it nonzero.
            HOKEN_IF(HOKEN_EXIST(by));
            SUB(ref ten, MASTER_TEN(by));
            SANTEI_LOC(5378, by, 0, 1);

            HOKEN_IF(GETDENCD_LOC(rec, 2) != 0);
            SETDENCD_LOC(rec, 2);
            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_END_IF();

            // 入院日数取得
            // 在院日数の取得
            COUNT_NYUIN_KIKAN_NISUU(out juuyouIshiki, out afterASC, out iDays);

            //平成18年4月改正　90日限度額
            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))
                && (iDays > 90));
            SET_NUM(ref bKasan90, true);
            HOKEN_END_IF();

            /**************/
            /* 労災加算等 */
            /**************/

            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            // When HOKEN_HOUBETSU_isRousai holds and an 18290 record exists, the total is only
            // stored in id_12 under HO_FLAG(). Otherwise it is scaled by 1.3 up to day 14 and by
            // 1.01 after, and the matching add-on code is registered. Example: ten 1000 gives
            // 1300.0 on day 10 and 1010.0 on day 20 before R4SHA5NYU.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8)));

            if (HO_FLAG())
            {
                hoken[rec].id_12 = ten;
            }

            HOKEN_ELSE();

            HOKEN_IF((iDays <= 14));

            SET_NUM(ref ten, R4SHA5NYU(ten * 1.3));
            KasanRousaiCode(ref rec, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);

            HOKEN_ELSE();
            SET_NUM(ref ten, R4SHA5NYU(ten * 1.01));
            KasanRousaiCode(ref rec, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);

            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_END_IF();

            /*******************/
            /*小児科看護体制加算*/
            /*******************/

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                       0,
                                       SBLBase.HokenDefined.H1804_START_DATE));
            // Before H1804, for 4569 to 4573: up to day 14 adds 452 (440 for 4573), and days 15 to
            // 30 add 207 (195 for 4573). Days 180 and later subtract 50. Example: logic 4571 on
            // day 20 adds 207 and is labelled 15日以上30日以内.
            HOKEN_IF(4569 <= logic && logic <= 4573);
            HOKEN_IF(iDays <= 14);
            //0-4569,0-4570,0-4571,0-4572	C001居住（１入院につき）　２　小児の場合４５２点
            HOKEN_IF(4569 <= logic && logic <= 4572);
            ADD(ref ten, 452);
            HOKEN_ELSE();//0-4573	C001居住（１入院につき）　２　小児の場合４４０点
            ADD(ref ten, 440);
            HOKEN_END_IF();
            SET_NUM(ref shinmei, "14日以内");

            HOKEN_ELSE_IF(iDays <= 30);
            // 15～30日
            // 0-4569, 0-4570, 0-4571, 0-4572 C001居住（１入院につき）　４　小児の場合２０７点
            HOKEN_IF(4569 <= logic && logic <= 4572);
            ADD(ref ten, 207);
            HOKEN_ELSE();//0-4573	C001居住（１入院につき）　４　小児の場合１９５点
            ADD(ref ten, 195);
            HOKEN_END_IF();
            SET_NUM(ref shinmei, "15日以上30日以内");
            // This empty branch keeps days 31 to 179 out of the 180-day reduction; they change
            // neither ten nor shinmei.
            HOKEN_ELSE_IF(iDays < 180);
            HOKEN_ELSE();
            SUB(ref ten, 50);
            SET_NUM(ref shinmei, "180日以上");

            HOKEN_END_IF();
            HOKEN_ELSE();

            // Before H1804, for the other codes: 4574 to 4577 add 312 or 167 with the A code, and
            // any other value adds 300 or 155 with the B code. The code is registered only when
            // GETDENCD_CODE reports it nonzero, and under HO_FLAG() rec is then reloaded from
            // REC().
            HOKEN_IF(iDays <= 14);
            HOKEN_IF(4574 <= logic && logic <= 4577);

            ADD(ref ten, 312);
            HOKEN_IF(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0) != 0);
            KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, ref by);
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_ELSE();

            ADD(ref ten, 300);
            HOKEN_IF(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_B_14DAYS, 0) != 0);
            KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_B_14DAYS, 0, ref by);
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            SET_NUM(ref shinmei, "14日以内");

            HOKEN_ELSE_IF(iDays <= 30);
            // 15～30日
            HOKEN_IF(4574 <= logic && logic <= 4577);
            ADD(ref ten, 167);
            HOKEN_IF(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0) != 0);
            KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, ref by);
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_ELSE();
            ADD(ref ten, 155);
            HOKEN_IF(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_B_30DAYS, 0) != 0);
            KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_B_30DAYS, 0, ref by);
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            SET_NUM(ref shinmei, "15日以上30日以内");

            HOKEN_ELSE_IF(iDays < 180);

            HOKEN_ELSE();
            // In this branch the 30-point reduction and its label apply only when the date is also
            // before H14_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H14_START_DATE));
            SUB(ref ten, 30);
            SET_NUM(ref shinmei, "180日以上");
            HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_ELSE();
            // From H1804 on, the logic code no longer selects amounts: every code uses the A
            // codes. There is no 180-day branch, so days beyond 30 leave ten and shinmei unchanged
            // here.
            HOKEN_IF(iDays <= 14);
            // 14日以内
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                                SBLBase.HokenDefined.H2604_START_DATE,
                                                SBLBase.HokenDefined.KEISAN_END_DATE));

            // From H2604 the A_14DAYS code's points replace the fixed 312, and the same value is
            // kept in decIshaCond; before H2604 decIshaCond stays 0.
            ADD(ref ten, GETTEN_CODE(
                    SBLBase.HokenDefined.CM_KASAN,
                    SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS,
                    0));

            SET_NUM(ref decIshaCond,
                    GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0));

            HOKEN_ELSE();
            ADD(ref ten, 312);
            HOKEN_END_IF();
            HOKEN_IF(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0) != 0);
            // Unlike the pre-H1804 branches, SBL_KASAN_AND_SETLOC receives rec by reference and
            // updates it itself.
            SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS, 0, ref by, ref rec);
            HOKEN_END_IF();

            SET_NUM(ref shinmei, "14日以内");

            HOKEN_ELSE_IF(iDays <= 30);
            // ～30日の場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                                SBLBase.HokenDefined.H2604_START_DATE,
                                                SBLBase.HokenDefined.KEISAN_END_DATE));
            ADD(ref ten, GETTEN_CODE(
                    SBLBase.HokenDefined.CM_KASAN,
                    SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS,
                    0));

            SET_NUM(ref decIshaCond,
                    GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0));

            HOKEN_ELSE();
            ADD(ref ten, 167);
            HOKEN_END_IF();

            HOKEN_IF(GETDENCD_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0) != 0);
            SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS, 0, ref by, ref rec);
            HOKEN_END_IF();

            SET_NUM(ref shinmei, "15日以上30日以内");

            HOKEN_END_IF();

            HOKEN_END_IF();


            bool f_kasangenzan = false;
            // Covers stays over 90 days from H2604 when no 19049 record exists; it closes at the
            // HOKEN_END_IF after the 14893/14894 registration. Inside, ten is overwritten by a
            // fixed code's points rather than adjusted, which is why the adjustment sequence runs
            // again.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2604_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE) && iDays > 90 && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 19049, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // 小児入院医療管理料１イ
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6333, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // With a 6333 record, ten becomes the 1479 code's points and f_kasangenzan skips the
            // repeated night-shift reduction. The baseline is not updated here, unlike the 1478
            // branch below, where ten and the baseline both take the new value.
            SET_NUM(ref ten, GETTEN_CODE(113, 1479, 8, 812));
            SETDENCD_CODE2(rec, 113, 1479, 8);
            SET_NUM(ref f_kasangenzan, true);
            //小児入院医療管理料１ロ
            HOKEN_ELSE();
            SET_NUM(ref ten, GETTEN_CODE(113, 1478, 8, 966));
            SET_NUM(ref ten_hyoujyunshokan, ten);
            SETDENCD_CODE2(rec, 113, 1478, 8);
            HOKEN_END_IF();

            // rec is an out parameter here; ten goes in as set just above and comes back with the
            // 180-day reduction applied.
            cm_H14_Over180DaysNyuinGengaku(
                out rec,
                logic,
                HO_FLAG(),
                ref ten,
                ten_hyoujyunshokan);

            if (f_kasangenzan == false)
            {
                H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref ten);
            }
            SBL_NYUIN_GENGAKU(rec, ref ten);

            // SBL制御フラグチェック
            HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && ten != ten_hyoujyunshokan);
            SET_NUM(ref ten_hyoujyunshokan, ten);
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref ten);

            // tmp_ten detects whether H22_KIHON_NYUUIN_GENSAN changed ten; if it did, the baseline
            // moves to the reduced value so cm_Gaihaku receives it.
            int tmp_ten = ten;
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten, ten_hyoujyunshokan);
            if (tmp_ten != ten)
            {
                ten_hyoujyunshokan = ten;
            }

            // Requires bit 0 of id_hogai to be clear. Logics 14893 and 14894 are then added to the
            // record and queued through DeferCallNoRepeat; the same registration repeats below for
            // the H2804 case.
            if(HO_FLAG() && (hoken[rec].id_hogai & 0x00000001) == 0 )
            {
				ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
				ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);

                ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1);
                ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1);
            }
            HOKEN_END_IF();

            int iWariai = 0;
            // From H2804, a positive GetJuydoIshikiShougai result replaces ten with that value
            // plus decIshaCond. Example: 2000 and 300 give 2300, whatever the adjustments above
            // produced; a result of 0 or less leaves ten alone. iWariai from the same call is
            // written only after SANTEI.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE))
            {
                bool boolJyuyouIshiki = false;
                if ((juuyouIshiki = GetJuydoIshikiShougai(rec, out iWariai)) > 0)
                {
                    ten = juuyouIshiki + decIshaCond;
                    boolJyuyouIshiki = true;
                }

                if (HO_FLAG() && (hoken[rec].id_hogai & 0x00000001) == 0)
                {
                    if (boolJyuyouIshiki)
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14893);
                        ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14894);

                        ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14893, 1);
                        ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).DeferCallNoRepeat(PHALGO_STRUCT(), 14893, 14894, 1);
                    }
                }
            }
            // Before H2404, an 18026 record is charged at its own master points with DENCD slot 1
            // set when IS_NYUIN_KAISHI holds; otherwise it is marked HO_MUKOU.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H2404_START_DATE))
            {

                by = SBL_SEARCH_1_BY_LC(rec, 18026, 6);
                HOKEN_IF(HOKEN_EXIST(by));
                HOKEN_IF(IS_NYUIN_KAISHI(rec));
                SBL_SANTEI(by, rec, 18026, MASTER_TEN(by), 1);
                SETDENCD_LOC(by, 1);
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(by, 18026, SBLBase.HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            // ten is final here, because nothing below modifies it. A positive iWariai then goes
            // into the record's DENCD slot.
            SANTEI(ten);
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE))
            {
                if (iWariai > 0)
                    SETDENCD_LOC(rec, iWariai);
            }

            // shinmei can still be empty, for example for days 31 to 179 in the pre-H1804 branches
            // or past day 30 from H1804 on.
            cm_AppendNyuinKikanStrToKoumokuMei(rec, shinmei);


            by = SBL_SEARCH_1_BY_LC(rec, 6327, 5);
            // Between H2404 and H2604, records with a 6327 entry also get the stay label in string
            // slot 21.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        SBLBase.HokenDefined.H2404_START_DATE,
                                        SBLBase.HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(by));
            SET_HOKEN_SEQ3_STR(rec, 21, shinmei);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Every add-on helper down to the method's last HOKEN_END_IF sits inside this
            // HOKEN_IF, so a true result from cm_Gaihaku skips all of them. cm_Gaihaku receives
            // the baseline, not ten.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ten_hyoujyunshokan));
            // 在宅患者への加算
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());


            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

            // diseaseKasan always holds BYOINNYUIN_KASAN. Besides logic itself, iKihonRyou from
            // the opening switch is the only logic-dependent value these helpers get.
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), diseaseKasan);
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), iKihonRyou);

            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), SBLBase.HokenDefined.SANTEI_NANBYOU_KANJYA);
            // 特殊疾患 等 加算
            cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG());

            cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), iKihonRyou);
            //看護補助体制加算
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), iKihonRyou);

            // YAKAN_KINMU_KANGO runs only before H1804, and cm_KoukiGairaiKinkyuNyuinShinryo_Kasan
            // only before H2204; the other helpers run on every date.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0,
                                         SBLBase.HokenDefined.H1804_START_DATE));

            YAKAN_KINMU_KANGO(rec, (int)logic);

            HOKEN_END_IF();

            // 地域連携体制実績加算
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());
            // 療養環境加算
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());

            //HIV感染者加算
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
            //重症者加算
            cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
            //臨床研修医師指導体制加算
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            //離島加算
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            //栄養管理実施加算
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            //医療安全対策加算１及び医療安全対策加算２
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            //褥瘡患者管理加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            //褥瘡ハイリスク患者ケア加算
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            //医師事務作業補助体制加算
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            //二類感染症患者入院診療加算
            cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
            //退院支援計画作成加算
            cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());
            cm_Taiin_Kasan_ro(rec, logic, HO_FLAG());

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H2204_START_DATE));
            cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            //強度行動障害加算
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
            //救急搬送患者地域連携受入加算
            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());

            //後発医薬品使用体制加算
            cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());


            // Closes the cm_Gaihaku HOKEN_IF.
            HOKEN_END_IF();
        }
    }
}
