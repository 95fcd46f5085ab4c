/*
 * Marks the current record HO_MUKOU when a search for the same logic returns at least four records
 * from the current record's year. CalcHP_Core fills MatchList through SBL_SEARCH_BY_LC and counts
 * entries whose year equals hoken[rec].year. It wraps the marking in HOKEN_IF/HOKEN_END_IF.
 * ReadPast supplies the single spec in MyReadPast.
 */
namespace SBLogic.halgo4
{
    using System;
    using System.Runtime.InteropServices;
    using SailBoatLib;
    using SBLogic;
    using SBLBase;

    [Guid("8C399F07-5F7F-4edc-A7AD-3679FE843642"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14291HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14291" };
        private string[] MyReadPast = new string[] { "14291,月,12,0,14291,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14291HP()
        {
        }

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
            // Holds up to 20 record indexes, so at most 20 matches are examined; a -1 entry ends
            // the list early.
            Array MatchList = new int[20];
            int currentYear = hoken[rec].year;
            int checkYear;
            int result = SBL_SEARCH_BY_LC(rec, logic, 2, -12, 144, 0, 208, 0, 0, 0, 0, 0, ref MatchList);

            int overCountYear = 0;
            // With no matches the loop is skipped and the count stays 0.
            if (result > 0)
            {
                foreach (int loopRec in MatchList)
                {
                    if (loopRec == -1)
                    {
                        break;
                    }
                    
                    checkYear = hoken[loopRec].year;
                    if (currentYear == checkYear)
                    {
                        overCountYear++;
                    }
                }
            }

            // Four or more same-year matches mark the record. For example, match years current,
            // current, prior, current, current give 4 and mark it, while three same-year matches
            // give nothing.
            HOKEN_IF(overCountYear >= 4);
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
