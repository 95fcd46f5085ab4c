/*
 * Rule 4349 marks the current record HO_MUKOU unless three things hold: wintwk reaches 28, a 6083
 * record exists, and IS_GAIRAI is true. A SBL_TOKUTEIKASAN value of 2 prevents the mark.
 * CalcHP_Core builds wintwk in steps. It starts from CountTouyakuNissuInShohou, the largest day
 * count over 1058 lines reachable from the record's NAI line. Several searches can raise it to 28,
 * and a 5907 line found with 24 resets it to 0.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// Rule module for logic 4349. Its logic matches SBL4349HP_JALTAZO202004.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("891d59e7-9e78-45db-8af1-4de12161a4e8")]
    public class SBL4349HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        ///   {log}
        /// </summary>
        string[] MyLogic = { "0-4349" };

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
        public SBL4349HP() : base() { }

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
            // Empty, so no past entries are requested.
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
            Int32 wserial_wk = 0;
            Int32 wintwk = 0;
            Int32 wrow = 0;

            wintwk = 0;

            // Both lookups run first: wrow finds a NAI code line in period 6, and wserial_wk finds
            // a 5907 line with 28 in the last two slots.
            wrow = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.NAI, -1, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            wserial_wk = SBL_SEARCH_1_BY_LC(rec, 5907, 6/*レセ検索*/, 0, 0, 0, 0, 0, 0, 0, 28, 28);
            HOKEN_IF(HOKEN_EXIST(wrow));//自身に薬品コード
            {
                // The count must run before the next line overwrites wrow, since the count starts
                // from the NAI row.
                SET_NUM(ref wintwk, CountTouyakuNissuInShohou(wrow, 1058));
                // A 1058 line in the same prescription, searched with 28 and 9999, sets wintwk to
                // 28 whatever the count gave.
                SET_NUM(ref wrow, SBL_SEARCH_1_BY_LC_ID13_IN_SAMESHOHOU(wrow, 1058, 6, 0, 0, 0, 0, 0, 28, 9999, 0, 0));
                HOKEN_IF(HOKEN_EXIST(wrow));
                SET_NUM(ref wintwk, 28);
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF((hoken[rec].HOKEN_GAI() != 0) || HOKEN_EXIST(wserial_wk));//同Rec、または保険外併用療養に薬品コード
            {
                SET_NUM(ref wintwk, 28);
            }
            HOKEN_END_IF();

            // Repeats the wserial_wk test outside the if/else-if pair, so a 5907 hit sets 28 even
            // when the NAI branch ran.
            HOKEN_IF(HOKEN_EXIST(wserial_wk));//薬品コード
            {
                SET_NUM(ref wintwk, 28);
            }
            HOKEN_END_IF();

            // This is the last step that changes wintwk. A 5907 line with 24 in both slots forces
            // 0, whatever set 28 before.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 6/*レセ検索*/, 0, 0, 0, 0, 0, 0, 0, 24, 24)));
            {
                SET_NUM(ref wintwk, 0);
            }
            HOKEN_END_IF();

            // Any failing part leads to the mark. For example, wintwk 14, no 6083 record, or
            // IS_GAIRAI false each reach HO_MUKOU when SBL_TOKUTEIKASAN is not 2.
            HOKEN_IF((wintwk < 28) || !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6083, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || !hoken[rec].IS_GAIRAI());
            {
                HOKEN_IF(HokenDefined.GS.SBL_TOKUTEIKASAN != 2);
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            return;
        }

        /// <summary>
        /// 処方の一連日数合計の最大値をカウントする関数
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="slogic"></param>
        /// <returns></returns>
        public Int32 CountTouyakuNissuInShohou(Int32 loc, UInt32 slogic)
        {
            // Returns 0 before searching, which the caller's test treats as below 28.
            if (!HO_FLAG())
            {
                return 0;
            }
            Int32 voh = 0;
            Array wrow_wk = new Int32[5];
            Int32 cnt_wk = SBL_SEARCH_BY_LC(loc, slogic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref wrow_wk);

            Int32 WDayCount = 0;
            for (Int32 i = 0; i < cnt_wk; i++)
            {
                voh = (Int32)wrow_wk.GetValue(i);
                // Keeps the largest day count across the found rows, passing 134, 135 and 137 in a
                // list that ends with 0. Rows of 7 and 21 days give 21, and no rows give 0.
                WDayCount = Math.Max(WDayCount, ((IMCINF07)HokenDefined.HC07).MI_cm_CountNaifukuTouyakuryouDays(PHALGO_STRUCT(), voh, slogic, new UInt32[] { 134, 135, 137, 0 }, 0));
            }
            return WDayCount;
        }
    }
}
