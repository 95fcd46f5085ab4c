/*
 * Hands logics 2086 and 2087 to SBL_MUKOU_KO_LC with oya_logic and oya_logic + 1, using 2, 0,
 * 0xd0, 0, 0x60 and 0 as the remaining parameters. The past-read entry starts with 2087 and names
 * 2086.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [Guid("69ae147c-cf05-4a1c-aabd-3cd6086a2683"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2086HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Consecutive codes, matching the oya_logic + 1 argument in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = new string[] { "0-2086", "0-2087" };
        private string[] MyReadPast = new string[] { "2087,月,0,1,2086,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // rec and oya_logic are inherited members rather than locals.
            SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 2, 0, 0xd0, 0, 0x60, 0);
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
