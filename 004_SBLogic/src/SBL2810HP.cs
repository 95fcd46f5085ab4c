/*
 * Defines the logic class for the numbers "0-2810" and "0-2811", with one past-read entry that
 * names both numbers. GetLogicsHP parses MyLogic, and the other overrides only forward to the base
 * or return a field. That makes the SBL_MUKOU_KO_LC call in CalcHP_Core the only logic of its own.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    // 2002/12/18 関連するロジックを連番で定義

    [Guid("6acd645b-5f94-4a8e-9d07-167454ee5841")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2810HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2810", "0-2811" };
        /// <summary>
        /// Returned as-is by ReadPast, so every caller gets this same array instance.
        /// </summary>
        private string[] MyReadPast = { "2811,月,0,1,2810,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2810HP()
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
            // oya_logic and oya_logic + 1 go in as a consecutive pair, as the two numbers in
            // MyLogic are; the trailing 2, 0, 80, 0, 96, 0 are fixed.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
        }
    }
}
