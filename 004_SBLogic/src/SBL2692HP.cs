/*
 * Registers the pair 2692 and 2693 with one past-read entry. CalcHP_Core makes a single
 * SBL_MUKOU_KO_LC call with oya_logic, oya_logic + 1, the literal arguments 2, 0, 80, 0, 96 and
 * HokenDefined.R_GAIRAI_REC. Everything else passes straight to SBLBaseHP or returns a field.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("3851f08d-b460-42f6-87e1-effeedbb573e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2692HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic converts these codes in GetLogicsHP. The same two codes also appear in
        /// MyReadPast, so changing one list means checking the other.
        /// </summary>
        string[] MyLogic = new string[] { "0-2692", "0-2693" };
        /// <summary>
        /// ReadPast returns this as-is. The entry names 2693 in its first field and 2692 in its
        /// fifth, matching the codes registered above.
        /// </summary>
        string[] MyReadPast = new string[] {"2693,月,0,1,2692,0,0,0,1"};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      // SBPhaseはデフォルトをそのまま返す

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2692HP()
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
            // No local state is touched around the base call.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            //親子混合
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC);
        }
    }
}
