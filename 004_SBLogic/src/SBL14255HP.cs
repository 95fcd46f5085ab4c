/*
 * Defines logic 14255 as a COM-visible class on SBLBaseHP. GetLogicsHP parses the one
 * standard-logic string, and ReadPast returns one reload entry. Init, STARTDATE, ENDDATE and
 * CalcHP defer to the base class. CalcHP_Core makes one SBL_SANTEI_CK call for the current rec and
 * logic, with zero as its last argument.
 */
using System;

using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    [Guid("1080F36E-3BF9-4b3f-A7E6-2BFE457FA714")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14255HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic = { "0-14255" };       // 標準ロジック(単独) 
        /// <summary>
        /// Comma-separated entry whose period field is 月, where SBL4225HP uses 週.
        /// </summary>
        private string[] MyReadPast = { "14255,月,0,1,14255,0,0,0,1" };  // 過去ロジック読込
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

       public SBL14255HP()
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
            // コスト定義などの前処理をここにコーディングします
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); 
            // selectパターン・low_normalパターン設定などのためにbase.CalcHP()の呼び出しが必要
        }

        /// <summary>
        /// Unlike SBL4225HP, this passes fixed 80 and 96 among the middle arguments and 0, not a
        /// master point value, as the final argument.
        /// </summary>
        protected override void CalcHP_Core()
        {       

            // データチェック
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, 0);
        }

        #endregion

    }

}
