/*
 * Rule 1074 counts matching lines for the current record, builds a total entry with
 * MAKE_TOTAL_MARUME and records an item count on it. In DPC-only mode during a deferred call,
 * CalcHP_Core first stops early when the stored result for 992 carries the HO_MUKOU bit. It then
 * counts with SBL_COUNT_SUM_LC_MARUME, and that count drives a HOKEN_IF branch. With two or more
 * lines, the total uses a GETTEN point value. With fewer, it uses the summed points. The other
 * members return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// No class interface is generated, so COM clients bind through ISBLogicHP under this fixed
    /// Guid.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("5a1bf881-32df-4555-a5eb-be8bcecd7d4f")]
    public class SBL1074HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        ///   {log}
        /// </summary>
        string[] MyLogic = { "0-1074" };

        /// <summary>
        ///   {読み込み過去日}
        /// </summary>
        string[] MyReadPast = {};

        /// <summary>
        /// SB局面番号
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1074HP() : base() { }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>logic番号配列</returns>
        public override UInt32[] GetLogicsHP()
        {
            //logic番号を配列に格納して返す
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>読取過去日配列</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oVT">引数</param>
        public override void Init(object[] oVT)
        {
            //送られた引数をもとに適用開始日を初期化。MCに送るのは最後。
            base.Init(oVT);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>適用開始日</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>適用終了日</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>SB局面番号</returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="AlgoHandle">パフォーマンス測定用：アルゴハンドル</param>
        /// <param name="AlgoRec">パフォーマンス測定用：アルゴレコード</param>
        /// <param name="Algologic">パフォーマンス測定用：アルゴロジック</param>
        /// <param name="Algo_Hoken_if_buf">パフォーマンス測定用：アルゴ保険判定バッファ</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void CalcHP_Core()
        {
            //机上計算用
            int wserial_wk = 0;
            float wtensuu = 0;
            Int32 serial_CM_wk = 0;

            // The early-exit check applies only when the global DPC data mode is 2 and the current
            // phase is inside a deferred call. In every other case, control goes straight to the
            // count below.
            if (((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
            {//DPCOnly
                if (((IMCINF07)HokenDefined.HC07).CurrentPhaseInDeferCall == 1)
                {
                    wserial_wk = GETRONRIKEKKA(rec, 992);
                    // This is a bit test, not an equality test. A result that has the HO_MUKOU bit
                    // set alongside other bits also ends the method here, before any total is
                    // made.
                    if ((wserial_wk & HokenDefined.HO_MUKOU) != 0)
                    {
                        return;
                    }
                }
            }

            // KENSA_MARUME2 chooses 6 or 5 for the fourth argument. wserial_wk is reused from the
            // 992 lookup and now receives the count, while wtensuu receives the summed points.
            SBL_COUNT_SUM_LC_MARUME(rec, new UInt32[] { logic, 0 }, 2, (KENSA_MARUME2(rec) ? 6 : 5), 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN, out wserial_wk, out wtensuu);
            // The braces below are plain blocks that C# always runs in order. Any choice between
            // them rests on HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF, so these calls must stay paired
            // and in this order. A count of 3 meets this test, and a count of 1 does not.
            HOKEN_IF(wserial_wk >= 2);
            {
                Int32 wo2_wk = // 1048 「抽出対象」(１行目), 1049 「抽出対象」(２行目以降) から判定
                    (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN;

                // In this branch the point value comes from GETTEN on 1074 instead of wtensuu. The
                // count still comes from the count step.
                serial_CM_wk = MAKE_TOTAL_MARUME(wo2_wk, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN
                    , HokenDefined.TOTAL_KENSA1_BASE, wserial_wk/*医師区分共通*/, GETTEN(rec, 1074, 71, 3600, 1, HokenDefined.TEN_SYUYOU_MARKER1()));
                KENSAKOUMOKUNUMSTR_IJYOU(serial_CM_wk, 2);
            }
            HOKEN_ELSE();
            {
                Int32 wo2_wk = // 1048 「抽出対象」(１行目), 1049 「抽出対象」(２行目以降) から判定
                    (KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN;

                serial_CM_wk = MAKE_TOTAL_MARUME(wo2_wk, new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN
                    , HokenDefined.TOTAL_KENSA1_BASE, wserial_wk/*医師区分共通*/, wtensuu);
                // Uses the HANI variant with -1 and -1, where the first branch used the IJYOU
                // variant with 2.
                KENSAKOUMOKUNUMSTR_HANI(serial_CM_wk, -1, -1);
            }
            HOKEN_END_IF();
            return;
        }
    }
}
