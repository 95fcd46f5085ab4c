/*
 * Handles logic code 4824 in two branches. When CHECK_KEISAN_HANNI holds for the calculation date,
 * the record is marked HO_MUKOU. Otherwise its points are set from a count of related items. The
 * nested HOKEN_IF calls are closed by two HOKEN_END_IF calls, the inner one first.
 */
using System;
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("aad8dcb4-dca0-4eb5-b68b-e20970f92b92")]
	public class SBL4824HP : SBLBaseHP, ISBLogicHP
	{

		private string[] MyLogic = {"0-4824"};

		private string[] MyReadPast = {};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



		public SBL4824HP() : base()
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
			int Count = 0;
			float Sum = 0;

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H15_START_DATE));

			// This is a plain C# if, so the warning depends only on Hoken7Mode and not on the
			// HOKEN_IF condition.
			if (Hoken7Mode)
			{
				OUT_WARNINGMSG(halgo20_tmpstr3a);

			}
			SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);

			HOKEN_ELSE();
			// Count and Sum are filled through out parameters, and Count then drives the inner
			// HOKEN_IF.
			SBL_COUNT_SUM_LC(rec, new uint[] {4824, 0}, 7, 2, 0, 80, 0, 208, 0, out Count, out Sum);

			HOKEN_IF(Count == 0);
			// The float from GETTEN_LOC is cast to int, which drops any fraction, so 12.7 becomes
			// 12.
			SBL_SANTEI(rec, rec, logic, (int) GETTEN_LOC(rec, 0, hoken[rec].MASTER_TEN()), 1);

			HOKEN_ELSE();
			// When matching items exist, the fixed 300.0f replaces MASTER_TEN as the base, and a
			// location code is also set.
			SBL_SANTEI(rec, rec, logic, (int) GETTEN_LOC(rec, 1, 300.0f), 1);
			SET_HOKEN_KU_DENCD(rec, GETDENCD_LOC(rec, 1));

			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
