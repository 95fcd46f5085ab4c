/*
 * Evaluates logic 1447 for the current record. It counts matching items, then either grades that
 * count into a result code and builds a points total, or calls SBL_JYOUTAI_KETUSTEI with HO_MUKOU
 * when the count is too low. Which rule applies depends on whether the calculation date falls
 * between H2804_START_DATE and KEISAN_END_DATE.
 */
using SailBoatLib;
namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL1447HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = new string[1]
		{
			"0-1447"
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

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public SBL1447HP_JALTAZO202406()
		{
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int total = 0;
			float total2 = 0f;
			int num = 0;
			// This check runs only in DPC data mode during the master phase of a deferred call. If
			// the result already stored for 992 carries the HO_MUKOU bit, the method returns
			// before counting or setting anything.
			if (SBLBase.HokenDefined.GB01.GB_G_DPCDataMode == SBPARAM_DATAMODE.SBPARAM_DATAMODE_DPC && SBLBase.HokenDefined.HC07.CurrentPhaseInDeferCall == SBSTACKPHASE.SBSTACKPHASE_MASTER)
			{
				int rEC_R_FIRST_TEK_TARGET_RONRIKEKKA = GETRONRIKEKKA(rec, 992u);
				if ((rEC_R_FIRST_TEK_TARGET_RONRIKEKKA & SBLBase.HokenDefined.HO_MUKOU) != 0)
				{
					return;
				}
			}
			// Fills total with the item count. The fourth argument is 6 when KENSA_MARUME2(rec)
			// holds and 5 otherwise.
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[2]
			{
				logic,
				0u
			}, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_SAME_HOKEN, out total, out total2);
			int synironkekka = 0;
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE))
			{
				// Maps the count to a result code: 1 gives 2, 2 gives 3, and 3 or more gives 4,
				// while 0 leaves 0. For example, total 2 selects 3, which is used by both GETTEN
				// and SETDENCD_CODE.
				if (total == 1)
				{
					synironkekka = 2;
				}
				else if (total == 2)
				{
					synironkekka = 3;
				}
				else if (total >= 3)
				{
					synironkekka = 4;
				}
				HOKEN_IF(total >= 1);
				int r_flags = (KENSA_MARUME2(rec) ? SBLBase.HokenDefined.R_1SHOHOU : SBLBase.HokenDefined.R_1RAIIN) | SBLBase.HokenDefined.R_SAME_HOKEN;
				num = MAKE_TOTAL_MARUME(r_flags, new uint[2]
				{
					logic,
					0u
				}, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.TOTAL_KENSA1_BASE, total, GETTEN(rec, 1447u, 171, 5437, synironkekka, 94));
				SETDENCD_CODE(num, 171, 5437, synironkekka);
				// For one or two items the count itself is recorded; from three items on, the
				// IJYOU form is used with a fixed 3.
				if (total <= 2)
				{
					KENSAKOUMOKUNUMSTR_KOUMOKU(num, total);
				}
				else
				{
					KENSAKOUMOKUNUMSTR_IJYOU(num, 3);
				}
				HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			}
			else
			{
				// Outside the date range at least three items are needed, and the points use a
				// fixed 1 and TEN_APORIPO() instead of the graded code.
				HOKEN_IF(total >= 3);
				int r_flags2 = (KENSA_MARUME2(rec) ? SBLBase.HokenDefined.R_1SHOHOU : SBLBase.HokenDefined.R_1RAIIN) | SBLBase.HokenDefined.R_SAME_HOKEN;
				num = MAKE_TOTAL_MARUME(r_flags2, new uint[2]
				{
					logic,
					0u
				}, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.TOTAL_KENSA1_BASE, total, GETTEN(rec, 1447u, 171, 5437, 1, SBLBase.HokenDefined.TEN_APORIPO()));
				HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			}
		}
	}
}
