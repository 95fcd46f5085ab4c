/*
 * Handles logics 14270 and 14040 by branching on this.logic. Each looks for its own companion
 * record, 0x3a34 or 0x3fc9, and when one exists it passes GETDENCD_LOC(this.rec, 1) to
 * SET_HOKEN_KU_DENCD for the current record. The empty past-read array means ReadPast returns no
 * entries.
 */
namespace SBLogic
{
    using SBLBase;
    using System.Windows.Forms;
    using SBLogic;

    internal class SBL14270HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14270", "0-14040" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The two checks are separate ifs: a logic matching neither changes nothing, and only
            // one can match.
            if (this.logic == 14270L)
            {
                // This local rec hides the inherited field, so the current record is named through
                // this.rec.
                int rec = SBL_SEARCH_1_BY_LC(this.rec, 0x3a34, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(rec));
                // The value set comes from the current record, not from the companion record just
                // found.
                SET_HOKEN_KU_DENCD(this.rec, GETDENCD_LOC(this.rec, 1));
                HOKEN_END_IF();
            }
            if (this.logic == 14040L)
            {
                int rec = SBL_SEARCH_1_BY_LC(this.rec, 0x3fc9, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(rec));
                SET_HOKEN_KU_DENCD(this.rec, GETDENCD_LOC(this.rec, 1));
                HOKEN_END_IF();
            }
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
