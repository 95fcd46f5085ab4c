/*
 * Defines logic 4225 as a COM-visible class on SBLBaseHP, in the same shape as SBL14255HP.
 * GetLogicsHP parses the single standard-logic string, and ReadPast returns one weekly reload
 * entry. Init, STARTDATE, ENDDATE and CalcHP pass straight through to the base. CalcHP_Core makes
 * one SBL_SANTEI_CK call for the current rec and logic, supplying hoken[rec].MASTER_TEN() as the
 * last argument.
 */
using System;

using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    [Guid("5c2c1c05-f555-4f76-945a-8be24959157a")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4225HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4225" };        // Standard Logical(Able to use the same processing rules ) 
        /// <summary>
        /// Reload entry on a weekly (週) period; its fifth field names this same logic, 4225.
        /// </summary>
        private string[] MyReadPast = { "4225,週,0,1,4225,0,0,0,1" }; // Loading(ロジック読込)
        /// <summary>
        /// Kept at the default phase, so SBPhase reports no receipt-type-specific restriction for
        /// this logic.
        /// </summary>
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

         public SBL4225HP()
        {
        }

        #region ISBLogicHP メンバ

        public override uint[] GetLogicsHP()
        {
            // 標準ロジック取得
            return ParseMyLogic(MyLogic);

        }

        // 過去ロジック読込
        public override string[] ReadPast()
        {
            // ""を返すと再計算を実施しない
            return MyReadPast;

        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
            // コスト定義などの前処理を記述します
                 
        }

        // ロジック開始日の取得
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        // ロジック終了日の取得
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        // レセプト種別により適用を変える場合
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// All four arguments are forwarded unchanged to the base class.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); 
            // selectパターン・low_normalパターン設定などのためにbase.CalcHP()の呼び出しが必要
        }

        /// <summary>
        /// rec must be a valid index into hoken here, because MASTER_TEN is read from hoken[rec].
        /// Apart from 4 and the 1 before logic, the numeric arguments are zero.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // データチェック
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0 , 1, logic, hoken[rec].MASTER_TEN());
        }

        #endregion

    }

}
