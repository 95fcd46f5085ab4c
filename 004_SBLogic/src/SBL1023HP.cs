/*
 * Scores the current record with one SBL_SANTEI call on its master points. It has one logic entry
 * and no past-read entries.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("116d36e7-e44e-478f-bb6e-0b067468d0eb")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1023HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1023" };
		private string[] MyReadPast =
		{
		};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1023HP()
		{
		}

	
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		
		public override string[] ReadPast()
		{
			// MyReadPast is empty, so callers get a zero-length array rather than null.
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
			// The points passed are the record's own MASTER_TEN value, unchanged, with rec given
			// as both record arguments.
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
		}
	}
}
