/*
 * Prices logic 4224 with one base-class call that both checks the record and charges its master
 * points. All conditions are carried in the numeric arguments to SBL_SANTEI_CK. The single
 * past-record spec names 4224 itself.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.Guid("6d209a1a-dda4-4636-8f92-2f9917a35236")]
    public class SBL4224HP : SBLBaseHP,ISBLogicHP
    {
        private string[] MyLogic = new string[1] { "0-4224" };	//開始日、終了日、ロジックGUID
        //旧5006,5085
        private string[] MyReadPast = new string[1] { "4224,週,0,1,4224,0,0,0,1" }; //すでに当月算定済みチェック用
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        /// <summary>
        /// ここは絶対に書き換えないでください
        /// </summary>
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override Int16 SBPhase() { return this.MySBPhase; }
        /// <summary>
        /// 保険判定方法に１を追加しました。保険の配列を引数としてロジックに渡します。以後、本関数を使用すること。
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }

        /// <summary>
        /// C#で書くソースはここから！
        /// </summary>
        protected override void CalcHP_Core()
        {

            // Editing any numeric argument changes the check SBL_SANTEI_CK applies, while the
            // charged value stays hoken[rec].MASTER_TEN().
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN());

        }
    }
}
