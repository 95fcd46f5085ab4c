/*
 * Searches from rec for a record with code 5242 and, bracketed by HOKEN_EXIST on the result,
 * charges that found record under 5242 at its own master points. It then passes logic to
 * SET_PRITY_LC_INSHOHU in a two-slot array with a count of 1, following the same shape as
 * SBL1258HP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("21860cd3-2b08-4cc3-8b75-e94206172927")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1755HP : SBLBaseHP, ISBLogicHP 
	{
		private string[] MyLogic = new string[]{  "0-1755"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1755HP() 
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
			int SearchWithoutSokatsu;	// 採血除外の採血管検査の初回レコード

			// The search starts at rec with the argument 6 followed by zeros, the same argument
			// shape as every other search here; only the code differs.
			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 5242, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF (HOKEN_EXIST (SearchWithoutSokatsu));
				SBL_SANTEI (SearchWithoutSokatsu, rec, 5242, hoken [SearchWithoutSokatsu].MASTER_TEN (), 1);
			HOKEN_END_IF ();
			// 併用して実施した場合、主たる検査のみ算定
			uint[] aLogic = new uint[2];	// 検査コード
			// The second slot stays at its default 0, so the call receives logic followed by 0.
			aLogic[0] = logic;
	        SET_PRITY_LC_INSHOHU(aLogic,1);
	}

	}
}
