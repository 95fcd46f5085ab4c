/*
 * Applies SBL_SANTEI_CK to logic 1187 with the record's MASTER_TEN() when NYUIN_GETU() is at least
 * 1, and otherwise sets the state to HO_MUKOU. The single read-past entry names 1187 in both its
 * first and fifth fields.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("d7483200-3e3b-42e6-86c6-1eb9c08d05c7")]
    public class SBL1187HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-1187"
        };

        /// <summary>
        /// Nine comma-separated fields; the second holds 月.
        /// </summary>
        private string[] MyReadPast = new string[]
        {
            "1187,月,0,1,1187,0,0,0,1"
        };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1187HP()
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
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls, not C# branches, so
            // each call between them is still reached in code and the base class decides which
            // takes effect. A NYUIN_GETU() of 0 selects the HO_MUKOU side.
            HOKEN_IF(hoken[rec].NYUIN_GETU() >= 1);
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
