/*
 * Declares a COM-visible insurance logic class built on SBLBaseHP, registered under one logic
 * entry and using no past information. Init, STARTDATE, ENDDATE and CalcHP only forward to the
 * base class, and SBPhase returns the default phase constant. CalcHP_Core checks whether the
 * calculation date falls in a fixed range. It then either records the valid state for the current
 * record and logic, or runs the calculation check.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("fcacdd05-aeda-4e12-978c-49aee8c9a609")]
    public class SBL4817HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The single entry "0-4817" is what GetLogicsHP passes through the base ParseMyLogic to
        /// build the uint codes it returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-4817" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4817HP() : base() { }
        //-------------------------------
        // ロジック基本情報を返します
        //-------------------------------
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        //-----------------------------
        // 過去情報を使うか
        //-------------------------------
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        //-------------------------------
        // 初期化処理
        //-------------------------------
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        //-------------------------------
        // レセ判定の情報
        //-------------------------------
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        //-------------------------------
        // レセ判定の情報
        //-------------------------------
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        //-------------------------------
        // ロジック設定使用
        //-------------------------------
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
	//-------------------------------
        // 計算処理実施
        //-------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        //-------------------------------
        // 計算処理実態
        //-------------------------------
        protected override void CalcHP_Core()
        {
            // The calculation date is tested against the H15 start and calculation end constants.
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are called in that order, so the two calls
            // below sit in separate branches.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                   HokenDefined.H15_START_DATE,
                   HokenDefined.KEISAN_END_DATE));                                             // 20130904 廃止改正
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
            HOKEN_ELSE();                                                                                  // 20130904 廃止改正
            // The last argument is the MASTER_TEN value of the hoken entry at the current rec
            // index.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();                                                                                // 20130904 廃止改正
        }
    }
}
