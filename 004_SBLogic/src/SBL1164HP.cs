/*
 * Billing logic for code 1164. It reports its code, returns one past-read entry, and defers setup,
 * dates and CalcHP to the base class. CalcHP_Core makes a single SBL_SANTEI_CODE_CK call.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[
	Guid("4573e5a9-6006-4f85-88dd-1d033cd80330"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)
	]
	public class SBL1164HP : SBLBaseHP, ISBLogicHP
	{
		//正常分娩→4系
		
		//算定ロジック

		//すでに他の保険があるかをチェック
		private string[] MyLogic = { "0-1164" };
		/// <summary>
		/// ReadPast returns this as-is; nothing in this class parses it.
		/// </summary>
		private string[] MyReadPast = { "1164,日,0,1,1164,0,0,0,1" };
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
			// Passes the fixed values 4, 0, 0, 0, 0, 5 together with the record's treatment IDs
			// and master points.
			SBL_SANTEI_CODE_CK(rec, 4, 0, 0, 0, 0, 5, logic,
				hoken[rec].SHOCHI_ID3() , hoken[rec].SHOCHI_NCODE() , hoken[rec].MASTER_TEN());
		}
	}
}
