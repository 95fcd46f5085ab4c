/*
 * Registers logic code 4814 with no past-read entries. Its core step makes one SBL_SANTEI_CK call
 * for the current record, and the remaining members forward to SBLBaseHP.
 */
using System;

using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("f3203a09-3286-414a-98e0-3774199683fa")]
	public class SBL4814HP : SBLBaseHP, ISBLogicHP
	{
		
		private string[] MyLogic = {"0-4814"};
		
		private string[] MyReadPast = {};
		
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		
		
		public SBL4814HP() : base()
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
			// The range arguments after the 4 are all zero here, unlike the 80 and 96 used by the
			// 1643 check. The last argument is the record's MASTER_TEN value read at call time.
			SBL_SANTEI_CK( rec,  4, 0,  0, 0,   0, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
