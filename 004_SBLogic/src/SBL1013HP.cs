/*
 * Marks the current record's logic as HO_MUKOU in two cases. The first is an inpatient record or a
 * CK_INAI hit over R_1MONTH. The second is a HIHUKATOKU procedure with NCODE 1, a nonzero
 * SICK_HIFUKA_2 count that stays the same when 8011 is passed, and a patient under 16. CalcHP
 * forwards to the base class.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("5a401e99-6f05-47ac-b150-30e90ab05403")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1013HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1013", "0-14907" };
		private string[] MyReadPast =
		{
			"1013,月,1,0,2201,0,0,0,1", "1013,月,1,0,4592,0,0,0,1",
			"14907,月,1,0,4592,0,0,0,1"
		};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1013HP()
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
			int cp1 = 0;
			int cp2 = 0;
			HOKEN_IF((hoken[rec].IS_NYUIN() || CK_INAI(HokenDefined.R_1MONTH, HokenDefined.TAIIN_RAIIN_NO)));
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_IF(((hoken[rec].SHOCHI_ID3() == HokenDefined.HIHUKATOKU) && (hoken[rec].SHOCHI_NCODE() == 1)));
				// cp1 and cp2 differ only in the second argument, 0 versus 8011, and the test
				// below compares them.
				cp1 = COUNT_SICK_KIND(HokenDefined.SICK_HIFUKA_2, 0, 0, (int)hoken[rec].HOK_COMEH_NO());
				cp2 = COUNT_SICK_KIND(HokenDefined.SICK_HIFUKA_2, 8011, 0, (int)hoken[rec].HOK_COMEH_NO());
				// Example: cp1 3, cp2 3 and age 10 mark the record. A cp2 of 2 or an age of 16
				// does not, and a cp1 of 0 never does, whatever cp2 holds.
				HOKEN_IF(((cp1 != 0) && ((cp1 == cp2) && (hoken[rec].NENREI() < 16))));
					SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
