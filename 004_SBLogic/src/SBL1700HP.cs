/*
 * Registers logic 1700. For records where IS_NYUIN is true, CalcHP_Core calls SBL_JYOUTAI_KETUSTEI
 * with HO_MUKOU for the current record and logic. No points are booked.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [Guid("448a9228-1925-41ef-ace7-06fd2dda2fe8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1700HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1700" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1700HP() { ;}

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
        {
            // There is no else group, so records failing this test get no call at all.
            HOKEN_IF(hoken[rec].IS_NYUIN());

            //算出条件
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    };
}
