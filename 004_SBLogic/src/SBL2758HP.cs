/*
 * Delegates rows of logic 2758 and 2759 to one base-class call. CalcHP_Core passes the current
 * row, oya_logic and oya_logic + 1, with fixed codes 2, 0, 80, 0, 96, 0, to SBL_MUKOU_KO_LC; every
 * other member only exposes configuration or forwards to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.Odbc;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    //【46】対応
    [Guid("72b90102-2942-4344-ba83-d7a4473ae8f5"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2758HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2758", "0-2759" };
        /// <summary>
        /// Only 2759 has a past-read entry, and its fifth field names 2758.
        /// </summary>
        private string[] MyReadPast = new string[]
        {
            "2759,月,0,1,2758,0,0,0,1"
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL2758HP()
            : base()
        {

        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override String[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override void Init(Object[] oVT)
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

        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            //保険情報構造体のバッファの準備
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // With oya_logic at 2758, the second logic passed is 2759, the other number in
            // MyLogic.
            this.SBL_MUKOU_KO_LC(this.rec, this.oya_logic, this.oya_logic+1, 2, 0, 80, 0,96, 0);
        }
    }
}
