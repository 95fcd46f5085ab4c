/*
 * For records where ROUJIN_HOKEN_REC or SEIHO_AGE70OVER is true, calls SETDENCD_LOC(rec, 1) when
 * GETDENCD_LOC(rec, 1) is non-zero. It makes no SBL_JYOUTAI_KETUSTEI call, so it sets no HO_YUKOU
 * or HO_MUKOU state.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("7c1a48df-35df-45a0-9eae-78e7d33db91d")]
    public class SBL4905HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-4905"
        };

        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4905HP()
        {}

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
            // || short-circuits, so SEIHO_AGE70OVER is called only when ROUJIN_HOKEN_REC returns
            // false; the == true comparisons leave the bool results unchanged.
            HOKEN_IF(ROUJIN_HOKEN_REC(rec) == true || SEIHO_AGE70OVER(rec) == true);
                // The inner pair closes before the outer HOKEN_END_IF; the read and the write both
                // use position 1.
                HOKEN_IF(GETDENCD_LOC(rec, 1) != 0);
                    SETDENCD_LOC(rec, 1);
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
