/*
 * Binds logic code 4995 to the shared SBLBaseHP machinery. Init, STARTDATE, ENDDATE and CalcHP
 * pass straight to the base, so only the logic list, the empty past list, the default phase and
 * CalcHP_Core differ from it.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("5a50b1ac-9a89-4e72-9cfb-db31e903cc35")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4995HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4995" };
        private string[] MyReadPast = new string[] { };
        /// <summary>
        /// SBPhase returns this default phase unchanged, as it is not reassigned in this class.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4995HP() : base()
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
            // Makes the same call as the 4952 class: rec twice, the logic code, the master points
            // from hoken[rec], and 1.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
        } //proc_santei
    }
}
