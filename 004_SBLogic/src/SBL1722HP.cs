/*
 * Runs the same calculation as SBL1204HP but lists five code strings, 0-1722 through 0-1726. Rec
 * is charged at its own master points, and a search from rec for code 5004 is reset to NOT_EXIST
 * inside a HOKEN_IF on the H14_START_DATE to KEISAN_END_DATE range. A 5004 charge priced by GETTEN
 * is then bracketed by HOKEN_EXIST on that result.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("2002934a-7d95-4af1-be61-88f22ccd922f")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1722HP : SBLBaseHP, ISBLogicHP 
	{
		/// <summary>
		/// All five strings go through ParseMyLogic together, so adding or removing one here
		/// changes what GetLogicsHP returns.
		/// </summary>
		private string[] MyLogic = new string[]{  "0-1722", "0-1723", "0-1724", "0-1725", "0-1726"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1722HP() 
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
		    int SearchWithoutSokatsu;		// 採血除外の採血管検査の初回レコード
		
			// １項目の場合
			SBL_SANTEI(rec,rec,logic,hoken[rec].MASTER_TEN(),1);

			// 他のHCV定量検査を行った場合（併用算定不可）、主たる検査のみ算定 
			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 5004, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
			// This runs after the search so that it can overwrite the found record; swapping the
			// order would let the search result stand.
			SET_NUM (ref SearchWithoutSokatsu, HokenDefined.NOT_EXIST);
			HOKEN_END_IF ();

			HOKEN_IF (HOKEN_EXIST(SearchWithoutSokatsu));
				// The points come from GETTEN with the arguments 2 and 2000, the same as
				// SBL1204HP, and are cast to int.
				SBL_SANTEI(SearchWithoutSokatsu,rec,5004,(int)GETTEN(SearchWithoutSokatsu,5004,56,2986,
		            2,2000),1);
			HOKEN_END_IF ();
		}
	}
}
