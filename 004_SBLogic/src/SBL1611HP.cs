/*
 * Reports logic 1611 with a ReadPast entry that names the same logic, and checks the record at rec
 * with one SBL_SANTEI_CK call that passes its MASTER_TEN as the points.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBDef = SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// Fixed COM identity; with ClassInterfaceType.None, callers use the implemented interfaces
    /// only.
    /// </summary>
    [Guid("73bcab72-b940-41b8-aa54-adbcef9c39d4")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1611HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this entry into the single logic number GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1611" };

        //  後ろ参照設定
        private string[] MyReadPast = new string[] { "1611,月,0,1,1611,0,0,0,1" };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;


        public SBL1611HP()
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
            // Forwards unchanged; the per-record work is the single call in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// このファイル内で使われる関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The arguments 2, 0, 80, 0, 96 and 2 are passed as they stand. The only per-record
            // input is MASTER_TEN, and rec and logic come from the base class.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 2, logic, hoken[rec].MASTER_TEN());
        }
    }
}
