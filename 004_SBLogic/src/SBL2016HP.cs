/*
 * Registers logics 2016 and 2017 and leaves every decision to SBL_MUKOU_KO_LC_ID1_REI_REIS. That
 * call is made once per CalcHP_Core with oya_logic, oya_logic + 1 and an array holding 5895. The
 * remaining overrides return the fixed fields or forward to SBLBaseHP.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 特定疾患治療管理料（その１）を管理するクラスです。
    /// </summary>
    [Guid("92f429f8-d39c-45d4-93ba-a21d90a01d24")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2016HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic in GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-2016", "0-2017" };
        /// <summary>
        /// Single entry, returned as is by ReadPast.
        /// </summary>
        private string[] MyReadPast = { "2017,月,0,1,2016,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2016HP() : base() { }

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
            // SBL2814HP passes the same arguments but only behind a month test; here the call is
            // unconditional.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, oya_logic, oya_logic + 1, null, new uint[] { 5895, 0 }, null, 2, 0, 80, 0, 96, 0);
        }
    }
}
