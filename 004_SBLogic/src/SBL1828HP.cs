/*
 * Calculation rule registered under logic number "0-1828" that adds an extra amount for the very
 * young. It reads no past data and uses the default phase. Init, the date range and CalcHP are
 * passed to SBLBaseHP. CalcHP_Core checks the current record's age in years and days: one branch
 * adds the full MASTER_TEN and the other half of it, rounded by R4SHA5NYU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c2fd752b-ade6-4342-9dcb-986a43226342")]
    [AutomationProxy(false)]
    public class SBL1828HP : SBLBaseHP, ISBLogicHP {
        private string[] MyLogic = new string[] { "0-1828" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1828HP() {
        }

        /// <summary>
        /// アルゴロジック文字列から、アルゴロジック番号を解析して返します
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去情報を拾わなければならない項目の配列を返します。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast() {
            return MyReadPast; ;
        }

        /// <summary>
        /// アルゴリズムロジック判定の前処理を実行します
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT) {
            base.Init(oVT);
        }

        public override Int64 STARTDATE() {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }

        /// <summary>
        /// 処方フェーズを指定します
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase() {
            return MySBPhase;
        }

        /// <summary>
        /// 医科の算定ルールを記述する場所です
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 医科の算定ルールを記述する場所です
        /// </summary>
        protected override void CalcHP_Core() {
            // The order of the branches matters. A 10-day-old meets both conditions, and this
            // first branch takes it, so only older infants reach the half-amount branch.
            HOKEN_IF(hoken[rec].NENREI() == 0 && hoken[rec].NICHIREI() < 28);

            // The full MASTER_TEN is added under CM_SHOCHI_SHINSEIJI.
            KASAN(CM_KASAN, CM_SHOCHI_SHINSEIJI, hoken[rec].MASTER_TEN()); // 1 点
	 
            // When HO_FLAG() is set, rec is reloaded from REC(), so later reads of hoken[rec] use
            // that record.
            if (HO_FLAG()) rec = REC();

            HOKEN_ELSE_IF(hoken[rec].NENREI() < 1);

            // Half of MASTER_TEN goes through R4SHA5NYU before being added. For example, a
            // MASTER_TEN of 15 passes 7.5.
            KASAN(CM_KASAN, CM_SHOCHI_NYUJI, R4SHA5NYU(hoken[rec].MASTER_TEN() *0.5));         // 小児加算 0.5点　小数点第一位四捨五入

            if (HO_FLAG()) rec = REC();

            HOKEN_END_IF();
        }
    }
}
