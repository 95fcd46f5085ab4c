/*
 * Sets the HO_MUKOU state for logic 1047 on calculation dates within the range ending at
 * H14_START_DATE. It does so only when the current record is IS_GAIRAI and CK_INAI(R_1MONTH,
 * TAIIN_RAIIN_NO) is true. Other dates and records are left unchanged.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [Guid("4dc714e1-9fa4-410d-a26f-541f54e76207"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1047HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1047" };
        /// <summary>
        /// Returned unchanged by ReadPast; both entries start with 1047.
        /// </summary>
        private string[] MyReadPast = new string[] { "1047,月,1,0,2201,0,0,0,1", "1047,月,1,0,4592,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The lower bound is 0, so only H14_START_DATE limits the range.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H14_START_DATE));
            // Both conditions are joined with && inside one nested HOKEN_IF.
            HOKEN_IF(hoken[this.rec].IS_GAIRAI() && CK_INAI(HokenDefined.R_1MONTH, HokenDefined.TAIIN_RAIIN_NO));
            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            // Two END_IF calls close the record check and then the date check, innermost first.
            HOKEN_END_IF();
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
