/*
 * Registers logic 1838. CalcHP_Core makes one SBL_MUKOU_KO_LC_SHOHOU_ID3 call for the current
 * record and logic against number 992, passing a logic list and a NAI, GAI, CHU list. It books
 * nothing itself.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8f8242fa-e115-4527-bc97-f19bc154968b")]
    public class SBL1838HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1838" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1838HP() { ;}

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
        {//在宅難病患者訪問看護重複加算

            int i1 = rec;
            uint i2 = logic;
            int i3 = 992;
            // Length 2 with only slot 0 set, so slot 1 keeps the default 0.
            uint[] i4 = new uint[2];
            i4[0] = logic;
            // Length 4 with three slots set, so slot 3 keeps the default 0.
            uint[] i5 = new uint[4];
            i5[0] = (uint)HokenDefined.NAI;
            i5[1] = (uint)HokenDefined.GAI;
            i5[2] = (uint)HokenDefined.CHU;

            // i3 is cast to uint for the call, and the trailing 6 and zeros are passed as
            // constants.
            SBL_MUKOU_KO_LC_SHOHOU_ID3(i1, i2, (uint)i3, i4, i5, 6, 0, 0, 0, 0, 0);
        }
    };
}
