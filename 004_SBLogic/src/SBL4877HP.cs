/*
 * Reports logic 4877 with a ReadPast entry for itself whose second field is 入 rather than the 月
 * the other files use. It checks the record at rec once with SANTEI_CK over R_NYUINBI.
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
    [Guid("15190487-94c7-478c-b0b9-02b1b0612b62")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4877HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this entry into the single number GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-4877" };

        //  後ろ参照設定
        private string[] MyReadPast = new string[] { "4877,入,0,1,4877,0,0,0,1" };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;


        public SBL4877HP()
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
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// このファイル内で使われる関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The logic array holds this logic followed by 0; the record's MASTER_TEN is passed as
            // the points, with 1 as a fixed argument.
            SANTEI_CK(SBDef.R_NYUINBI, 1, new uint[] { logic, 0 }, hoken[rec].MASTER_TEN());
        }

    }
}
