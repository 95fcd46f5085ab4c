/*
 * Applies logic 1608 in the default phase by choosing a count of 2 or 1 from the calculation date
 * and passing it with the record's master points to SANTEI_CK. Only CalcHP_Core holds logic; the
 * other members return fixed values or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [Guid("0fd75f16-2246-4c7f-b2c9-fd4ee91dc4c5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1608HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
        {
            "0-1608"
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
            int sant = 0;

            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls and the braces are plain
            // blocks, so C# runs both SET_NUM calls. Which value sant keeps is therefore decided
            // inside these base-class calls, not by C# control flow, and their order must be kept.
            HOKEN_IF(CHECK_KEISAN_HANNI(
                            GET_KEISAN_DATE()
                            , HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                SET_NUM(ref sant, 2);
            }
            HOKEN_ELSE();
            {
                SET_NUM(ref sant, 1);
            }
            HOKEN_END_IF();
            // sant is read only after HOKEN_END_IF, once the date-dependent choice of 2 or 1 has
            // been made.
            SANTEI_CK(HokenDefined.R_NYUINBI, sant, new uint[] { logic, 0 }, hoken[rec].MASTER_TEN());

        }
    }
}
