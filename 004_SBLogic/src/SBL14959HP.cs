/*
 * Declares a COM-visible logic class tied to the single entry "0-14959". It reads no past data,
 * reports the default phase and keeps the base class's dates and setup. Its core calculation
 * applies HO_MUKOU to the current record.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
    [GuidAttribute("2BF39068-BB52-4d8e-AE23-41BC8C036A04"),
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL14959HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP passes this array through ParseMyLogic, and the parsed numbers are what it
        /// returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14959" };
        /// <summary>
        /// Left empty, so ReadPast returns an array with no entries.
        /// </summary>
        private string[] MyReadPast = new string[] { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL14959HP()
        {
        }

        override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        override public string[] ReadPast() { return MyReadPast; }

        override public void Init(Object[] oVT)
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
            return MySBPhase;
        }

        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        override protected void CalcHP_Core()
        {
            // No condition is tested first: every call passes the inherited rec and logic with
            // HO_MUKOU.
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
        }

    }
}
