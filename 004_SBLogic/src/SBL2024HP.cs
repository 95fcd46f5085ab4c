/*
 * Handles logics 2024 and 2025 in one class, which GetLogicsHP reports together. All the work is a
 * single call to SBL_YUKOU_KO_LC that takes the parent logic and the one after it. ReadPast
 * returns one specification string naming 2025 and 2024.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [Guid("5f7513e0-bb05-4b4c-92e0-bfcab7e79a21")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2024HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
        {
            "0-2024", "0-2025"
        };
        private string[] MyReadPast =
        {
            "2025,月,0,1,2024,0,0,0,1"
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
            // Uses oya_logic rather than logic, so the pair is fixed by the parent. When oya_logic
            // is 2024, the pair is 2024 and 2025, which matches MyLogic.
            SBL_YUKOU_KO_LC(this.rec, this.oya_logic, this.oya_logic + 1, 2, 0, 80, 0, 96, 0);
        }

    }
}
