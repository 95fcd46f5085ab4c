/*
 * Mirrors the logic 1036 check in SBL1036HP on the SBLBaseHP_JALTAZO202004 base: a single
 * SBL_SANTEI_CODE_CK call using the current record's SHOCHI_ID3, SHOCHI_NCODE and MASTER_TEN
 * values.
 */
namespace SBLogic
{
    using SBLBase;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
    public class SBL1036HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1036" };
        private string[] MyReadPast = new string[] { "1036,月,0,1,1036,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The fixed arguments 2, 0, 80, 0, 0x60, 1 match those in SBL1036HP, so a change to
            // the rule needs both classes edited together.
            SBL_SANTEI_CODE_CK(this.rec, 2, 0, 80, 0, 0x60, 1, this.logic, this.hoken[this.rec].SHOCHI_ID3(), this.hoken[this.rec].SHOCHI_NCODE(), this.hoken[this.rec].MASTER_TEN());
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
