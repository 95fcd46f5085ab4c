/*
 * Computes the inpatient basic fee points for logic numbers 4541 to 4546 and registers the related
 * additions and reductions on the current record. The inherited entry points mostly forward to the
 * base class. The real work is in CalcHP_Core, which starts from the master points of rec and
 * keeps a running total in o and a reference total in y. Both are passed through shared helpers
 * that subtract, add or rescale them, while calculation-date ranges and the inpatient day count
 * choose the branches. The total is recorded with SANTEI, and the add-on helpers run afterwards
 * only inside the block guarded by !cm_Gaihaku.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4541HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
    {
        /// <summary>
        /// Addition code used for the general-ward period additions after H1804_START_DATE: at most
        /// one of its two registrations (one per day range) is made, each with a sequence number of
        /// 0 or 1.
        /// </summary>
        private static int NCODE_TOKUTEI_IPPAN_KIKAN = 241;

        public SBL4541HP_JALTAZO202304()
        {
        }

        /// <summary>
        /// Logic identifiers this class handles, in "0-NNNN" form; GetLogicsHP converts them, and
        /// CalcHP_Core switches on the numbers 4541 to 4546.
        /// </summary>
        private String[] MyLogic = { "0-4541", "0-4542", "0-4543", "0-4544", "0-4545", "0-4546" };
        /// <summary>
        /// Empty, so ReadPast returns an array with no entries.
        /// </summary>
        private String[] MyReadPast = { };
        private System.Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Returns the logic list above after conversion by ParseMyLogic.
        /// </summary>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        public override System.Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// Reports the default phase from HokenDefined, since MySBPhase is never reassigned in this
        /// class.
        /// </summary>
        public override System.Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Builds the basic fee in o step by step, registers it with SANTEI, then runs the add-on
        /// helpers. The order matters because later steps read o, y, x and rec as earlier steps
        /// left them.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // ct and n are reused as result handles from different LOCATE_LC and SBL_SEARCH calls,
            // so each value is only meaningful until the next assignment.
            int ct = 0;
            int n = 0;
            int o = 0;
            // x collects the inpatient-period label, plus any reduction labels, that is appended
            // to the item name near the end.
            String x = "";
            int y = 0;
            int nNyuinKikan_Day = 0;
            int nNyuinKikan_Month = 0;
            int nNyuinKikan_Nissuu = 0;


            // Set only when the record is ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC and the stay
            // exceeds 90 days; it later replaces o with the 113/1478 point value.
            bool isAgeOver75 = false;

            // l and i are not used in the point sum; they are handed to the infant addition and
            // the neonatal and nursing-assistant addition helpers.
            int l = HokenDefined.BYOINNYUIN_KASAN;
            int i = 0;
            // Pairs the logic numbers: 4541 and 4544 give NYUINKIHONRYO_1, 4542 and 4545 give _2,
            // 4543 and 4546 give _3; any other logic leaves i at 0.
            switch (logic)
            {
                case 4541:
                case 4544:
                    i = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4542:
                case 4545:
                    i = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4543:
                case 4546:
                    i = HokenDefined.NYUINKIHONRYO_3;
                    break;
            }


            // o starts as the master points of rec, and y keeps a copy used as the comparison base
            // for later reductions.
            SET_NUM(ref o, MASTER_TEN(rec));
            SET_NUM(ref y, o);

            // The block running to the END_IF after the 5377 check applies only to calculation
            // dates before H1804_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));

            // 有床診療所における感染対策向上加算２
            ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5376u);
            {
                // The outer condition accepts either code 7116 already on the record or a 5376
                // prescription. Inside it, a found 5376 has its own master points subtracted and
                // is registered, while otherwise the fixed
                // TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN amount is subtracted.
                HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 7116u)) || HOKEN_EXIST(ct));
                HOKEN_IF(HOKEN_EXIST(ct));
                SUB(ref o, MASTER_TEN(ct));
                SANTEI_LOC(5376, ct, 0, 1);
                HOKEN_ELSE(); //HOKEN_IF(HOKEN_EXIST(ct));
                SUB(ref o, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
                HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(ct));
                // Runs under the outer condition only, whichever branch above was taken.
                ADD_LOGIC(ref o, 0, 7116u);
            }
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 7116u)) || HOKEN_EXIST(ct));

            // 有床診療所における院内連携加算２
            ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5377u);
            // When a 5377 prescription exists, its master points are subtracted from o and it is
            // registered.
            HOKEN_IF(HOKEN_EXIST(ct));
            SUB(ref o, MASTER_TEN(ct));
            SANTEI_LOC(5377, ct, 0, 1);
            HOKEN_END_IF(); //HOKEN_IF( HOKEN_EXIST( ct ) );

            HOKEN_END_IF(); //HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));


            //（１）入院基本料等（同一点数が連続する場合は、その合算とする。）
            SBL_NYUIN_GENGAKU(rec, ref o);


            // When the SBL_NYUIN_GAIHAKU flag is 1 and the reduction above changed o, y is moved
            // to the reduced value, so later helpers compare against it.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && o != y);
            SET_NUM(ref y, o);
            HOKEN_END_IF();

            //（３）入退院支援加算
            cm_H14NyuinGensan(rec, ref o);


            // o_tmp detects whether either of the next two helpers changed o, so y is synced only
            // in that case.
            int o_tmp = o;
            // （３）介護保険等との連携に係る入院時支援(入院基本加算１)
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref o, y);
            // （３）介護保険等との連携に係る入院時支援(入院基本加算２)
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref o, y);

            if (o_tmp != o)
            {
                y = o;
            }

            //（１）及び（３）の点数を加算して入院基本料とし、患者の入院初日に限り算定する。
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Filled by SBL_H24_NYUIN_GENGAKU only inside this date range; outside it they stay
            // false, which keeps the 283/284 registrations and the reduction labels off.
            bool TokuteiJikanRegistZumi = false;
            bool TokuteiYouJituRegistZumi = false;

            SBL_H24_NYUIN_GENGAKU(rec, ref o, logic, out TokuteiJikanRegistZumi, out TokuteiYouJituRegistZumi);

            // Addition 283 goes with the specific-time flag and 284 with the specific-weekday
            // flag, each skipped when Hoken7Mode is on.
            HOKEN_IF(TokuteiJikanRegistZumi && !HokenDefined.Hoken7Mode);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 283, 0, ref ct, ref rec);
            HOKEN_END_IF();

            HOKEN_IF(TokuteiYouJituRegistZumi && !(HokenDefined.Hoken7Mode));
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 284, 0, ref ct, ref rec);
            HOKEN_END_IF();

            HOKEN_END_IF();

            // For dates before H1804_START_DATE, a 5378 prescription is subtracted and registered,
            // and rec gets code 2 only when GETDENCD_LOC returns nonzero for it.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378u); //入院医療機関連携加算
            HOKEN_IF(HOKEN_EXIST(ct));
            SUB(ref o, MASTER_TEN(ct));
            SANTEI_LOC(5378, ct, 0, 1);
            HOKEN_IF(GETDENCD_LOC(rec, 2) != 0);
            SETDENCD_LOC(rec, 2);
            HOKEN_END_IF();
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(ct));
            HOKEN_END_IF(); //CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE)

            // The three outputs are the stay in months plus leftover days, and the total day
            // count; the month and day pair drives the repeat-admission check and the total drives
            // the day-range branches.
            COUNT_NYUIN_KIKAN_NISUU(out nNyuinKikan_Month, out nNyuinKikan_Day, out nNyuinKikan_Nissuu);//患者が入院してる日数

            //入院をしている初日から起算して90日以上経過している場合
            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && nNyuinKikan_Nissuu > 90);
            SET_NUM(ref isAgeOver75, true);
            HOKEN_END_IF();

            // 労災
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            // Inside a rousai record: if code 18290 is found, o is only stored into id_12 under
            // HO_FLAG. Otherwise o is scaled by 1.3 for stays up to 14 days or by 1.01 for longer
            // stays, for example 1000 becomes 1300 on day 10 and 1010 on day 20, and the matching
            // rousai addition code is registered.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));

            // 計算後の点数を保存
            if (HO_FLAG())
            {
                hoken[rec].id_12 = o;
            }
            // 加算の点数を計算する前に４捨５入で丸める
            HOKEN_ELSE();
            HOKEN_IF((nNyuinKikan_Nissuu <= 14));
            SET_NUM(ref o, R4SHA5NYU((o * 1.3)));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
            HOKEN_ELSE();
            SET_NUM(ref o, R4SHA5NYU((o * 1.01)));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
            HOKEN_END_IF(); //HOKEN_IF((nNyuinKikan_Nissuu <= 14))
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))


            HOKEN_END_IF(); //HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec))

            // Period additions for dates before H1804_START_DATE. Logic 4541 to 4543 uses +512,
            // +207 or -50, and the others use +372, +167 or -30. The windows are up to 14 days, 15
            // to 30 days, and 180 days or more; stays of 31 to 179 days change nothing.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            HOKEN_IF(4541u <= logic && logic <= 4543u);

            HOKEN_IF(nNyuinKikan_Nissuu <= 14);

            //入院期間中の択一点数を再計算する為、一度加算する
            ADD(ref o, 512);

            // The addition is registered only when GETDENCD_CODE returns nonzero for it. Under
            // HO_FLAG, rec is then refreshed from REC() so later steps work on the current record.
            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 00) != 0);

            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 00, ref ct);
            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_END_IF(); //HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 00) != 0)

            SET_NUM(ref x, "14日以内");
            // Example: a 20-day stay under logic 4542 skips the first branch, adds 207 and labels
            // the item "15日以上30日以内".
            HOKEN_ELSE_IF((nNyuinKikan_Nissuu <= 30));
            //入院期間中の択一点数を再計算する為、一度加算する
            ADD(ref o, 207);

            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 00) != 0);

            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 00, ref ct);

            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_END_IF(); //HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 00) != 0)

            SET_NUM(ref x, "15日以上30日以内");
            // Empty branch: stays from 31 to 179 days get no period adjustment and no label.
            HOKEN_ELSE_IF((nNyuinKikan_Nissuu < 180));
            HOKEN_ELSE();
            //入院期間中の択一点数を再計算する為、一度減算する
            SUB(ref o, 50);

            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 00) != 0);

            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 00, ref ct);

            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_END_IF(); //HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 00) != 0)

            SET_NUM(ref x, "180日以上");
            HOKEN_END_IF();

            HOKEN_ELSE();
            HOKEN_IF((nNyuinKikan_Nissuu <= 14));
            //入院期間中の択一点数を再計算する為、一度加算する
            ADD(ref o, 372);

            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 00) != 0);

            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 00, ref ct);

            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_END_IF(); //HOKEN_IF( GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS,00) != 0)

            SET_NUM(ref x, "14日以上");
            HOKEN_ELSE_IF((nNyuinKikan_Nissuu <= 30));
            //入院期間中の択一点数を再計算する為、一度加算する
            ADD(ref o, 167);

            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 00) != 0);

            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 00, ref ct);

            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_END_IF(); //HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 00) != 0)

            SET_NUM(ref x, "15日以上30日以内");
            HOKEN_ELSE_IF((nNyuinKikan_Nissuu < 180));
            HOKEN_ELSE();
            SUB(ref o, 30);

            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 00) != 0);

            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 00, ref ct);

            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_END_IF();//HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS,00) != 0)

            SET_NUM(ref x, "180日以上");
            HOKEN_END_IF();
            HOKEN_END_IF();
            // From H1804_START_DATE on, only the first 30 days earn addition 241. Days 1 to 14 add
            // 712 flat from H2004_START_DATE, 652 before that, and GETTEN_CODE with 712 passed in
            // from H2604_START_DATE; days 15 to 30 add 207 or GETTEN_CODE with 207 passed in.
            HOKEN_ELSE();

            HOKEN_IF((nNyuinKikan_Nissuu <= 14));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref o, (0 + GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 00, 712)));
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.H2604_START_DATE));
            ADD(ref o, 712);
            HOKEN_ELSE();
            ADD(ref o, 652);
            HOKEN_END_IF();

            SET_NUM(ref x, "14日以内");
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref ct, ref rec);
            // The up-to-14-days registration is marked with code 0 and the 15-to-30-days
            // registration with code 1, as well as with sequence 1.
            SETDENCD_LOC(ct, 00);

            HOKEN_ELSE_IF((nNyuinKikan_Nissuu <= 30));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref o, (0 + GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 1, 207)));
            HOKEN_ELSE();
            ADD(ref o, 207);
            HOKEN_END_IF();

            SET_NUM(ref x, "15日以上30日以内");
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref ct, ref rec);

            SET_HOKEN_SEQ(ct, 1);
            SETDENCD_LOC(ct, 1);
            HOKEN_END_IF();
            HOKEN_END_IF(); //HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE))
            bool HasTokuteiJikan = false;
            bool HasTokuteiYouJitsu = false;

            // （４）の算定 ---------------------------------------------------------------------------- start
            if (TokuteiJikanRegistZumi)
                HasTokuteiJikan = true;
            if (TokuteiYouJituRegistZumi)
                HasTokuteiYouJitsu = true;
            x += HasTokuteiJikan ? "\r\n特定時間入退院減算" : "";
            x += HasTokuteiYouJitsu ? "\r\n特定曜日入退院減算" : "";

            // rec is an out parameter here; o goes in with the points built up so far and comes
            // back with the 180-day reduction applied.
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref o, y);

            // From the fixed lower date on, a 5472 prescription sets code 6 on rec when a 5378
            // prescription also exists, and code 4 otherwise. Each code is set only when
            // GETDENCD_LOC returns nonzero for it, and rec here is the record returned by the
            // 180-day helper.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001L, (long)HokenDefined.KEISAN_END_DATE));
            ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5472u);
            HOKEN_IF(HOKEN_EXIST(ct));
            ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378u);
            HOKEN_IF(HOKEN_EXIST(ct));
            HOKEN_IF(GETDENCD_LOC(rec, 6) != 0);
            SETDENCD_LOC(rec, 6);
            HOKEN_END_IF();
            HOKEN_ELSE(); //HOKEN_IF(HOKEN_EXIST(ct));
            HOKEN_IF(GETDENCD_LOC(rec, 4) != 0);
            SETDENCD_LOC(rec, 4);
            HOKEN_END_IF();
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(ct));
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(ct));
            HOKEN_END_IF(); //CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001L, (long)HokenDefined.KEISAN_END_DATE)

            // （４）の算定 ---------------------------------------------------------------------------- end

            ct = SBL_SEARCH_1_BY_LC(rec, 5930u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // n finds the ID_SUUJI_SHUSHOKU entry; when present, its date bounds the
            // repeat-admission window instead of the stay length.
            n = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //２０００点未満に対する複数回入院の算定 ---------------------------------------------------------------- start

            bool AndBlnIf = false;
            // AndBlnIf is worked out with plain ifs before the HOKEN_IF below. The window is one
            // month from H2604_START_DATE and three months before it. Without n, a stay of exactly
            // 1 month and 0 days still qualifies, but 1 month and 3 days does not.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if (HOKEN_EXIST(n))
                {
                    if (CHECK_KIKANNAI(HokenDefined.R_1MONTH, n) != 0)
                    {
                        AndBlnIf = true;
                    }
                }
                else
                {
                    if (nNyuinKikan_Month < 1 || nNyuinKikan_Month == 1 && nNyuinKikan_Day == 0)
                    {
                        AndBlnIf = true;
                    }
                }
            }
            else
            {
                if (HOKEN_EXIST(n))
                {
                    if (CHECK_KIKANNAI(HokenDefined.R_3MONTH, n) != 0)
                    {
                        AndBlnIf = true;
                    }
                }
                else
                {
                    if (nNyuinKikan_Month < 3 || nNyuinKikan_Month == 3 && nNyuinKikan_Day == 0)
                    {
                        AndBlnIf = true;
                    }
                }
            }


            // Only with the 5930 entry and a qualifying window is addition 244 added to o, using
            // GETTEN_CODE with 100 passed in, and registered. n is passed by ref, so it may no
            // longer hold the search result.
            HOKEN_IF(HOKEN_EXIST(ct));

            HOKEN_IF(AndBlnIf);

            ADD(ref o, (0 + GETTEN_CODE(HokenDefined.CM_KASAN, 244, 0, 100)));
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 244, 0, ref n, ref rec);
            HOKEN_END_IF(); //HOKEN_IF(AndBlnIf)
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(ct))

            //２０００点未満に対する複数回入院の算定 ---------------------------------------------------------------- end

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2604_START_DATE) &&
                isAgeOver75);
            // Between H1804_START_DATE and H2604_START_DATE, this replaces the whole accumulated
            // total rather than adding to it, and marks 113/1478 with code 6.
            SET_NUM(ref o, 0 + GETTEN_CODE(113, 1478, 0, 928));
            SETDENCD_CODE(rec, 113, 1478, 6);
            HOKEN_END_IF(); //HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2604_START_DATE) && isAgeOver75)

            // o is final here; nothing below changes it, and the label in x is attached right
            // after.
            SANTEI(o);

            cm_AppendNyuinKikanStrToKoumokuMei(rec, x);

            ct = SBL_SEARCH_1_BY_LC(rec, 6326u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            n = SBL_SEARCH_1_BY_LC(rec, 6327u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Between H2404_START_DATE and H2604_START_DATE, x is copied into SEQ3 slot 20, 21 or
            // 22. Slot 22 needs entries 6326 and 6327 under logic 4541, slot 20 needs 6326 without
            // 6327, and slot 21 is used when only 6327 applies.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(ct) && logic == 4541);
            HOKEN_IF(HOKEN_EXIST(n));
            SET_HOKEN_SEQ3_STR(rec, 22, x);
            HOKEN_ELSE();
            SET_HOKEN_SEQ3_STR(rec, 20, x);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(n));
            SET_HOKEN_SEQ3_STR(rec, 21, x);
            HOKEN_IF(isAgeOver75);
            SETDENCD_CODE(rec, 113, 1478, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();


            // All remaining add-ons run only when cm_Gaihaku returns false for this record, with y
            // as its comparison base.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), y, HokenDefined.TRUE));

            ct = SBL_SEARCH_1_BY_LC(rec, 18024u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            n = SBL_SEARCH_1_BY_LC(rec, 6276u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Entry 18024 is registered with its master points and code 2 only when 6276 is
            // present and the date is before H2404_START_DATE; otherwise it is given the HO_MUKOU
            // state.
            HOKEN_IF(HOKEN_EXIST(ct));
            HOKEN_IF(HOKEN_EXIST(n) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));

            SBL_SANTEI(ct, rec, 18024u, MASTER_TEN(ct), 1);
            SETDENCD_LOC(ct, 2);
            HOKEN_ELSE(); //HOKEN_IF(HOKEN_EXIST(n) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
            SBL_JYOUTAI_KETUSTEI(ct, 18024u, HokenDefined.HO_MUKOU);
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(n) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
            HOKEN_END_IF(); //HOKEN_IF(HOKEN_EXIST(ct));

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE));
            cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();	// 入院時医学管理強化加算

            //入院特別加算
            cm_ShoukaiGairai_Kasan(rec, logic, HO_FLAG());				// 紹介外来支援
            cm_KyuseiKiByouin_Kasan(rec, logic, HO_FLAG());			// 急性期患者支援病院加算
            cm_KyuseiKiTokuteiByouin_Kasan(rec, logic, HO_FLAG());		// 急性期患者支援特定病院加算
            cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());			// 緊急医療体制管理加算
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());		// 在宅患者受入加算
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());				// 診療録管理体制加算
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), l);			// 乳幼児加算・幼児加算

            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), i);
            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());		// 難病患者受入加算、二類感染症患者受入加算

            // hikyo_flg is true for dates before H2204_START_DATE and false from then on, and it
            // is passed to the severe-patient addition helper.
            bool hikyo_flg = true;
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref hikyo_flg, false);

            HOKEN_END_IF(); //HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), hikyo_flg);// 超重症者加算、準超重症者加算
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), i);				// 看護補助加算

            // Night-shift nursing is handled only for dates before H1804_START_DATE, with logic
            // cast to int for that helper.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            YAKAN_KINMU_KANGO(rec, (int)logic);
            HOKEN_END_IF(); //HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));

            cm_Chiiki_Kasan(rec, logic, HO_FLAG());						// 地域加算
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());				// 療養環境加算等
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
            cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
            cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
            cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());

            // The neonatal management addition helper is called only before H2204_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
            cm_ShinseijiNyuinIryouKanri_Kasan(rec, logic, HO_FLAG());	// 新生児入院医療管理加算
            HOKEN_END_IF();

            cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
            cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());

            cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());	//がん診療連携拠点病院加算

            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());		//栄養管理実施加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());		//医療安全対策加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());
            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
            cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

            // These two later-elderly helpers are called only before H2204_START_DATE; the helpers
            // after them run for any date.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE));
            cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());		//後期外来緊急入院診療加算
            cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());					//後期退院調整加算
            HOKEN_END_IF();

            cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());	//後期高齢者総合評価加算
            cm_KyuseikiKangoHojyo_Kasan(rec, logic, HO_FLAG());	//急性期看護補助体制加算
            cm_EiyouSupportTeam_Kasan(rec, logic, HO_FLAG());	//栄養サポートチーム加算

            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG()); // 救急患者連携搬送加算

            cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());	//呼吸ケアチーム加算
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());	//強度行動障害入院医療管理加算
            cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());	//重度アルコール依存症入院医療管理加算
            cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());	//摂食障害入院医療管理加算
            cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());	// 急性期病棟等退院調整加算

            // Last add-on before the cm_Gaihaku block closes.
            cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());   //後発医薬品使用体制加算 202304

            HOKEN_END_IF(); //HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), y, HokenDefined.TRUE));
        }
    }
}
