/*
 * Calls SBL_SANTEI_CK for logic 1370 with no condition, using the same arguments SBL1187 uses on
 * its NYUIN_GETU() branch, and declares one read-past entry whose first and fifth fields are both
 * 1370.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("986ae31e-0b2e-4874-98ea-2bf2cb3eccf0")]
    public class SBL1370HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-1370"
        };

        private string[] MyReadPast = new string[]
        {
            "1370,月,0,1,1370,0,0,0,1"
        };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1370HP()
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
            // The last argument is read from hoken[rec], so rec must index a valid entry of the
            // inherited hoken collection when this runs.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
