/*
 * Sets the current record for its single logic 14123 to HokenDefined.HO_MUKOU under either of two
 * independent tests built from code searches. The first applies when hoken[rec].IS_NYUIN() holds
 * and 5932 is not found. The second applies when 8200 is found but neither 1152 nor 5907 is. Both
 * blocks run in sequence, so the second can apply the same setting again.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic.halgo9
{
    [Guid("17330F00-D029-40b8-BFCB-F33508807813")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14123HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14123" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14123HP()
            : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去取得ロジック
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 開始期間算出
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了期間算出
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SBPhase（処理実行フェーズ）
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 点数算定
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            int tmpRec = 0;
            int tmpRec2 = 0;
            int tmpRec3 = 0;

            // Only the first HOKEN_IF reads this result; tmpRec is reused for 1152 once that block
            // is closed.
            tmpRec = SBL_SEARCH_1_BY_LC(rec, 5932, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            //仮保険の時処理を抜ける
            HOKEN_IF(hoken[rec].IS_NYUIN() && HOKEN_NOT_EXIST(tmpRec));
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            // Closing the block here keeps the two tests separate, so neither depends on the
            // other's outcome.
            HOKEN_END_IF();

            tmpRec2 = SBL_SEARCH_1_BY_LC(rec, 8200, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            tmpRec = SBL_SEARCH_1_BY_LC(rec, 1152, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Unlike the other searches, this one passes 62 in its last two arguments.
            tmpRec3 = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 62, 62);

            // For example, with 8200 found and both 1152 and 5907 absent, the record gets
            // HO_MUKOU. Finding either 1152 or 5907 fails the test.
            HOKEN_IF(HOKEN_EXIST(tmpRec2) && HOKEN_NOT_EXIST(tmpRec) && HOKEN_NOT_EXIST(tmpRec3));
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

        }
    }
}
