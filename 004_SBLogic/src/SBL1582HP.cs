/*
 * Scores the current record once through SBL_SANTEI on its master points, under one logic entry
 * and with no past-read entries. CalcHP hands its arguments to the base class.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("F2A57AF0-5966-4421-8ADC-D9D8DA9E0E99")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1582HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1582" };
		private string[] MyReadPast =
		{
		};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1582HP()
		{
		}

	
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		
		public override string[] ReadPast()
		{
			// The empty initializer means callers receive a zero-length array, not null.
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
			// MASTER_TEN from hoken[rec] is used as the points, with no adjustment before the
			// call.
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
		}
	}
}
