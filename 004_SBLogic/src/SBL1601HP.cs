/*
 * Reports logic 1601 with three ReadPast entries and, for the record at rec, applies HO_MUKOU when
 * the record IS_NYUIN. It also applies HO_MUKOU when CK_INAI with R_1MONTH holds for the comeh_no
 * of the nearest earlier record that MI_IS_TAIIN_DAY marks.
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
    [Guid("597b1529-ffc6-4029-ab23-847145c80b5b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1601HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this single entry into the array GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1601" };

        //  後ろ参照設定
        private string[] MyReadPast = new string[] { "1601,月,1,0,2201,0,0,0,1", "1601,月,1,0,4592,0,0,0,1", "1601,月,1,0,4070,0,0,0,1" };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;


        public SBL1601HP()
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
            // Stays 0 when no record from rec down to 1 is marked, and CK_INAI then receives 0.
            int e = 0;

            // A plain C# loop that runs regardless of HOKEN_IF state. It stops at 1 without
            // checking index 0, and the hit nearest rec wins.
            for (int i = rec; i > 0; i--)
                if (((SailBoatLib.IMCINF01)SBDef.HC01).MI_IS_TAIIN_DAY(PHALGO_STRUCT(), i) != 0)
                {
                    e = (int)hoken[i].comeh_no;
                    break;
                }

            // The bracket holds the single call without braces; either condition alone is enough
            // to mark the record HO_MUKOU.
            HOKEN_IF(hoken[rec].IS_NYUIN() || CK_INAI(SBDef.R_1MONTH, e));
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBDef.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
