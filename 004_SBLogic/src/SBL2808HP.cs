/*
 * Registers logic codes 2808 and 2809 with one past-read entry and, on calculation, calls
 * MUKOU_KO_LC with the one-month constant, the parent logic and its successor. The remaining
 * overrides return their fields or forward to SBLBaseHP unchanged.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    //20200923 add
    [AutomationProxy(false)]
    [Guid("8b946d96-84e6-4c44-991b-dadc5793a488")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2808HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2808", "0-2809" };
        /// <summary>
        /// The 1,1 in the third and fourth fields sets this entry apart from the 2196 and 2216
        /// entries, which use 1,0 and 0,1.
        /// </summary>
        private string[] MyReadPast = { "2809,月,1,1,2808,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //コンストラクタ
        public SBL2808HP()
        {
        }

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
            // Unlike the sibling pair classes, this uses MUKOU_KO_LC, which takes
            // HokenDefined.R_1MONTH_CAL where they pass rec and a list of numbers to
            // SBL_MUKOU_KO_LC.
            MUKOU_KO_LC(HokenDefined.R_1MONTH_CAL, oya_logic, oya_logic + 1);
        }
    }
}
