/*
 * Declares logic "0-5535" and one past-read entry for it, and passes CalcHP through to the base
 * class. CalcHP_Core is empty, so this class does no calculation of its own. Any effect comes from
 * the base class and from what the past-read specification asks to be read.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.OleDb;
using SBLBase;

namespace SBLogic
{
    // ---- ロジックコード生成防止コメント ---- Start ----
    // **** 以下の１行は削除しないでください ****
    // ---- ロジックコード生成防止コメント ---- End ----
	[ClassInterface(ClassInterfaceType.None),
	Guid("1915E43C-BE46-4f9b-9265-08D001ED6310"),
	AutomationProxy(false)]
    public class SBL5535HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
        /// <summary>
        /// Single logic entry parsed by GetLogicsHP.
        /// </summary>
        private String[] MyLogic = new String[] { "0-5535" };
        /// <summary>
        /// Past-read specification for code 5535. It has the same field layout as the monthly entry
        /// in the 4341 logic, with a different second field.
        /// </summary>
        private String[] MyReadPast = new String[] { "5535,入,0,1,5535,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL5535HP()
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
            // Forwards the call unchanged; the CalcHP_Core override below has an empty body.
            base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }


        /// <summary>
        /// ロジック計算本体
        /// </summary>
        override protected void CalcHP_Core()
        // ---- SBLogic記述領域 ---- Start ----
        {
        }
    }
}
