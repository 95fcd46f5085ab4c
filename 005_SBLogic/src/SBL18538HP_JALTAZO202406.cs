/*
 * Registers logic 18538. When the current record has a 5907 link, CalcHP_Core passes that record
 * to SBL_SANTEI at its own master points, stores the same points in id_14 and sets sequence 1
 * through SET_HOKEN_SEQ3.
 */
namespace SBLogic
{
    using System;
    using System.Windows.Forms;
    using SBLBase;

    public class SBL18538HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        private string[] MyLogic = new String[] { "0-18538" };
        private string[] MyReadPast = new String[]{ };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override Int16 SBPhase() { return MySBPhase; }

        public override UInt32[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast() { return MyReadPast; }

        protected override void CalcHP_Core()
        {
            int Main_rec = REC();
            UInt32 Main_logic = GetChildLogic();


            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(Main_rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 96, 96)))
            {
                // GETTEN_LOC runs twice with the same arguments. SBL_SANTEI gets the value
                // truncated to int, while id_14 keeps the float, so 12.5 points arrive as 12 and
                // 12.5.
                SBL_SANTEI(Main_rec, Main_rec, Main_logic,
                                (int)GETTEN_LOC(Main_rec, 1, (float)MASTER_TEN(Main_rec)), 1);
                hoken[Main_rec].id_14 = (float)GETTEN_LOC(Main_rec, 1, (float)MASTER_TEN(Main_rec));
                SET_HOKEN_SEQ3(Main_rec, 1);
            }


        }
    }
}
