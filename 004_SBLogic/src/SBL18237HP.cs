/*
 * Registers logic 18237 with one past-record entry. CalcHP_Core looks for an LC 5907 record and
 * for a record with this record's own SHOCHI_ID3 and SHOCHI_NCODE. Only when both are found does
 * it call SBL_JYOUTAI_KETUSTEI with HO_MUKOU, and nothing is booked.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("40ABE0E1-1319-4d5f-9ED1-86DD52B4432D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL18237HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-18237" };
        private string[] MyReadPast = { "18237,日,0,1,18237,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18237HP() { ;}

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
        {	//導尿　鼻腔栄養ほか

            int i1, i2;

            // Both searches run before the condition and are made for every record, whatever they
            // return.
            i1 = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 0x3f, 0x3f);
            i2 = SBL_SEARCH_1_BY_CODE(rec, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), -1, 4, 0, 0, 0, 0xd0, 0, 0, 0, 0, 0);
            //診察以外の処置
            HOKEN_IF(HOKEN_EXIST(i1) && HOKEN_EXIST(i2));	//在宅の指導
            // Only rec, logic and HO_MUKOU are passed, with no points value involved.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    };
}
