/*
 * Reports logics 2952 and 2953 and, for the record at rec, picks a range constant for MUKOU_KO_LC.
 * It uses R_CAL_1M by default, or R_CAL_1M_A_R when cm_CheckManseiToutsuShokaiTuki(rec) returns
 * nonzero. The chosen value is OR-ed with R_GAIRAI_REC and applied to oya_logic and the number
 * after it.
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
    [Guid("22f58223-1b7a-4936-bc58-827d9f819ca8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2952HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic receives both entries, so GetLogicsHP returns two numbers.
        /// </summary>
        private string[] MyLogic = new string[] { "0-2952", "0-2953" };

        //  後ろ参照設定
        private string[] MyReadPast = new string[] { "2953,月,0,1,2952,0,0,0,1", "2953,月,0,1,5907,0,0,0,1" };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;


        public SBL2952HP()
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
            int lc = 0;
            // The default range, replaced below only inside the HOKEN_IF bracket.
            SET_NUM(ref lc, SBDef.R_CAL_1M);

            // The negated comparison with 0 means any nonzero return selects R_CAL_1M_A_R.
            HOKEN_IF(!(cm_CheckManseiToutsuShokaiTuki(rec) == 0));
               SET_NUM(ref lc, SBDef.R_CAL_1M_A_R);
            HOKEN_END_IF();

            // The bitwise OR joins the range and R_GAIRAI_REC into one argument. The second logic
            // passed is oya_logic + 1, so both depend on oya_logic.
            MUKOU_KO_LC(lc | SBDef.R_GAIRAI_REC, oya_logic, oya_logic + 1);
        }
    }
}
