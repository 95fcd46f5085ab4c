/*
 * Sets up one logic entry and one past-read entry, then scores the current record with a single
 * SBL_SANTEI_CK call on its master points. CalcHP passes its four arguments to the base class.
 * CalcHP_Core works on the inherited rec, logic and hoken members.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("ade39bf0-7261-42b9-a9bf-30e83fbfcac4")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1002HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1002" };
		private string[] MyReadPast =
		{
			"1002,月,0,1,1002,0,0,0,1"
		};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1002HP()
		{
		}

	
		public override uint[] GetLogicsHP()
		{
			// Returns whatever ParseMyLogic builds from MyLogic, so a new logic is added as
			// another string of the same form.
			return ParseMyLogic(MyLogic);
		}

		
		public override string[] ReadPast()
		{
			// Returns the field's own array, not a copy.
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
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
