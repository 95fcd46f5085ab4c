/*
 * Picks one of four GETTEN point variants for logic 1093 and records the result. The choice
 * depends on TANI_HOUR, the calculation date, SHOCHI_JIKAN and PRINT_CTL_FLAG. The branches are
 * built from paired HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls rather than C# if statements. The
 * indentation marks their nesting, so each HOKEN_IF needs its matching HOKEN_END_IF.
 */
using System.Runtime.InteropServices;


namespace SBLogic
{
    [Guid("2441d67c-f508-4914-8651-642ed45456af")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1093HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic		= {"0-1093"};
		private string[] MyReadPast	= {"1093,日,0,1,1093,0,0,0,1"};
		private short MySBPhase		= SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL1093HP()
		{}

		#region ISBLogicHP メンバ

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
			base.Init (oVT);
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
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		protected override void CalcHP_Core()
		{
			// When TANI_HOUR is false, only the outer else applies, which uses variant 3.
			HOKEN_IF(hoken[rec].TANI_HOUR());
				// On dates in the H8 range, a SHOCHI_JIKAN value of 2 or more gives variant 4.
				// Outside that range, 2 already counts as two divisions.
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H8_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
					// && binds tighter than ||. SHOCHI_JIKAN 2 takes this branch. So does
					// SHOCHI_JIKAN 1 with PRINT_CTL_FLAG 3. SHOCHI_JIKAN 1 with any other flag
					// falls to variant 2.
					HOKEN_IF(hoken[rec].SHOCHI_JIKAN() > 1 || hoken[rec].PRINT_CTL_FLAG() == 3 && hoken[rec].SHOCHI_JIKAN() == 1);
						// ２区分算定
						SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 1093, 173, 5401, 1, SBLBase.HokenDefined.TEN_DOUMYAKU_ATSU2()), 1);
						// These two setters run only on the two-division path, right after its
						// SBL_SANTEI call.
						SETDENCD_LOC( rec, 1);
						SET_HOKEN_SEQ2( rec, 1);
					HOKEN_ELSE();
						SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 1093, 173, 5401, 2, SBLBase.HokenDefined.TEN_DOUMYAKU_ATSU1()), 1);
					HOKEN_END_IF();
				HOKEN_ELSE();
					// Trace: SHOCHI_JIKAN 3 gives variant 4. So does 2 with PRINT_CTL_FLAG 3.
					// Otherwise 2 goes to variant 1 at the else-if, and 1 goes to variant 2.
					HOKEN_IF(hoken[rec].SHOCHI_JIKAN() > 2 || hoken[rec].PRINT_CTL_FLAG() == 3 && hoken[rec].SHOCHI_JIKAN() == 2);
						// 持続点滴
						SBL_SANTEI_CK( rec, 4, 0, 0, 0, 0, 1, logic, (int)GETTEN( rec, 1093, 173, 5401, 4, SBLBase.HokenDefined.TEN_DOUMYAKU_ATSU3()));
					HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() > 1);
						// ２区分算定
						SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 1093, 173, 5401, 1, SBLBase.HokenDefined.TEN_DOUMYAKU_ATSU2()), 1);
					HOKEN_ELSE();
						SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 1093, 173, 5401, 2, SBLBase.HokenDefined.TEN_DOUMYAKU_ATSU1()), 1);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_ELSE();
				SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 1093, 173, 5401, 3, SBLBase.HokenDefined.TEN_DOUMYAKU_ATSU1()), 1);
			HOKEN_END_IF();
		}
	}
}
