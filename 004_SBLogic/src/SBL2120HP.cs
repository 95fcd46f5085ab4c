/*
 * Registers logics 2110's neighbours 2120 and 2121 and makes the same oya_logic-based
 * SBL_MUKOU_KO_LC call as SBL2110HP. Here the call is gated on a single HokenDefined.GS setting.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("c0d0bc91-68d9-43e0-a15f-5fef24ae132d")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2120HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2120", "0-2121" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2120HP()
        { }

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
            // Only the exact value 1 enables the call; 0, 2 or any other value skips it, and
            // HOKEN_END_IF must close the block either way.
            HOKEN_IF(HokenDefined.GS.SBL_KENSA_RINKIN_SAIKINBAIYOU == 1);
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            HOKEN_END_IF();
        }
    }
}
