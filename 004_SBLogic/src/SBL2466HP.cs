/*
 * Covers two logic codes, 2466 and 2467, with one past-read entry that names both. Its core step
 * is one SBL_MUKOU_KO_LC call, and all other members forward to SBLBaseHP.
 */
using System;
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("8eeb9160-d46c-4e24-bed1-0152dc4c1f1a")]
	public class SBL2466HP : SBLBaseHP, ISBLogicHP
	{

		private string[] MyLogic = {"0-2466", "0-2467"};

		private string[] MyReadPast = {"2467,月,0,1,2466,0,0,0,1"};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



		public SBL2466HP() : base()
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
			// The second code is derived as oya_logic + 1, so a base value of 2466 yields 2467,
			// the pair listed in MyLogic. The two codes have to stay adjacent for this to hold.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
		}
	}
}
