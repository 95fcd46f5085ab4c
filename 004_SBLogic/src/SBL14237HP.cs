using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[
	Guid("CBB61CF7-3690-4ffe-AC5C-A53313B67DE4"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)
	]
	public class SBL14237HP : SBLBaseHP, ISBLogicHP
	{
		//算定ロジック

		//すでに他の保険があるかをチェック
		private string[] MyLogic = { "0-14237", "0-14238" };
		/// <summary>
		/// Past reads cover 14238 against 14237 by day, so the check below also counts items billed
		/// earlier.
		/// </summary>
		private string[] MyReadPast = { "14238,日,0,1,14237,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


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

			UInt32 oyaLogic = 14237;
			// Applies to 14237 and the next code 14238 as one pair, with 4 passed as the period
			// unit.
			SBL_MUKOU_KO_LC(rec, oyaLogic, oyaLogic + 1, 4);
		}
	}
}
