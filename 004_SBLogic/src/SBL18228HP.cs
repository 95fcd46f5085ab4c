/*
 * Handles logic 18228 by one SBL_SANTEI_CK call on the current record itself, using that record's
 * own master point. No past data is requested. The constructor is empty, and the other members
 * forward to the base class or return the fixed fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    /// <summary>
    ///  HP特別対象の計算・トレースバッククラス(レセプト試算用)
    ///  （自動生成　変更は手動で行ってください）
    /// </summary>
	[Guid("A17ECDB5-6E83-4349-82EC-04C80C920831")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18228HP : SBLBaseHP, ISBLogicHP
    {
        #region フィールド
        private string[] MyLogic = { "0-18228" };
        /// <summary>
        /// No past-data entries, so ReadPast returns an empty array.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion
        public SBL18228HP()
        {
        }// ....... fin constructor SBL18228HP
        #region その他インターフェース
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }// ....... fin Init
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        #endregion
        #region SBLogicHPメソッド
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }// ....... fin CalcHP
        #endregion

        protected override void CalcHP_Core()
        {
            // The record passed and the point value both come from rec, so the check works on the
            // current item at its master point. Category 2 and the 80/96 pair set the search range
            // given to the base.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
        }// ....... fin CalcHP_Core
    }
}
