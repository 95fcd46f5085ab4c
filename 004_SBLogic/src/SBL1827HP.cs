/*
 * Registers logic 1827. CalcHP_Core books the master points through SBL_SANTEI_CK when three
 * things hold: IS_NYUIN is true, the admission period has reached 12 months, and a record of LC
 * 6009, 6038 or 6010 exists. In every other case it calls SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("f5c8eb00-90b4-4433-bdc1-0006310ee8da")]
    public class SBL1827HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1827" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1827HP() { ;}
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
        {//摂食機能療法

            int nyuinNissuu = 0;
            int nyuinMonths = 0;
            int nyuinDays = 0;

            // Without HO_FLAG, nyuinMonths stays 0, so the 12-month test fails and the else group
            // applies.
            if (HO_FLAG())
            {
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
            }
            // Short-circuiting runs the LC searches only after the first two tests pass, and stops
            // at the first of 6009, 6038 or 6010 that exists. Exactly 12 months with 0 days
            // already qualifies.
            HOKEN_IF((hoken[rec].IS_NYUIN() && nyuinMonths >= 12) && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6009, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6038, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6010, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));

            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            //算出条件
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    };
}
