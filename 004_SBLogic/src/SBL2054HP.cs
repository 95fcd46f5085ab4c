/*
 * Hands logics 2054 and 2055 to SBL_MUKOU_KO_LC with oya_logic and oya_logic + 1, using 4 and
 * zeros for the remaining parameters. The past-read entry starts with 2055 and names 2054. The
 * other members return this class's fixed settings.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [Guid("7cc42f22-4b34-4a0d-8dd7-8263b7cd33a3"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2054HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Consecutive codes, matching the oya_logic + 1 argument in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = new string[] { "0-2054", "0-2055" };
        private string[] MyReadPast = new string[] { "2055,日,1,0,2054,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // rec and oya_logic are inherited members rather than locals.
            SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 4, 0, 0, 0, 0, 0);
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
