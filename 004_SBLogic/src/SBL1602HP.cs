/*
 * Works out logic 1602 with one SBL_SANTEI_CK call on the current record, passing
 * hoken[rec].MASTER_TEN() as the last argument; every other member returns a field or forwards to
 * the base.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None with a fixed Guid gives COM callers a stable class identity that is
    /// reached only through the implemented interfaces, such as ISBLogicHP.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("513abbc0-d11b-402c-816a-2c4355964362")]
    public class SBL1602HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1602" };
        private string[] MyReadPast = new string[] { "1602,月,0,1,1602,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// Overridden only to forward; the start date, like the ENDDATE value, is whatever the base
        /// returns.
        /// </summary>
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
            // START
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96,
                          1, logic, hoken[rec].MASTER_TEN());
            //END
        }
    }
}
