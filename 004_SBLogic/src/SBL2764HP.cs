/*
 * Covers codes 2764 and 2765. When a search for 2764 from the current record finds nothing,
 * SBL_YUKOU_KO_LC is applied to oya_logic and oya_logic + 1. When the search finds a match, this
 * method makes no further call. The read-past entry lists 2765 with 2764 in its fifth field.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("3517ed96-e83d-41e5-835b-449e5c5ffe20")]
    public class SBL2764HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-2764",
            "0-2765"
        };

        private string[] MyReadPast = new string[]
        {
            "2765,月,0,1,2764,0,0,0,1"
        };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2764HP()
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
            // There is no HOKEN_ELSE, so this method sets nothing when 2764 is found; the 2, 0,
            // 80, 0, 96 group matches the one SBL1187 passes to SBL_SANTEI_CK.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2764, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
            HOKEN_END_IF();
        }
    }
}
