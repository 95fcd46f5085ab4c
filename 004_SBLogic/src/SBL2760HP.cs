/*
 * Handles logics 2760 and 2761 without past receipts. When CHECK_KEISAN_HANNI accepts the
 * calculation date against 0 and H12_START_DATE, it calls SBL_YUKOU_KO_LC for the current record
 * with oya_logic and oya_logic + 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [Guid("a3bd2c23-60dd-4337-b18d-4e13bc3cb23e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2760HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{"0-2760","0-2761"};
        /// <summary>
        /// This array is empty, so ReadPast requests no past receipts for either logic.
        /// </summary>
        private string[] MyReadPast = new string[]{};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor

        public SBL2760HP()
        {
        }


        // Interface Methods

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
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, (long)SBLBase.HokenDefined.H12_START_DATE));
            // oya_logic + 1 is the next logic number. For example, if oya_logic is 2760, it gives
            // 2761, the second entry of MyLogic.
            SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            HOKEN_END_IF();
        }
    }
}
