/*
 * Handles logic "0-5783" by giving it priority 1 for the current record through SET_PRITY. It does
 * nothing else, and all other members forward to the base class or return the fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.OleDb;
using SBLBase;

namespace SBLogic
{
    [GuidAttribute("9433163D-E0BE-4026-AC5E-E5612E183C59"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)]
    public class SBL5783HP : SBLBase.SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Single logic entry parsed by GetLogicsHP; ReadPast returns the empty list below.
        /// </summary>
        private String[] MyLogic = new String[] { "0-5783" };
        private String[] MyReadPast = new String[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL5783HP()
        {
        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init( oVT );
        }

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// ロジック計算本体
        /// </summary>
        override protected void CalcHP_Core()
        // ---- SBLogic記述領域 ---- Start ----
        {
            // A new uint array starts at zero, so LC[1] stays 0 after LC[0] is set, the same
            // logic-then-zero shape as the other logics' LC arrays.
            UInt32[] LC = new uint[2];

            LC[0] = logic;
            // Passes the array, priority 1 and the current record to SET_PRITY.
            SET_PRITY(LC, 1, rec);
        }
    }
}
