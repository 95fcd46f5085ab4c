/*
 * Registers six logic numbers that share one calculation. CalcHP_Core makes the same
 * SBL_YUKOU_HI_TEN_LC call as SBL4751HP, with the current logic and identical fixed arguments. The
 * other overrides return fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("1a2c158d-445c-40e4-ac5a-837b635d9817")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4772HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 4774 is not in this list; the other numbers from 4772 to 4778 are.
        /// </summary>
        string[] MyLogic = {"0-4772", "0-4773", "0-4775", "0-4776", "0-4777", "0-4778"};
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4772HP()
        {
        }

        public override uint[] GetLogicsHP()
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Differs from SBL4751HP's calculation only in which logic numbers reach it.
            SBL_YUKOU_HI_TEN_LC(rec, 6, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
