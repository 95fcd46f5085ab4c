/*
 * Reports two logic numbers, 2746 and 2747, and a ReadPast entry that links 2747 to 2746.
 * CalcHP_Core has an empty body, so this class adds no per-record step of its own.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBDef = SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// Fixed COM identity; callers reach the class only through its implemented interfaces.
    /// </summary>
    [Guid("ff8368bc-d3e3-4fbd-8f30-8ce4948fe38c")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2746HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Both entries go to ParseMyLogic, so GetLogicsHP returns two numbers from this one class.
        /// </summary>
        private string[] MyLogic = new string[] { "0-2746", "0-2747" };

        //  後ろ参照設定
        private string[] MyReadPast = new string[] { "2747,月,0,1,2746,0,0,0,1" };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;


        public SBL2746HP()
        {
            // ロジック単位では処理する必要を感じませんが、不要でも作る慣わしにしています。

        }

        /// <summary>
        /// このファイルのロジック番号を返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            // ロジック番号をuint配列で返す
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 施行に必要なロジック・他施設研修に必要なロジック。
        /// </summary>
        public override string[] ReadPast()
        {

            return MyReadPast;

        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
            // ロジック単位では処理する必要を感じませんが、不要でも作る慣わしにしています。

            return;
        }

        public override long STARTDATE()
        {
            // 施行年月日を返す。
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            // 適用終了年月日を返す
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            // 0:必ず施行 1:Phase1 2:Phase2...の実行フェーズを返す
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Forwards unchanged; the empty CalcHP_Core below contributes nothing further.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// このファイル内で使われる関数
        /// </summary>
        protected override void CalcHP_Core()
        {

        }
    }
}
