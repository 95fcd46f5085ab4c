/*
 * Applies logic 1619 in the default phase, only for calculation dates in the range from 0 up to
 * H14_START_DATE, by calling SBL_YUKOU_HI_TEN_LC on the current record with logic and 1. ReadPast
 * returns one past-data specification string that names 1619. Everything else returns fixed values
 * or forwards to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [Guid("f64df001-6cc4-42ea-b4e6-4e76235b5246")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1619HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
        {
            "0-1619"
        };
        private string[] MyReadPast =
        {
            "1619,月,0,1,1619,0,0,0,1"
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
            // There is no HOKEN_ELSE, so a date outside the range adds no other action. The braces
            // do not make the inner call conditional in C# terms, so the pairing with HOKEN_END_IF
            // must stay.
            HOKEN_IF(CHECK_KEISAN_HANNI(
                            GET_KEISAN_DATE()
                            , 0
                            , HokenDefined.H14_START_DATE));
            {
                SBL_YUKOU_HI_TEN_LC(rec, 
                                    2, 0, 80, 0, 96, 0, 
                                    logic, 1); 
            }
            HOKEN_END_IF();
        }
    }
}
