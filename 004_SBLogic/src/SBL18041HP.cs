/*
 * Defines a COM-visible check class for logic code 18041. Every override except CalcHP_Core passes
 * straight to SBLBaseHP or returns a field. CalcHP_Core makes a single SBL_SANTEI_CK call on the
 * current record.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("2A591C76-E56A-4a1f-9EF2-7D83D0FD625D")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]	
	public class SBL18041HP:SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = { "0-18041" };
        /// <summary>
        /// The first and fifth fields both repeat the code in MyLogic. The base class reads the
        /// entry as the same comma-separated layout that the other SBL classes use.
        /// </summary>
        private string[] MyReadPast = { "18041,月,0,1,18041,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18041HP()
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
            // Passes the same 2, 0, 80, 0, 96 pattern as SBL1940HP's else branch and ends with 2.
            // Only the record's MASTER_TEN value varies per call.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 2, logic, hoken[rec].MASTER_TEN());
        }
	}
}
