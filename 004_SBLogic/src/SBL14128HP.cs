/*
 * Registers logic codes 14128 and 14129 and computes both through one SBL_MUKOU_KO_LC call that
 * pairs oya_logic with oya_logic+1. The other overrides return fields or defer to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// (14128) 診療録管理体制加算１（外来）（H26.04）, 2014/04/01
	/// </summary>
	[
	Guid("02E0068B-08DD-4532-8B7A-D35BBDC360E1"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy (false), 
	]
	public class SBL14128HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// The two codes are consecutive, which matches the oya_logic+1 pairing in CalcHP_Core.
		/// </summary>
		private string [] MyLogic = {"0-14128","0-14129"};

		private string [] MyReadPast = {};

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
			// The second code is derived rather than listed: if oya_logic is 14128, the pair
			// passed is 14128 and 14129.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic+1, 5, 0,0,  0,0,  0);
		}
	}
}
