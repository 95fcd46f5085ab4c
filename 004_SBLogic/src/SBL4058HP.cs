/*
 * When code 5319 is found, posts it against that found record using GETTEN item 1 of 5319. The
 * TEN_KANGO_TOKUBETU_JIKAN1 value is the default, and the posting is passed 5. It then sets a
 * priority through SET_PRITY_LC_INSHOHU for this module's logic.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	[Guid("b6641e97-1c12-468f-95a2-0db66358576b")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4058HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]
{
"0-4058"
};

		private string[] MyReadPast = new string[0];


		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
			int result = 0;

			result = SBL_SEARCH_1_BY_LC(rec, 5319, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(HOKEN_EXIST(result));

			// C# has no octal literals, so 05 is the integer 5.
			SBL_SANTEI(result, rec, 5319, (int)GETTEN(result, 5319, 113, 1124, 1, HokenDefined.TEN_KANGO_TOKUBETU_JIKAN1()), 05);

			HOKEN_END_IF();

			// The logic entry is followed by a 0 entry that closes the list.
			uint[] output_tbl_rp = new uint[]
{
logic,0
};
			SET_PRITY_LC_INSHOHU(output_tbl_rp, 1);
		}


	}
}
