/*
 * Registers logics 2740 and 2741 and hands the decision for oya_logic + 1 to one SBL_MUKOU_KO_LC
 * call. The other overrides return fixed fields or forward to SBLBaseHP.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 再診時療養管理指導を管理するクラスです。
    /// </summary>
    [Guid("5a2b00f0-9d82-48a6-a11e-6a50184c4939")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2740HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2740", "0-2741" };
        /// <summary>
        /// Single entry returned unchanged by ReadPast.
        /// </summary>
        private string[] MyReadPast = { "2741,月,0,1,2740,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2740HP() : base() { }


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
            // Compared with the SBL_MUKOU_KO_LC fallback in SBL2328HP, the fourth argument is 4
            // instead of 2, and the later arguments are all 0 rather than including 1 and 0x90.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
    }
}
