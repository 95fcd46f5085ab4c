/*
 * Covers logics 2362 and 2363 in one class. CalcHP_Core makes a single SBL_MUKOU_KO_LC call on the
 * pair oya_logic and oya_logic + 1 with 5. The other overrides return fields or call the base
 * class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("6592f9cf-eeae-405b-b66b-aa0df0e9e217")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2362HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The two numbers are consecutive, which matches the oya_logic, oya_logic + 1 pair passed
        /// in CalcHP_Core.
        /// </summary>
        string[] MyLogic = { "0-2362", "0-2363" };
        string[] MyReadPast = {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2362HP()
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
            // If oya_logic is 2362, the pair passed is 2362 and 2363. SBL2932HP makes the same
            // call with 4 in place of 5.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
