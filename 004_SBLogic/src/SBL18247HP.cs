/*
 * Searches through SBL_SEARCH_1_BY_LC_4B with the inherited pair value. When nothing is found, it
 * calls SBL_SANTEI with rec as both record arguments; otherwise it sets logic 18247 to HO_MUKOU.
 * No read-past entries are declared.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("DC3F4BF7-A9AE-422e-B23B-C6A0019BF916")]
    public class SBL18247HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-18247"
        };

        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL18247HP()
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
            // The -1 is overwritten by the search on the next line before it is ever read.
            int tmp = -1;
            tmp = SBL_SEARCH_1_BY_LC_4B(rec, pair, 3, 0, 112, 0, 208, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_NOT_EXIST(tmp));
                // MASTER_TEN(rec) here is the inherited method, not hoken[rec].MASTER_TEN() as
                // called in SBL1187 and SBL14715.
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
