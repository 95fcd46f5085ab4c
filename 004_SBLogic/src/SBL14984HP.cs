/*
 * Applies logic 14984 in the default phase. When the visit month of the current record falls in
 * the window checked in CalcHP_Core, the record is passed to SBL_JYOUTAI_KETUSTEI with HO_MUKOU;
 * otherwise nothing is done. The other members only return fixed values or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [Guid("1E938AF2-CB54-49d5-A9DC-CCBE3CFBC112")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14984HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
        {
            "0-14984"
        };
        /// <summary>
        /// Empty, so no past data is requested.
        /// </summary>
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
            // Both bounds are strict, so months 5 through 10 qualify and months 4 and 11 do not.
            if( (hoken[rec].RAIIN_MONTH() < 11 && hoken[rec].RAIIN_MONTH() > 4))
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
        }
    }
}
