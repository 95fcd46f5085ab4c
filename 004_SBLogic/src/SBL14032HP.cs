/*
 * Hands logics 14032 and 14033 to SBL_MUKOU_KO_LC, passing oya_logic and oya_logic + 1 with fixed
 * parameters. The one past-read entry starts with 14033 and names 14032.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [Guid("13E3FFEA-9057-4def-86BF-F106B9EDD044"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14032HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The two codes differ by one, which matches the oya_logic + 1 argument in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14032", "0-14033" };
        private string[] MyReadPast = new string[] { "14033,月,0,1,14032,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // rec and oya_logic are inherited members, not locals declared here.
            SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 2, 0, 80, 0, 0x60, 0);
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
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
            return this.MySBPhase;
        }
    }
}
