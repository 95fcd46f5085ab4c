/*
 * Computes a consumption-tax line for the current receipt record as a COM-visible logic class. It
 * covers logic codes 997, 984, 989 and 991 in the SHOUHIZEI phase and starts at STARTDATE_202410.
 * CalcHP_Core first filters out records it does not handle. It then decides whether a tax line
 * must be written, by looking for existing tax rows after the current one and comparing visit
 * numbers. Next it totals points for the visit and for the prescription, and picks the taxable
 * subtotal by receipt kind: combined, selected-care only, or ordinary. It multiplies that subtotal
 * by the per-visit rate from drsutil.dll, or by GET_SHOUHIZEI_RITU when that fails, rounds by the
 * fraction mode, and writes the row through KASAN_CK_AND_SETLOC. IsSenteiRyoyoTotal and
 * GetKyouseiSanteiLoc are helpers that CalcHP_Core calls.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Text;

namespace SBLogic
{
    /// <summary>
    /// With ClassInterfaceType.None, COM gets no automatic class interface, so COM callers reach
    /// the class through ISBLogicHP.
    /// </summary>
    [
        AutomationProxy(false)
    ,   ClassInterface(ClassInterfaceType.None)
    ]
    public class SBL997ShouhizeiHP_JALTAZO202410 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {
        #region 消費税の算定

        [DllImport("drsutil.dll")]
        private static extern int GetShouhizeiRateByCvisit(uint n, uint comeh, StringBuilder retStr, int size);

        /// <summary>
        /// CalcHP_Core tests logic against 991 and 997, and both of those values appear in this
        /// list.
        /// </summary>
        private string[] MyLogic = { "0-997", "0-984", "0-989", "0-991" };
        private string[] MyReadPast = { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_SHOUHIZEI;

        // 増減点（軽減分）の項目コード
        private readonly int NCODE_KEIGEN = 357;
        // 算定点数（選定療養分）の項目コード
        private readonly int NCODE_SENTEI = 383;

        #region そのまま移行しているメソッド

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        #endregion

        #region 日付に依存する処理
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>開始日の定義</summary>
        public override long STARTDATE()
        {
            return STARTDATE_202410;
        }
        /// <summary>終了日の定義</summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 算定ロジック
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int i, h;
            decimal wite_id_12 = 0;
            decimal wShouhizei = 0;
            int wrate = 0, madoshin_no;
            CHokenPtr hp = new CHokenPtr();

            // Logic 991 handles only self-pay records that have no 6161 row. Any other record
            // returns before anything is changed.
            if (logic == 991)
            {
                // 保険が自費でなければ対象外
                if (HOKEN_HOUBETSU_IsJihi(rec) == 0)
                {
                    return;
                }

                // 保険に該当する項目があれば対象外
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6161, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    return;
                }
            }

            // 以下は増減点の場合のみの条件
            if (hp[rec].id_9 == HokenDefined.CM_KASAN)
            {
                // 対象外の項目コード
                if (hp[rec].id_6 == 151 || hp[rec].id_6 == NCODE_KEIGEN || hp[rec].id_6 == NCODE_SENTEI)
                {
                    return;
                }
            }

            // h is reused later. When the 6142 row exists and GroupLC is 1, h is set to NOT_EXIST,
            // so HOKEN_EXIST(h) in either branch below takes its ELSE path and sets the update
            // flag.
            h = CHECK_LC(HokenDefined.R_1REC, 6142);
            HOKEN_EXIST(h);
            HOKEN_IF(pair.GroupLC == 1);
            SET_NUM(ref h, HokenDefined.NOT_EXIST);  // その点数行を無効にする
            HOKEN_END_IF();

            // 軽減・選定を組み合わせたレセプトであることを判定
            bool isNijuGensen = CHECK_LC(HokenDefined.R_1REC, 16738) != -1;

            // 選定療養のみのレセプトであることを判定
            bool isSenteiRyoyo = IsSenteiRyoyoTotal(rec);

            // 算定する消費税空行
            int calcShouhizeiCommentCode = HokenDefined.CM_KOWAKE_SHOUHIZEI;

            // 軽減・選定を組み合わせたレセプトとして扱うかどうかを示す
            bool gettingShouhizeiFromMC07Ptr = isNijuGensen;
            // 消費税更新フラグを示す
            bool updatingShouhizeiCommentFlg = false;

            System.Text.StringBuilder wSz0Bld = new System.Text.StringBuilder(64);
            // The rate comes back as text. The literal "-1" means no rate was found, which the
            // check below and the later check both rely on.
            GetShouhizeiRateByCvisit(0, hp[rec].comeh_no, wSz0Bld, 16);

            // 消費税率が取得できない場合の税率
            float wRate = 0;
            // Only this check sets wRate. When the lookup fails, the combined-receipt path is also
            // dropped, so the ordinary or selected-care path runs instead.
            if(wSz0Bld.ToString() == "-1")
            {
                wRate = GET_SHOUHIZEI_RITU(rec);
                gettingShouhizeiFromMC07Ptr = false;
            }

            if (gettingShouhizeiFromMC07Ptr)    // 軽減・選定を組み合わせたレセプト
            {
                // HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls must stay balanced.
                // Plain C# statements between them still run every time, which is why the row
                // edits below are wrapped in HO_FLAG() checks.
                HOKEN_IF(HOKEN_EXIST(h));

                i = LOCATE_LC(HokenDefined.R_AFTER | HokenDefined.R_ORG_SHOHOU, 16738);

                // Walks later rows with code 16738 and stops at the first one whose hdl_shouhizei
                // is neither 1 nor 49. The flag stays false only when such a row exists and has
                // the same visit number as rec.
                if (HO_FLAG() && HOKEN_EXIST(i))
                {
                    while (HOKEN_EXIST(i))
                    {
                        if (hp[i].status.hdl_shouhizei != 1 && hp[i].status.hdl_shouhizei != 49)
                        {
                            break;
                        }

                        i = LOCATE_LC_FROM_LOC(HokenDefined.R_AFTER | HokenDefined.R_ORG_SHOHOU, i, 16738);
                    }
                }

                HOKEN_IF(HOKEN_NOT_EXIST(i));
                SET_NUM(ref updatingShouhizeiCommentFlg, true);
                // 窓口負担違いで消費税記載が存在しないケースであれば消費税空行は必要と判定
                HOKEN_ELSE_IF(HOK_COMEH_NO(rec) != HOK_COMEH_NO(i));
                SET_NUM(ref updatingShouhizeiCommentFlg, true);
                HOKEN_END_IF();

                HOKEN_ELSE();       // 消費税空行が見つからなかったケース
                SET_NUM(ref updatingShouhizeiCommentFlg, true);
                HOKEN_END_IF();

                // 357 has the same value as NCODE_KEIGEN. The second lookup overwrites wSz0Bld, so
                // the rate checks further down read this result, not the first one.
                calcShouhizeiCommentCode = 357;
                GetShouhizeiRateByCvisit(1, hp[rec].comeh_no, wSz0Bld, 16);
            }
            else
            {
                if (isSenteiRyoyo)
                {
                    calcShouhizeiCommentCode = NCODE_SENTEI;
                }

                HOKEN_IF(HOKEN_EXIST(h));

                HOKEN_IF(CHECK_LAST_SHOHOU(rec, HokenDefined.R_1RAIIN));
                SET_NUM(ref updatingShouhizeiCommentFlg, true);
                HOKEN_END_IF();

                HOKEN_IF(logic == 997);
                i = LOCATE_LC(HokenDefined.R_AFTER | HokenDefined.R_ORG_SHOHOU, 997);

                // Same walk as the combined case, keyed on 997. A row stops the walk only if it
                // also has no 16738 row and has the same selected-care kind as rec.
                if (HO_FLAG() && HOKEN_EXIST(i))
                {
                    while (HOKEN_EXIST(i))
                    {
                        if (hp[i].status.hdl_shouhizei != 1 && hp[i].status.hdl_shouhizei != 49
                            && HOKEN_NOT_EXIST(LOCATE_LC_FROM_LOC(HokenDefined.R_1REC, i, 16738))
                            && isSenteiRyoyo == IsSenteiRyoyoTotal(i))
                        {
                            break;
                        }

                        i = LOCATE_LC_FROM_LOC(HokenDefined.R_AFTER | HokenDefined.R_ORG_SHOHOU, i, 997);
                    }
                }

                HOKEN_IF(HOKEN_NOT_EXIST(i));
                SET_NUM(ref updatingShouhizeiCommentFlg, true);
                HOKEN_ELSE_IF(HOK_COMEH_NO(rec) != HOK_COMEH_NO(i));
                SET_NUM(ref updatingShouhizeiCommentFlg, true);
                HOKEN_END_IF();
                HOKEN_END_IF();

                HOKEN_ELSE();       // 消費税空行が見つからなかったケース
                SET_NUM(ref updatingShouhizeiCommentFlg, true);

                HOKEN_END_IF();
            }

            HOKEN_IF(HokenDefined.GS.SHOUHIZEI_KEISAN);
            HOKEN_IF(updatingShouhizeiCommentFlg);

            // 消費税の算定
            int tmp_kikan;
            float id_Sum_3;  /* 合計点数(3) */
            float id_Sum_4;  /* 合計点数(4) */
            float id_Sum_5;  /* 合計点数(5) */
            float wid_Sum_3;  /* 合計点数(3) */
            float wid_Sum_4;  /* 合計点数(4) */
            float wid_Sum_5;  /* 合計点数(5) */

            // Names starting with id_ total the visit (R_1RAIIN), and names starting with wid_
            // total the prescription (R_1SHOHOU). The third column is the all-codes total, the
            // fourth the 16738 rows and the fifth the 16464 rows.
            COUNT_SUM_LC(HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC, new uint[] { HokenDefined.LC_ALL_CHECK, 0 }, 15, out tmp_kikan, out id_Sum_3);
            COUNT_SUM_LC(HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC, new uint[] { 16738, 0 }, 15, out tmp_kikan, out id_Sum_4);
            COUNT_SUM_LC(HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC, new uint[] { 16464, 0 }, 15, out tmp_kikan, out id_Sum_5);
            COUNT_SUM_LC(HokenDefined.R_1SHOHOU | HokenDefined.R_MUKOU_MUSHI_REC, new uint[] { HokenDefined.LC_ALL_CHECK, 0 }, 15, out tmp_kikan, out wid_Sum_3);
            COUNT_SUM_LC(HokenDefined.R_1SHOHOU | HokenDefined.R_MUKOU_MUSHI_REC, new uint[] { 16738, 0 }, 15, out tmp_kikan, out wid_Sum_4);
            COUNT_SUM_LC(HokenDefined.R_1SHOHOU | HokenDefined.R_MUKOU_MUSHI_REC, new uint[] { 16464, 0 }, 15, out tmp_kikan, out wid_Sum_5);
            if (gettingShouhizeiFromMC07Ptr)
            {
                id_Sum_3 = id_Sum_4;
                
                wid_Sum_3 = wid_Sum_4;
            }
            else if (isSenteiRyoyo)
            {
                id_Sum_3 = id_Sum_5;

                wid_Sum_3 = wid_Sum_5;
            }
            else
            {
                // Example: an all-codes total of 10000, minus 16738 rows of 2000 and 16464 rows of
                // 1500, gives 6500. An existing 383 row worth 300 then brings it to 6200. The
                // search with 5 adjusts the visit total, and the search with 6 adjusts the
                // prescription total.
                id_Sum_3 -= id_Sum_4 + id_Sum_5;
                
                wid_Sum_3 -= wid_Sum_4 + wid_Sum_5;
                h = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, NCODE_SENTEI, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(h))
                {
                    id_Sum_3 -= hp[h].id_sum;
                }

                h = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, NCODE_SENTEI, 0, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(h))
                {
                    wid_Sum_3 -= hp[h].id_sum;
                }
            }


            // This reads the string left by the latest lookup. Both branches produce a fraction:
            // the text "10" becomes 10/100 = 0.10, and a fallback of 0.1 becomes R4SHA5NYU(10) =
            // 10, then 0.10.
            if (wSz0Bld.ToString() == "-1")
            {
                /* 取れない場合は直に計算する */
                SET_NUM(ref wrate, R4SHA5NYU(wRate * 100));
                SET_NUM(ref wite_id_12, (decimal)wrate / 100);
            }

            else
            {
                /* 来院ごとの消費税率を得る */
                wite_id_12 = decimal.Parse(wSz0Bld.ToString()) / 100;
            }

            // && binds tighter than ||, so this reads as (visit total nonzero and
            // GB_JIHI_SHOUHIZEI_UCHI_SOTO == 2) or prescription total nonzero.
            HOKEN_IF(id_Sum_3 != 0 && HokenDefined.GB01.GB_JIHI_SHOUHIZEI_UCHI_SOTO == 2 || wid_Sum_3 != 0);

            madoshin_no = GET_SHOUHIZEI_HASUU(rec); /* 窓口負担端数計算区分 */

            // Only the visit subtotal is taxed. Example: 6200 × 0.10 = 620. The prescription
            // subtotal only gates this block.
            SET_NUM(ref wShouhizei, (decimal)id_Sum_3 * wite_id_12);

            // 窓口負担端数計処理
            HOKEN_IF(madoshin_no == 1);    /* 切り捨て */
            // h receives the location of the written row, which the HOKEN_IF below checks. A
            // madoshin_no outside 1 to 6 writes nothing.
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN, 1, HokenDefined.CM_KASAN, calcShouhizeiCommentCode, (long)KIRISUTE(wShouhizei), ref h);

            HOKEN_ELSE_IF(madoshin_no == 2);    /* 四捨五入 */
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN, 1, HokenDefined.CM_KASAN, calcShouhizeiCommentCode, (long)R4SHA5NYU(wShouhizei), ref h);

            HOKEN_ELSE_IF(madoshin_no == 3);    /* 切り上げ */
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN, 1, HokenDefined.CM_KASAN, calcShouhizeiCommentCode, (long)KIRIAGE(wShouhizei), ref h);

            HOKEN_ELSE_IF(madoshin_no == 4);    /* 十円未満切り捨て */
            // Divides by 10, rounds, then multiplies by 10. For example, 1234.5 becomes 123.45,
            // then 123, then 1230 when KIRISUTE drops the fraction as its comment states.
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN, 1, HokenDefined.CM_KASAN, calcShouhizeiCommentCode, (long)(KIRISUTE(wShouhizei / 10) * 10), ref h);

            HOKEN_ELSE_IF(madoshin_no == 5);    /* 十円未満四捨五入 */
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN, 1, HokenDefined.CM_KASAN, calcShouhizeiCommentCode, (long)(R4SHA5NYU(wShouhizei / 10) * 10), ref h);

            HOKEN_ELSE_IF(madoshin_no == 6);    /* 十円未満切り上げ */
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN, 1, HokenDefined.CM_KASAN, calcShouhizeiCommentCode, (long)(KIRIAGE(wShouhizei / 10) * 10), ref h);

            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(h) && h >= 0);   /* 点数行追加 */

            if (HO_FLAG())
            {
                hp[h].status.ten_ga_kingaku = 1;
                if (wShouhizei < 0)
                {
                    // A negative tax flips the sign of the stored amount.
                    hp[h].id_sum *= -1;
                }

                // If a 19064 row exists, its id_14 is truncated to long and replaces the computed
                // amount.
                i = GetKyouseiSanteiLoc(gettingShouhizeiFromMC07Ptr, h);
                if (HOKEN_EXIST(i))
                {
                    long work = (long)hp[i].id_14;
                    hp[h].id_sum = work;
                }
                UInt32[] logics = { logic, hp[h].logic_code2, 0 };
                SET_PRITY(logics, logics.Length, h);
                // Keeps the taxed visit subtotal on the new row.
                hp[h].id_12 = id_Sum_3;
            }
            // 保険の場合は自費に変更する
            if (HOKEN_HOUBETSU_IsShuhoken(h) != 0 ||
                HOKEN_HOUBETSU_IsKouhi(h) != 0 ||
                HOKEN_HOUBETSU_IsKenKouhi(h) != 0)
            {
                CHANGE_JIHI(h);
            }

            /* 消費税が０円の場合は消費税額を０にする */
            SET_NUM(ref i, LOCATE_CODE(HokenDefined.R_1SHOHOU, HokenDefined.CM_KASAN, HokenDefined.CM_KOWAKE_SHOUHIZEI));
            // Clears id_12 on an existing zero-amount tax row in the prescription, unless it is
            // the row just written or has tensuu_ga_keisansareta set. The same is done for 357
            // below.
            HOKEN_IF(HOKEN_EXIST(i) && h != i && hp[i].id_sum == 0 && hp[i].status.tensuu_ga_keisansareta == 0);
            if (HO_FLAG())
            {
                hp[i].id_12 = 0;
            }
            HOKEN_END_IF();
            SET_NUM(ref i, LOCATE_CODE(HokenDefined.R_1SHOHOU, HokenDefined.CM_KASAN, NCODE_KEIGEN));
            HOKEN_IF(HOKEN_EXIST(i) && h != i && hp[i].id_sum == 0 && hp[i].status.tensuu_ga_keisansareta == 0);
            if (HO_FLAG())
            {
                hp[i].id_12 = 0;
            }
            HOKEN_END_IF();


            // These four END_IFs close, from inside out, the blocks opened for h, the sums
            // condition, updatingShouhizeiCommentFlg and SHOUHIZEI_KEISAN.
            HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_END_IF();
        }

        // レセプトが選定療養のみかどうかの判定
        private bool IsSenteiRyoyoTotal(int rec)
        {
            // Searching from rec with 16464 and 8 decides the receipt kind. CalcHP_Core also calls
            // this for other rows to compare their kind.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16464, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                return true;
            }

            return false;
        }

        private int GetKyouseiSanteiLoc(bool Keigen, int loc)
        {
            // Holds the locations found by the search. count limits how many entries are read.
            Array al = new int[10];
            int count = SBL_SEARCH_BY_LC(loc, 19064, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref al);
            int main = -1;
            int misc = -1;
            int base_ = -1;
            // Keeps the first row for each id_12 value: 1, 2, or 0.
            for (int i = 0; i < count; i++)
            {
                int checkLoc = (int)al.GetValue(i);
                if (hoken[checkLoc].id_12 == 1) //係数
                {
                    if (misc == -1)
                    { misc = checkLoc; }

                }
                else if (hoken[checkLoc].id_12 == 2)    //算定点数
                {
                    if (base_ == -1)
                    { base_ = checkLoc; }

                }
                else if (hoken[checkLoc].id_12 == 0 && main == -1)  //増減点
                { main = checkLoc; }
            }
            // Example: rows at 40, 41 and 42 with id_12 0, 2 and 1. Keigen true returns 41 and
            // false returns 42. With only the row at 40, either call returns 40, and with no rows
            // the result is -1.
            if (!Keigen)
            {
                if (misc != -1)
                { return misc; }

            }
            else
            {
                if (base_ != -1)
                { return base_; }

            }
            return main;
        }

        #endregion

        #endregion

    }
}
