/*
 * Defines the logic for code 18541: it reports its phase, its logic list and its past-read
 * entries, and its core calculation sets HO_MUKOU on the current record when Taimen3Month fails
 * for it or when a search from it for 5924 finds a hit.
 */
using SBLBase;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
    public class SBL18541HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        private string[] MyLogic = { "0-18541" };
        /// <summary>
        /// Both entries are the same except for the fifth field, 1001 and 1000.
        /// </summary>
        private string[] MyReadPast = { "18541,月,3,1,1001,0,0,0,1"
                                                , "18541,月,3,1,1000,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18541HP_JALTAZO202406() : base() { }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            int index1 = REC();
            uint childLogic = GetChildLogic();
            // The two checks below each work on their own, so either one can set HO_MUKOU, and if
            // both match it is set twice with the same values.
            if (!Taimen3Month(index1))
                SBL_JYOUTAI_KETUSTEI(index1, childLogic, HokenDefined.HO_MUKOU);

            // The returned index is only used after HOKEN_EXIST confirms the search found a
            // record.
            int index2 = SBL_SEARCH_1_BY_LC(index1, 5924U, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            if (HOKEN_EXIST(index2))
                SBL_JYOUTAI_KETUSTEI(index1, childLogic, HokenDefined.HO_MUKOU);
        }
    }
}
