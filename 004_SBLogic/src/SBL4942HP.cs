/*
 * Binds logic code 4942 to the shared SBLBaseHP machinery. Init, STARTDATE, ENDDATE and CalcHP
 * pass straight to the base, so only the logic list, the empty past list, the default phase and
 * CalcHP_Core differ from it.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("43d62a79-3597-4ef3-b8c9-84f06f261e2d")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4942HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4942" };
        /// <summary>
        /// This array is empty and is not reassigned in this class, so ReadPast hands back the same
        /// zero-length array on every call.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4942HP() : base()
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
            // Unlike the 4488 class, this call gives SBL_SANTEI_CK a leading 3 and the non-zero
            // values 112 and 128 among its fixed arguments, alongside the record's master points.
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN());
        } //proc_santei
    }
}
