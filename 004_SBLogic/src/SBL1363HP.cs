/*
 * Scores the single entry "0-1363" for the SBLBaseHP framework. Setup, the start and end dates and
 * the public CalcHP entry pass straight to the base class. The fields below supply the logic list,
 * an empty past-read list and the default phase. The class's own work is CalcHP_Core, a protected
 * override reachable only through the class hierarchy, which hands the current record to
 * SBL_SANTEI_CK.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("20665ac3-3807-43b7-b24a-7e5c8c33f1a5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1363HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these strings into the uint array that GetLogicsHP returns; this
        /// class registers one entry.
        /// </summary>
        string[] MyLogic = new string[] {"0-1363"};
        /// <summary>
        /// Zero-length rather than null, so ReadPast hands back an array that can be iterated
        /// without a null check.
        /// </summary>
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      // SBPhaseはデフォルトをそのまま返す

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1363HP()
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
            // Passes the current record rec, the logic value held by the base class and the
            // record's own MASTER_TEN() points; the literal arguments go through unchanged.
            SBL_SANTEI_CK(rec, 4,
                                0,
                                0,
                                0,
                                0,
                                1,
                                logic,
                                hoken[rec].MASTER_TEN());
        }
    }
}
