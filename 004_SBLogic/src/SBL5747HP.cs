/*
 * Looks from rec for a record with code 14839 and uses the result only as a condition, never
 * charging the found record. Under HOKEN_EXIST, rec itself is charged at master points times
 * volume. Under HOKEN_ELSE, rec's state for logic is set to HO_MUKOU instead.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic 
{
	[Guid("567D8305-3379-4d33-9B11-6B9F3E1ED3A8")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL5747HP : SBLBaseHP, ISBLogicHP {

		private string[] MyLogic = new string[]{  "0-5747"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL5747HP() 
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

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        protected override void CalcHP_Core()
		{
			int SearchWithoutSokatsu;

			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 14839, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(SearchWithoutSokatsu));
				// VOLUME is cast to int before multiplying. If it returns a fractional value such
				// as 2.5, the fraction is dropped, so 100 master points gives 200, not 250.
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN()*(int)hoken[rec].VOLUME(), 1);
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}

	}
}
