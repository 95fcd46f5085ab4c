/*
 * Handles logics 2314 and 2315 together in the default phase, with no past-data requests, and does
 * all its work in one call to SBL_MUKOU_KO_LC. Init, the date range and CalcHP forward to
 * SBLBaseHP unchanged.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [Guid("c24e31e4-2217-4df2-b113-0191733243b3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2314HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
        {
            "0-2314", "0-2315"
        };
        private string[] MyReadPast =
        {

        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        override public string[] ReadPast()
        {
            return MyReadPast;
        }

        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        override public long STARTDATE()
        {
            return base.STARTDATE();
        }

        override public long ENDDATE()
        {
            return base.ENDDATE();
        }

        override public short SBPhase()
        {
            return this.MySBPhase;
        }
        
        override public void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        override protected void CalcHP_Core()
        {
            // Passes the parent logic and the one after it, so an oya_logic of 2314 yields 2314
            // and 2315, the two entries of MyLogic. The remaining arguments are 5 followed by
            // zeros.
            SBL_MUKOU_KO_LC(this.rec, this.oya_logic, this.oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
