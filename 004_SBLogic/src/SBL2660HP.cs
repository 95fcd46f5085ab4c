/*
 * Registers the consecutive pair 2660 and 2661. CalcHP_Core issues one SBL_MUKOU_KO_LC call on the
 * current record, passing oya_logic, then oya_logic + 1, then the literal 5 and five zeros.
 * Initialisation, STARTDATE, ENDDATE and CalcHP all defer to SBLBaseHP, while ReadPast and SBPhase
 * return the fields declared below.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("a31dbb57-137f-4a23-84c6-2548001070ed")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2660HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic converts both strings in GetLogicsHP; the core refers to them only through
        /// oya_logic and oya_logic + 1.
        /// </summary>
        string[] MyLogic = new string[] {"0-2660", "0-2661" };
        /// <summary>
        /// An empty array rather than null, so ReadPast always returns something iterable.
        /// </summary>
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      // SBPhaseはデフォルトをそのまま返す

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2660HP()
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
            // The four values are forwarded as received, with no work done here before or after.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            //親子混合
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
