/*
 * Registers the handler for logic code 1345. CalcHP_Core makes a single
 * SBL_MUKOU_KO_LC_ID1_REI_REIS call, and the calculation-date check at its start decides which
 * second code list and flags that call receives. The other overrides return this class's fields or
 * forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// (1345) 夜間休日救急搬送医学管理料, 2008/04/01
	/// </summary>
	[
	Guid("62313d7e-165d-4361-b48e-b2cf46b13dd9"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy (false), 
	]
	public class SBL1345HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP turns this list into the codes the handler answers for; it holds only one
		/// entry.
		/// </summary>
		private string [] MyLogic = { "0-1345" };
		private string [] MyReadPast = { };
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
			// From H2804_START_DATE through KEISAN_END_DATE, the second list carries logic, 5895,
			// 4708 and 4731, and only R_NYUIN_REC is passed as the flag.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE)) {
				SBL_MUKOU_KO_LC_ID1_REI_REIS(
					rec, logic,
					7000, new uint[] { 
						logic, 
						1346,
						5469,
						4881,
						989,
						981,
						997,
						5503,
						5508,
						5509,
						5510,
						5511,
						5512,
						5786,
						LogicPair.GetLogic(1417, 17000),
						0},
					new uint[] { logic, 5895, 4708, 4731, 0 },
						null, 4, 0,0, 0,0, HokenDefined.R_NYUIN_REC);
			} else {
				// Outside that range, the first list stays identical, but the second list shrinks
				// to 5895 alone and R_REIS_KO_YUKOU is OR-ed into the flags. Every list here ends
				// with a 0 entry.
				SBL_MUKOU_KO_LC_ID1_REI_REIS(
					rec, logic,
					7000, new uint[] { 
						logic, 
						1346,
						5469,
						4881,
						989,
						981,
						997,
						5503,
						5508,
						5509,
						5510,
						5511,
						5512,
						5786,
						LogicPair.GetLogic(1417, 17000),
						0},
					new uint[] { 5895, 0 },
						null, 4, 0,0, 0,0, HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU);
			}
		}
	}
}
