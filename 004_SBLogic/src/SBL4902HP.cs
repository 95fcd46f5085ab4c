/*
 * Handles logic 0-4902 with no record-specific computation. CalcHP_Core makes one SBL_SANTEI_CK
 * call on the current rec and logic, with the same fixed arguments as SBL4892HP. The other members
 * return the fixed logic list, an empty past-logic list and the default phase, or forward to the
 * base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("bedd211f-1699-4a6a-9f88-3c4a62180883")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4902HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic in GetLogicsHP converts this single entry into the numeric logic list.
        /// </summary>
        private string[] MyLogic = { "0-4902" };           // 対象ロジックNoを入れる
        /// <summary>
        /// Being empty, ReadPast reports that no past-count logics are needed for this logic.
        /// </summary>
        private string[] MyReadPast = new string[0];        // 過去の算定回数を取得するロジックNoを入れる
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; // 適用法ロジック

        // コンストラクタ
        public SBL4902HP()
        {
        }

        /// <summary>
        /// 処理対象とするロジック番号
        /// </summary>
        /// <returns>ロジック番号一覧</returns>
        public override UInt32[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }

        /// <summary>
        /// 算定回数超過チェックに必要なロジック一覧
        /// </summary>
        /// <returns>ロジック一覧</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">レセ電からの引数</param>
        public override void Init(System.Object[] oVT)
        {
            // マスタ取得に必要なので初期化(開始日・終了日を各ロジックへ渡す)
            base.Init(oVT);
        }

        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns>開始日(YYYYMMDD)</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns>終了日(YYYYMMDD)</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 算定に適用する点数マスタを返す
        /// </summary>
        /// <returns>経科の種類と対応点数マスタ</returns>
        public override Int16 SBPhase()
        {
            return (MySBPhase);
        }

        /// <summary>
        /// ロジック個別の算定
        /// </summary>
        /// <param name="AlgoHandle">算定ロジックハンドル</param>
        /// <param name="AlgoRec">
        /// RECE-C：対象レコード番号
        /// RECE-H：被保険者レコード情報
        /// RECE-P：HP施術レコード番号
        /// RECE-T：対象レコード番号
        /// </param>
        /// <param name="Algologic">開始レコード番号</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // CalcHP adds nothing itself and passes all four arguments unchanged to the base
            // class.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The whole computation is this one call, and its fixed arguments are the same for
            // every record; only rec and logic vary.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 2, logic, 0);
        }
    }
}
