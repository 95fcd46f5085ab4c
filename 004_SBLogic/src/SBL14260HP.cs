/*
 * Handles logic code 14260. CalcHP_Core searches the current month for a record of code 14259, and
 * the SBL_YUKOU_HI_TEN_LC call for the current record sits inside a HOKEN_IF on whether that
 * search found one. ReadPast returns one descriptor that ties 14260 to 14259 by month.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// (14260) 小児かかりつけ診療料（入院）, 2020/04/01
	/// </summary>
	[
	Guid("C8A886CA-EDF2-4a6a-BDAA-05EEE597ACE8"),
	System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None),
	AutomationProxy (false), 
	]
	public class SBL14260HP : SBLBaseHP, ISBLogicHP
	{
		private string [] MyLogic = {"0-14260"};

		/// <summary>
		/// A single descriptor naming 14260, a month unit, and 14259, the code that CalcHP_Core
		/// searches for.
		/// </summary>
		private string [] MyReadPast = {"14260,月,1,1,14259,0,0,0,1"};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override uint [] GetLogicsHP()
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
			// The search result is used only as the HOKEN_EXIST test below, never as a record to
			// read.
			int rec365 = SBL_SEARCH_1_BY_LC(rec, 14259, SearchPeriod.Month, 0,80, 0,96, 0,0, 0,0,0);
			HOKEN_IF(HOKEN_EXIST(rec365));
				// The final argument is the plain flag 1, with no extra bits OR-ed in.
				SBL_YUKOU_HI_TEN_LC(rec, 3, 0,112, 0,128,  0,  logic, 1);
			HOKEN_END_IF();
		}
	}
}
