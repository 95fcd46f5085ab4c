/*
 * Rule 14056 on the SBLBaseHP_JALTAZO201804 base. Its rule body is a single SBL_SANTEI_CK call on
 * the current record, passing 1 and MASTER_TEN(rec). The class carries no COM attributes. The
 * remaining members return the fixed fields or forward to the base unchanged.
 */
using System;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 
    /// </summary>
    public class SBL14056HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        ///   {log}
        /// </summary>
        string[] MyLogic = { "0-14056" };

        /// <summary>
        ///   {読み込み過去日}
        /// </summary>
        string[] MyReadPast = { "14056,月,0,1,14056,0,0,0,1" };

        /// <summary>
        /// SB局面番号
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14056HP_JALTAZO201804() : base() { }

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
            // One entry, with 14056 in both the first and fifth fields.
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
            // Nothing is added before or after the base call, so the measuring values and any
            // timing are left entirely to the base.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The 2, 0, 80, 0, 96 run matches what SBL4200HP and SBL4221HP pass to this helper.
            // Here the next value is 1, and the points come from MASTER_TEN(rec).
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, MASTER_TEN(rec));
        }
    }
}
