/*
 * Registers logic code 1643 with two past-read entries that differ only in their second field. Its
 * core step is a single SBL_SANTEI_CK call on the current record, and the other members forward to
 * SBLBaseHP or return the fields unchanged.
 */
using System;

using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("23d89a98-beb5-4aa9-a7c0-59637a2e8a3f")]
	public class SBL1643HP : SBLBaseHP, ISBLogicHP
	{
		
		private string[] MyLogic = {"0-1643"};
		
		/// <summary>
		/// Each entry is one comma-separated string, and ReadPast returns this same array instance
		/// as-is.
		/// </summary>
		private string[] MyReadPast = {"1643,月,0,1,1643,0,0,0,1", "1643,生,0,1,1643,0,0,0,1"};
		
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		
		
		public SBL1643HP() : base()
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
			// The record's own MASTER_TEN value is read at call time and passed as the last
			// argument.
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
