/*
 * Searches from rec for a record with code 5394 and, bracketed by HOKEN_EXIST on the result,
 * charges that found record under 5394 at its own master points, with rec as the second argument.
 * It then passes this class's logic to SET_PRITY_LC_INSHOHU in a two-slot array with a count of 1.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("51c9fc5d-2acb-4dea-bb44-ae68ccfa715b")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1258HP : SBLBaseHP, ISBLogicHP 
	{
		private string[] MyLogic = new string[]{  "0-1258"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1258HP() 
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
			// 採血除外の採血管検査の初回レコード

			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 5394, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF (HOKEN_EXIST (SearchWithoutSokatsu));
				// The points come from hoken[SearchWithoutSokatsu], the found record, not from
				// rec.
				SBL_SANTEI (SearchWithoutSokatsu, rec, 5394, hoken [SearchWithoutSokatsu].MASTER_TEN (), 1);
			HOKEN_END_IF ();
			// 併用して実施した場合、主たる検査のみ算定
			uint[] aLogic = new uint[2];	// 検査コード
			// aLogic[1] keeps the default 0 from new uint[2], so the array holds logic followed by
			// 0.
			aLogic[0] = logic;
            SET_PRITY_LC_INSHOHU(aLogic,1);
		}
	}
}
