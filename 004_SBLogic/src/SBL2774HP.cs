/*
 * Declares codes 2774 and 2775 and two read-past entries for 2775, one naming 2774 and one naming
 * 5907, but applies no rule of its own. CalcHP_Core is empty, so what this class adds to the base
 * lies only in MyLogic and MyReadPast.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("beec5805-63d4-4652-a5b5-7cfa4a743cc4")]
    public class SBL2774HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-2774",
            "0-2775"
        };

        /// <summary>
        /// The two entries share their first four fields and differ only in the fifth.
        /// </summary>
        private string[] MyReadPast = new string[]
        {
            "2775,月,0,1,2774,0,0,0,1",
            "2775,月,0,1,5907,0,0,0,1"
        };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2774HP()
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
            // nothing to do.
        }
    }
}
