/*
 * Computes the add-on for logic 1912 on the current record. It finds the parent item and a related
 * KENSANAIYOU_MAX item, and may redirect a 1104 item to this logic. If either found item has a
 * different prescription and no 5867 item exists, it reduces points by GENNGAKU at 0.9. It then
 * adds a newborn or infant percentage that depends on the date, stores the difference with the old
 * total at the parent location, and schedules a deferred call when at least two 4932 items exist.
 * Local state such as hospitalIdx, khusi2 and the two point totals carries results from each step
 * to the next.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    /// <summary>
    ///  HP増減価計算クラス (レセプト試算用)
    /// </summary>
	[Guid("A061FC0A-E05B-429b-A33F-048082F43693")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1912HP : SBLBaseHP, ISBLogicHP
    {
        #region フィールド
        private string[] MyLogic = { "0-1912" };
        /// <summary>
        /// Past data for this logic's month under names 1912, 5995, 5996 and 5997, using the layout
        /// described for ReadPast.
        /// </summary>
        private string[] MyReadPast = { "1912,月,0,1,1912,0,0,0,1",
                                        "1912,月,0,1,5995,0,0,0,1",
                                        "1912,月,0,1,5996,0,0,0,1",
                                        "1912,月,0,1,5997,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion
        public SBL1912HP(){
        }// ....... fin constructor SBL1912HP

        #region その他インターフェース
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }// ....... fin Init

        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        #endregion

        #region SBLogicHPメソッド
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }// ....... fin CalcHP
        #endregion

        #region ロジック部
        protected override void CalcHP_Core()
        {
            int nenreiLimit = 0;
            int khi = 0, khusi2 = 0;
            string mess = "";
            int hospitalIdx = 0;
            Array algo_top = new int[5];
            double syoni_percent = 0.0;
            double kasan_rate = 0.0;
            double old_kasan_ten;
            double new_shotei_ten = 0.0;
            int xYouki = 0;
            // Records whose master point is above a non-zero id_sum get no add-on. For example,
            // 100 against 80 returns at once, while an id_sum of 0 never returns here.
            long f0084_00 = hoken[rec].MASTER_TEN();
            double f4174 = hoken[rec].id_sum;

            // 増減価しないデータ
            if ((f0084_00 > f4174) && (f4174 != 0))
            {
                return;
            }

            // A result of 2 adds R_SAME_HOKEN3 to khusi2, so that flag reaches the parent search
            // and the later KENSANAIYOU_MAX search.
            if (CheckHokenChigai(rec) == 2)
            {
                khusi2 |= HokenDefined.R_SAME_HOKEN3;
            }
            // hospitalIdx becomes the location where the add-on is stored later. It is searched by
            // the parent's ID3 and NCODE with same-site and R_MUKOU_MUSHI_REC flags.
            hospitalIdx = SBL_SEARCH_1_BY_CODE(rec, hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(),
                                        -1, 2, 0, 80,
                                        0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0);// 親保険
            // For a result of 1, the parent search is redone with the SAME_ID_KO variant and
            // replaces the first result. R_SAME_HOKEN2 is ORed in only afterwards, so it applies
            // to the khi search but not to this one.
            if (CheckHokenChigai(rec) == 1)         //医科/歯科同一公費対応
            {
                hospitalIdx = SBL_SEARCH_1_BY_CODE_SAME_ID_KO(rec, hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(),
                                        -1, 2, 0, 80,
                                        0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0);// 親保険
                khusi2 |= HokenDefined.R_SAME_HOKEN2;
            }
            // khi starts as NOT_EXIST so that, when the condition below fails, the mismatch check
            // treats it as absent.
            khi = HokenDefined.NOT_EXIST;
            // Only when the record's SHOCHI is KENSANAIYOU_MAX with NCODE 4404 or 4418 is khi
            // searched for either of those two codes. The trailing 0 in each array follows the two
            // real entries.
            HOKEN_IF(hoken[rec].SHOCHI_ID3() == HokenDefined.KENSANAIYOU_MAX && (hoken[rec].SHOCHI_NCODE() == 4404 || hoken[rec].SHOCHI_NCODE() == 4418));
            if (CheckHokenChigai(rec) == 1)   //医科/歯科同一公費対応
            {
                SET_NUM(ref khi, SBL_SEARCH_1_BY_CODE_ARRAY_SAME_ID_KO(rec,
                                    new int[]{ HokenDefined.KENSANAIYOU_MAX, HokenDefined.KENSANAIYOU_MAX, 0 },
                                    new int[]{ 4404, 4418, 0 },
                                    new int[]{ -1, -1, 0 }, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0));
            }
            else
            {
                SET_NUM(ref khi, SBL_SEARCH_1_BY_CODE_ARRAY(rec,
                                    new int[]{ HokenDefined.KENSANAIYOU_MAX, HokenDefined.KENSANAIYOU_MAX, 0 },
                                    new int[]{ 4404, 4418, 0 },
                                    new int[]{ -1, -1, 0 }, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0));
            }
            HOKEN_END_IF();
            // Plain C# check, not a HOKEN_IF: inside the H2604 range, a 1104 item found for rec is
            // redirected to logic 1912.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                xYouki = SBL_SEARCH_1_BY_LC(rec, 1104, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(xYouki))
                {
                    RedirectLogicHP(PHALGO_STRUCT(), xYouki, 1912, 1104);	// ロジック番号1912にリダイレクト
                }
            }
            // When an LC 14371 item in category 8 exists, hospitalIdx is replaced by the item
            // found under the record's own SHOCHI ID3 and NCODE instead of the parent's.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14371, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SET_NUM(ref hospitalIdx, SBL_SEARCH_1_BY_CODE(rec, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(),
                                                        -1, 2, 0, 80, 0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            HOKEN_END_IF();
            // The total before any reduction is taken here, ahead of GENNGAKU, so both add-on
            // formulas below start from the unreduced points.
            old_kasan_ten = SUM_SHOTEI_TEN(1);
            //HP全額不一致計算ここから
            HOKEN_IF((((HOKEN_EXIST(hospitalIdx) && hoken[hospitalIdx].IS_NOT_SAME_SHOHOU(rec)) ||
                    (HOKEN_EXIST(khi) && hoken[khi].IS_NOT_SAME_SHOHOU(rec))) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5867, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));
            // HO_FLAG() chooses in C# between the reduced and the unreduced setup inside the
            // mismatch block.
            if (HO_FLAG())
            {
                // A mismatch multiplies by 0.9 through GENNGAKU with rounding type 3. The same
                // 1104 redirect runs again after it, and new_shotei_ten is the total taken
                // afterwards.
                kasan_rate = 0.9;
                GENNGAKU(kasan_rate, 3);				// 丸め区分は３
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
                {
                    xYouki = SBL_SEARCH_1_BY_LC(rec, 1104, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (HOKEN_EXIST(xYouki))
                    {
                        RedirectLogicHP(PHALGO_STRUCT(), xYouki, 1912, 1104);	// ロジック番号1912にリダイレクト
                    }
                }
                new_shotei_ten = SUM_SHOTEI_TEN(1);
            }
            else
            {
                kasan_rate = 1.0;			//乗率はなし
                // Without a mismatch the rate is 1.0 and the new total equals the old one. For
                // example, old 100 with 50% gives 150 − 100 = 50 added.
                new_shotei_ten = old_kasan_ten;
            }
            //ここまで不一致計算
            HOKEN_END_IF();

            // 乳幼児の年齢上限
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE));
            // The infant age limit is 3 from H9_START_DATE on and 2 before it. It is compared
            // against NENREI() in the HOKEN_ELSE_IF further down.
            SET_NUM(ref nenreiLimit, 3);
            HOKEN_ELSE();
            SET_NUM(ref nenreiLimit, 2);
            HOKEN_END_IF();

            // A newborn takes this branch. Infants fall to the HOKEN_ELSE_IF below, so a record
            // gets at most one of the two add-ons.
            HOKEN_IF(hoken[rec].IsSHINSEIJI());
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref syoni_percent, 0.8);
            SET_NUM(ref mess, "新生児加算");
            // Every range ends at KEISAN_END_DATE, so the ranges overlap. The branches are tested
            // in order and the first match wins, which keeps the H2804 rate ahead of H1804 and H8.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref syoni_percent, 0.6);
            SET_NUM(ref mess, "新生児加算");
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref syoni_percent, 0.3);
            SET_NUM(ref mess, "新生児加算");
            HOKEN_ELSE();
            SET_NUM(ref syoni_percent, 0.1);
            HOKEN_END_IF();
            // Added amount = rounded(old × rate × (1 + percent)) − new. For example, with old 100,
            // rate 0.9, percent 0.8 and new 90: 100 × 0.9 × 1.8 = 162, so 162 − 90 = 72.
            // hospitalIdx is passed by ref and may be changed by the call.
            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, R4SHA5NYU(old_kasan_ten * kasan_rate * (1 + syoni_percent)) - new_shotei_ten, ref hospitalIdx, mess);
            // After the add-on, rec is taken from REC(), so the 4932 search below works from that
            // record.
            if (HO_FLAG()) rec = REC();
            // Only the newborn path sets the slip total at the add-on location; the infant path
            // below does not call SETDENCD_LOC.
            SETDENCD_LOC(hospitalIdx, 1);													// 伝票合計

            // SBL_SEARCH_BY_LC fills algo_top and returns a count. Two or more 4932 hits schedule
            // the deferred 4932/18136 call.
            if (HO_FLAG() && SBL_SEARCH_BY_LC(rec, 4932, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref algo_top) >= 2)
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 4932, 18136, 1);
            }

            // Reached only when the record is not a newborn. It applies when the age is below
            // nenreiLimit, so with the limit 3, ages 0 to 2 qualify.
            HOKEN_ELSE_IF(hoken[rec].NENREI() < nenreiLimit);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref syoni_percent, 0.5);
            SET_NUM(ref mess, "乳幼児加算");
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref syoni_percent, 0.3);
            SET_NUM(ref mess, "乳幼児加算");
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref syoni_percent, 0.15);
            SET_NUM(ref mess, "乳幼児加算");
            HOKEN_ELSE();
            SET_NUM(ref syoni_percent, 0.05);
            HOKEN_END_IF();
            // Same formula as the newborn add-on. For example, with old 100, rate 1.0, percent 0.5
            // and new 100, the result is 150 − 100 = 50.
            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, R4SHA5NYU(old_kasan_ten * kasan_rate * (1 + syoni_percent)) - new_shotei_ten, ref hospitalIdx, mess);
            if (HO_FLAG()) rec = REC();

            if (HO_FLAG() && SBL_SEARCH_BY_LC(rec, 4932, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref algo_top) >= 2)
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 4932, 18136, 1);
            }

            // Closes the newborn/infant chain opened by the HOKEN_IF on IsSHINSEIJI; every
            // HOKEN_IF above is closed in order.
            HOKEN_END_IF();
        } // ....... fin CalcHP_Core
        #endregion        // ....... fin ロジック部

    }// ....... fin SBL1912HP
}
