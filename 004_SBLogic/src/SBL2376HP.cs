/*
 * Serves two logic identifiers, 0-2376 and 0-2377, from one class on SBLBaseHP. CalcHP_Core makes
 * one SBL_MUKOU_KO_LC call built from oya_logic, and every other override forwards to the base.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6ec326bd-5b5c-4fc5-9733-61348a1a414b")]
    [AutomationProxy(false)]
    public class SBL2376HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Both entries go through ParseMyLogic for GetLogicsHP.
        /// </summary>
        string[] MyLogic = new string[] { "0-2376", "0-2377" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2376HP() { }

        /// <summary>
        /// このロジックのroppi識別名を返す。
        /// </summary>
        /// <returns>このロジックのroppi識別名</returns>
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
            // The second code is derived as oya_logic + 1. With oya_logic at 2376, the call gets
            // 2376 and 2377, the two numbers listed in MyLogic, followed by 5 and zeros.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
