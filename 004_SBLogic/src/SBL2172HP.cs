/*
 * Handles codes 2172 and 2173 with a single unconditional call to SBL_MUKOU_KO_LC; no read-past
 * entries are declared.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("a96b381d-0eb3-4ed4-ae17-03ab3d8dfd5d")]
    public class SBL2172HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Two codes in one class, so the inherited oya_logic and oya_logic + 1 are both in play.
        /// </summary>
        private string[] MyLogic = new string[]
        {
            "0-2172",
            "0-2173"
        };

        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2172HP()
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
            // Both logic arguments are computed from the inherited oya_logic, not read from
            // MyLogic, so editing MyLogic does not change them.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
