/*
 * Registers logic code 4803 with no past-read entries and the default phase. Its core calculation
 * is empty, so CalcHP, Init and the date methods only pass through to SBLBaseHP.
 */
using System;

using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("a416e326-10d5-4f85-884a-f2694ff42a1e")]
	public class SBL4803HP : SBLBaseHP, ISBLogicHP
	{
		
		private string[] MyLogic = {"0-4803"};
		
		/// <summary>
		/// This is an empty array rather than null, so callers can iterate the result of ReadPast
		/// directly.
		/// </summary>
		private string[] MyReadPast = {};
		
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		
		
		public SBL4803HP() : base()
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
		}
	}
}
