/*
 * Checks the current record against code 5994. CalcHP_Core looks for one match and, when
 * HOKEN_EXIST reports one, sets the record's state for its own logic to HokenDefined.HO_MUKOU
 * through SBL_JYOUTAI_KETUSTEI. The registration is the single entry "0-1706", with no past reads
 * and the default phase, and all other calls go to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("585d1952-9a4c-4734-afe5-f2f21ecb5f9b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1706HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic in GetLogicsHP turns this single entry into the returned uint array.
        /// </summary>
        string[] MyLogic = new string[] { "0-1706" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      // SBPhaseはデフォルトをそのまま返す

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1706HP()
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

        protected override void CalcHP_Core()
        {
            int tmpRec = 0;

            // The result is tested only through HOKEN_EXIST and is never used as an index here.
            tmpRec = SBL_SEARCH_1_BY_LC(rec, 5994, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // HOKEN_IF and HOKEN_END_IF are ordinary calls that C# runs in sequence, so the pair
            // must stay balanced around the SBL_JYOUTAI_KETUSTEI call.
            HOKEN_IF(HOKEN_EXIST(tmpRec));
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
