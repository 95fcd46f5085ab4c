/*
 * Scores logic 18578 by the inpatient day count that COUNT_NYUIN_KIKAN_NISUU reports, using REC()
 * and GetChildLogic() instead of the rec and logic fields.
 */
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    public class SBL18578HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        string[] MyLogic = { "0-18578" };
        string[] MyReadPast = { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18578HP_JALTAZO202204() { }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            int rec1 = REC();
            uint logic1 = GetChildLogic();

            int nyuinYMBegin, nyuinYMEnd, nyuinNisuu;
            COUNT_NYUIN_KIKAN_NISUU(out nyuinYMBegin, out nyuinYMEnd, out nyuinNisuu);

            // Only the day count decides the outcome: 8 days scores MASTER_TEN, while 9 marks the
            // record HO_MUKOU.
            if (nyuinNisuu <= 8)
            {
                SBL_SANTEI(rec1, rec1, logic1, MASTER_TEN(rec1), 1);
            }
            else
            {
                SBL_JYOUTAI_KETUSTEI(rec1, logic1, HokenDefined.HO_MUKOU);
            }
        }
    }

}
