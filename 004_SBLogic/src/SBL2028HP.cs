/*
 * Defines a COM-visible check class that registers two adjacent logic codes, 2028 and 2029.
 * CalcHP_Core makes one SBL_MUKOU_KO_LC call on the current record. The rest passes through to
 * SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("5c85f4f9-8af6-449e-b1d3-70efdb9a0775")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]	
	public class SBL2028HP:SBLBaseHP, ISBLogicHP
	{
        /// <summary>
        /// Both codes are parsed by ParseMyLogic, and the two entries are exactly one apart.
        /// </summary>
        private string[] MyLogic = { "0-2028", "0-2029" };
        /// <summary>
        /// This one entry links both codes: 2029 is in the first field and 2028 in the fifth.
        /// </summary>
        private string[] MyReadPast = { "2029,日,0,1,2028,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2028HP()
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

            // oya_logic is inherited. Its successor is passed as the second code, which matches
            // the one-apart pair in MyLogic.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
                      
        }
	}
}
