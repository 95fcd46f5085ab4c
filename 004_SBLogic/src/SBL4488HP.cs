/*
 * Binds logic code 4488 to the shared SBLBaseHP machinery. Init, STARTDATE, ENDDATE and CalcHP
 * pass straight to the base, so only the logic list, the empty past list, the default phase and
 * CalcHP_Core set this class apart from it.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("f7405c28-27c5-4938-8a7e-4312fb1f9fbe")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4488HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this single string into the returned codes on every GetLogicsHP call;
        /// the parsed result is not kept.
        /// </summary>
        private string[] MyLogic = { "0-4488" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4488HP() : base()
        {
        }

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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Passes the record's master points from hoken[rec] to SBL_SANTEI_CK, together with
            // the fixed arguments 4, 0, 0, 0, 0, 1 and the current logic code.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        } //proc_santei
    }
}
