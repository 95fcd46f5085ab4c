/*
 * Inside an outer HOKEN_IF on the calculation date lying between H10_START_DATE and
 * KEISAN_END_DATE, searches from rec for a record with code 5367. It charges any found record at
 * its own master points under 5367, then passes logic to SET_PRITY_LC_INSHOHU in a two-slot array
 * with count 1. Other members delegate to SBLBaseHP or return the fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic 
{
	[Guid("7a376f27-2152-49ae-a310-9ce2be6759ee")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4179HP : SBLBaseHP, ISBLogicHP {

		private string[] MyLogic = new string[]{  "0-4179"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL4179HP() 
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

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 5367, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF (HOKEN_EXIST (SearchWithoutSokatsu));
				SBL_SANTEI (SearchWithoutSokatsu, rec, 5367, hoken [SearchWithoutSokatsu].MASTER_TEN (), 1);
			HOKEN_END_IF ();
			// 併用して実施した場合、主たる検査のみ算定
			uint[] aLogic = new uint[2];	// 検査コード
			// The array is built and filled at the C# level regardless of the date check, because
			// HOKEN_IF is an ordinary call; aLogic[1] stays 0.
			aLogic[0] = logic;
            SET_PRITY_LC_INSHOHU(aLogic,1);
			// This closes the outer date HOKEN_IF; the inner HOKEN_EXIST bracket was already
			// closed after the 5367 charge.
			HOKEN_END_IF ();
		}

	}
}
