/*
 * Registers a calculation for logic 14014 and otherwise defers to SBLBaseHP. GetLogicsHP hands the
 * MyLogic strings to ParseMyLogic, Init, STARTDATE, ENDDATE and CalcHP forward straight to the
 * base class, and SBPhase reports the default phase.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    using SBLBase;

    /// <summary>
    /// 算定構造 - (指定なし2012年度対応版)
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A1F4EBA5-6097-43c5-8607-9B808634F3CB"), System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14014HP : SBLBaseHP, ISBLogicHP
    {
        #region メンバ

        /// <summary>
        /// Single entry in the "0-number" form that GetLogicsHP passes to ParseMyLogic; further
        /// logic numbers would go here in the same form.
        /// </summary>
        private string[] MyLogic = new string[1] { "0-14014" };
        /// <summary>
        /// ReadPast returns this same array instance on every call, so a caller that writes into it
        /// changes what later calls see.
        /// </summary>
        private string[] MyReadPast = new string[1] { "" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region コンストラクタ

        public SBL14014HP()
        {

        }

        #endregion

        #region ISBLogic メンバ

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// Forwards all four arguments unchanged to the base CalcHP; this class adds no step before
        /// or after it.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
    }
}
