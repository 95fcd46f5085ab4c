/*
 * Defines the logic class for the numbers "0-2324" and "0-2325", with no past-read entries and the
 * default phase. It carries a fixed Guid and no generated class interface, so COM clients reach it
 * through ISBLogicHP. Init, STARTDATE, ENDDATE and CalcHP only forward to the base. That leaves
 * the single SBL_YUKOU_KO_LC call over rec, oya_logic and oya_logic + 1 in CalcHP_Core as its own
 * logic.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("baef0169-4709-4d5a-8cea-7a45916f4666")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2324HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2324", "0-2325" };
        /// <summary>
        /// Empty, so ReadPast returns an empty array, and the same instance on every call.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2324HP()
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
            SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
