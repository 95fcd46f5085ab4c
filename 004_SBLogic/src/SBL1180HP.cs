/*
 * Registers logic 1180 and, when the base class calls CalcHP_Core, passes the current record's
 * SHOCHI_ID3, SHOCHI_NCODE and MASTER_TEN to SBL_SANTEI_CK with fixed flags 4,0,0,0,0,1. The other
 * overrides forward to the base class or return the fields, with GetLogicsHP going through
 * ParseMyLogic.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None with a fixed Guid exposes the class to COM only through its
    /// interfaces, so changing the Guid changes the identity COM callers use.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("7f7eddcc-31a9-4c2f-b876-ad9b54c692b3"), AutomationProxy(false)]
    public class SBL1180HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1180" };
        string[] MyReadPast = { "1180,日,0,1,1180,0,0,0,1" };


        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1180HP() { }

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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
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
            //--- 指1,4,4,0,0,0,0,1,0
            SBL_SANTEI_CODE_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
        }

    }

}
