/*
 * Runs in the SBPHASE_BEFORE phase for seven logics: 4339, 4960, 4961, 14426, 14230, 14716 and
 * 14719. From H2804_START_DATE, and only while Hoken7Mode is false, it calls DeferCall on HC07
 * with the current logic, 14980 and 1. In every other case it does nothing.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//4339, 4960, 4961, 14426, 14230, 14716, 14719
	[Guid("3D9E25E5-811D-4310-B8C0-6866A6D72EB5")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4339BeforeHP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[7] { "0-4339", "0-4960", "0-4961", "0-14426", "0-14230", "0-14716", "0-14719" };
		private String[] MyReadPast = new String[0] { };
		/// <summary>
		/// Unlike the other handlers here, which use SBPHASE_DEFAULT, this one is set to
		/// SBPHASE_BEFORE.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_BEFORE;

		public SBL4339BeforeHP() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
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

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		protected override void CalcHP_Core()
		{
			// These are plain C# ifs rather than HOKEN_IF, so the date and mode tests decide
			// directly whether DeferCall runs; logic is cast to int for the call.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
									HokenDefined.H2804_START_DATE,
									HokenDefined.KEISAN_END_DATE))
			{
				if (HokenDefined.Hoken7Mode == false)
				{
					((SailBoatLib.IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 
																				(int)logic, 14980, 1);
				}
			}
		}
	}
}
