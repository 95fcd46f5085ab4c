/*
 * Covers logics 2932 and 2933 in one class. CalcHP_Core makes a single SBL_MUKOU_KO_LC call on
 * oya_logic and oya_logic + 1 with 4. The other overrides return fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("439ab43d-be4c-4b07-bef7-6a1956634c74")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2932HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {"0-2932", "0-2933"};
        /// <summary>
        /// The one past-read entry starts with 2933 and names 2932 in its fifth field. ReadPast
        /// returns it unchanged.
        /// </summary>
        string[] MyReadPast = { "2933,日,0,1,2932,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2932HP()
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
            // If oya_logic is 2932, the pair passed is 2932 and 2933. This differs from
            // SBL2362HP's call only in the 4.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
    }
}
