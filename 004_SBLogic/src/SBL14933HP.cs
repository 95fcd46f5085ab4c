/*
 * Pricing rule for codes 14933 and 14934 that sets state HO_MUKOU on one of them when both appear.
 * CalcHP_Core sums a count and a total for each code, stores the code to drop in warimashi_cd, and
 * applies HO_MUKOU only when the logic being evaluated equals that code.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("3C08021A-6F52-42d4-A3AE-DD7034B9AFFC")]
	public class SBL14933HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-14933" , "0-14934" };
		private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override UInt32[] GetLogicsHP()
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

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Int32 n_73_33, n_74_34;
			Single n_ten_73_33, n_ten_74_34;
			Int32 warimashi_cd = 0;
			// Both calls use the same search arguments and differ only in the code, so the two
			// counts and the two totals can be compared directly.
			SBL_COUNT_SUM_LC(rec, new UInt32[] { 14933, 0 }, 7, 5, 0, 0, 0, 0, 0, out n_73_33, out n_ten_73_33);
			SBL_COUNT_SUM_LC(rec, new UInt32[] { 14934, 0 }, 7, 5, 0, 0, 0, 0, 0, out n_74_34, out n_ten_74_34);
			// Branching here is expressed by the paired HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF
			// calls, not by C# blocks. Example: totals of 50 for 14933 and 30 for 14934 give 50 >
			// 30, so warimashi_cd becomes 14934 and the 14934 entry gets HO_MUKOU. Equal totals
			// take the HOKEN_ELSE side and drop 14933.
			HOKEN_IF(n_73_33 > 0 && n_74_34 > 0);
			HOKEN_IF(n_ten_73_33 > n_ten_74_34);
			SET_NUM(ref warimashi_cd, 14934);
			HOKEN_ELSE();
			SET_NUM(ref warimashi_cd, 14933);
			HOKEN_END_IF();
			HOKEN_IF(logic == warimashi_cd);
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
