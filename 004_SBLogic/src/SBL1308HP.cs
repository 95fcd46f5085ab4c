/*
 * Handles logics 1308 and 1309 with one calculation. Inside the range from 0 up to H12_START_DATE,
 * as checked by CHECK_KEISAN_HANNI, it books points through SBL_SANTEI_CK.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [Guid("784fdd4f-ab65-420a-8575-11e8347c3b30")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1308HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Both numbers share this class, so the logic value that reaches CalcHP_Core may be either
        /// one.
        /// </summary>
        private string[] MyLogic = { "0-1308", "0-1309" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1308HP() { ;}

        override public uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        override public String[] ReadPast() { return MyReadPast; }
        override public void Init(object[] oVT) { base.Init(oVT); }
        override public long STARTDATE() { return base.STARTDATE(); }
        override public long ENDDATE() { return base.ENDDATE(); }
        override public Int16 SBPhase() { return MySBPhase; }
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {	//放射線治療管理料（新設）

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H12_START_DATE));

            // A master value of 0 falls back to GETTEN for 1309 with TEN_NYU_SITURYO. Any other
            // value is used as it is, whichever logic is running.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (hoken[rec].MASTER_TEN() == 0) ? (int)GETTEN(rec, 1309, 110, 0, 0, HokenDefined.TEN_NYU_SITURYO()) : hoken[rec].MASTER_TEN());

            HOKEN_END_IF();
        }
    };
}
