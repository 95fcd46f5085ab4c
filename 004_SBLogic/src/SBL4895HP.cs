/*
 * Calls SBL_SANTEI_CK for logic 4895 with no condition; no read-past entries are declared.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// The Guid gives this class its own COM identity; ClassInterfaceType.None leaves ISBLogicHP as
    /// the route COM clients use.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("bdd4581d-4bae-4e22-9588-dbdaf11ac1e1")]
    public class SBL4895HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-4895"
        };

        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4895HP()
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
            // Unlike the other SBL_SANTEI_CK calls here, this one passes 4 followed by four zeros,
            // a seventh argument of 3, and 0 where the others pass a MASTER_TEN() value.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 3, logic, 0);
        }
    }
}
