/*
 * Sets logic 1197 to HO_YUKOU when a search for 6012 from the current record finds a match, and to
 * HO_MUKOU when it does not. No read-past entries are declared.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("bb2410bb-4a6b-41ba-8649-c192c7397395")]
    public class SBL1197HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-1197"
        };

        /// <summary>
        /// A zero-length array, so ReadPast returns an empty list rather than null.
        /// </summary>
        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1197HP()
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
            // The search runs before HOKEN_IF is called; unlike the 6012 search in SBL1175, its
            // eighth argument is 0 rather than R_MUKOU_MUSHI_REC.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_YUKOU);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
