/*
 * For logics 4593 through 4597, the item is marked HO_YUKOU when the third period value is at most
 * 14, and HO_MUKOU otherwise.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("a812d6e0-bf10-4b93-8f30-a8238c1638ac")]
	public class SBL4593HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// All five logic numbers share the single rule in CalcHP_Core.
		/// </summary>
		private string[] MyLogic = new string[]
		{
			"0-4593",
			"0-4594",
			"0-4595",
			"0-4596",
			"0-4597"
		};

		private string[] MyReadPast = new string[0];

		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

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
			int nyuinNissuu = 0;
			int nyuinMonths = 0;
			int nyuinDays = 0;
			// `nyuinNissuu` stays 0 unless HO_FLAG is set. With a value of 0 it passes the 14 test, so the
			// item is marked valid.
			if (HO_FLAG())
			{
				((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
			}
			// For example, a value of 14 marks the item valid and 15 marks it invalid.
			HOKEN_IF(nyuinNissuu <= 14);
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_YUKOU);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
