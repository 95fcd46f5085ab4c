/*
 * Registers rule 1064 as a COM-visible SBLBaseHP subclass whose only work of its own is one
 * SBL_YUKOU_HI_TEN_LC call on the current record. GetLogicsHP, ReadPast and SBPhase return the
 * fixed field values. Init, STARTDATE, ENDDATE and CalcHP pass straight through to the base class,
 * so CalcHP_Core reads the base's rec and logic state.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach
    /// this object through ISBLogicHP. The fixed Guid keeps its class ID the same across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("a80fef23-7aa9-41c9-b1e8-a31d7e7d6a76")]
    public class SBL1064HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        ///   {log}
        /// </summary>
        string[] MyLogic = { "0-1064" };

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
        public SBL1064HP() : base() { }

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
            // Returns the empty MyReadPast array rather than null, so callers get zero entries to
            // load.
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
            // The whole rule is this one call. rec and logic come from the base state, and 5 and 2
            // are the only non-zero settings passed.
            SBL_YUKOU_HI_TEN_LC(rec, 5,0,0,0,0,0, logic, 2);
        }
    }
}
