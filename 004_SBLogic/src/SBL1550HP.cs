/*
 * Uses a single logic entry and no past-read entries, and scores the current record once through
 * SBL_SANTEI with its master points.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("a021ea3c-387e-4a2a-80ba-f9bcf5a39331")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1550HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1550" };
		private string[] MyReadPast =
		{
		};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1550HP()
		{
		}

	
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		
		public override string[] ReadPast()
		{
			// Because the initializer is empty, the result has length zero rather than being null.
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
			// rec appears in both record positions, and the points are MASTER_TEN read straight
			// from hoken[rec].
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
		}
	}
}
