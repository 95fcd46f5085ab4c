/*
 * Sets logic 1175 to HO_MUKOU for the current record when IS_GAIRAI() holds, or when a search for
 * 6012 finds nothing and CHECK_KEISAN_HANNI accepts the calculation date against H8_START_DATE.
 * Besides that rule, the class only reports its code, an empty read-past list and the default
 * phase; its other overrides pass straight to SBLBaseHP.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach the object
    /// through ISBLogicHP; the Guid gives this logic class its own COM identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("737ab946-fae2-4a23-a614-8d9d2d1ee18b")]
    public class SBL1175HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-1175"
        };

        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1175HP()
        { }

        /// <summary>
        /// ParseMyLogic, inherited from SBLBaseHP, turns the 0-NNNN strings into the uint array.
        /// </summary>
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
            // && binds tighter than ||, so this reads IS_GAIRAI() || (no 6012 match && date
            // check); C# short-circuits, so the search runs only when IS_GAIRAI() is false.
            HOKEN_IF(hoken[rec].IS_GAIRAI() || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                                           && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, (long)SBLBase.HokenDefined.H8_START_DATE) == true);
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
