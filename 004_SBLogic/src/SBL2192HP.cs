/*
 * Defines a COM-visible check class for the adjacent logic pair 2192 and 2193. It follows the same
 * pattern as SBL2028HP, but its past-read entry uses 月 instead of 日. Its SBL_MUKOU_KO_LC call
 * passes the 2, 0, 80, 0, 96 argument pattern.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("9dbaf07c-b4b7-46da-b7ab-753387a08660")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]	
	public class SBL2192HP:SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = { "0-2192", "0-2193" };
        /// <summary>
        /// The first field is the second code, 2193, and the fifth field is 2192.
        /// </summary>
        private string[] MyReadPast = { "2193,月,0,1,2192,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2192HP()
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
            // Pairs oya_logic with oya_logic + 1. If the entries in MyLogic stopped being one
            // apart, this pairing would no longer match them.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
            
        }
	}
}
