/*
 * Reports logic 1998 with no ReadPast entries and marks the record at rec HO_MUKOU unless it
 * passes all three tests in a single condition.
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
    [Guid("8634535a-fe77-4797-be80-e80ca85d573d")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1998HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1998" };
        /// <summary>
        /// Empty, so no earlier records are requested.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;


        public SBL1998HP()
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
            // The record escapes HO_MUKOU only when CK_INAI with R_1MONTH and TAIIN_RAIIN_NO is
            // false, GET_HOBETU(rec) is 117 and IS_GAIRAI() is true. A GET_HOBETU of 116, for
            // example, is marked whatever the other two tests give.
            HOKEN_IF(CK_INAI(SBLBase.HokenDefined.R_1MONTH, SBLBase.HokenDefined.TAIIN_RAIIN_NO) || (GET_HOBETU(rec) != 117 || !hoken[rec].IS_GAIRAI()));
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

    }
}
