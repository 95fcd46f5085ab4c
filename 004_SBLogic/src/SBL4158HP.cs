/*
 * The whole calculation sits inside an outer HOKEN_IF on the calculation date lying between
 * H8_START_DATE and KEISAN_END_DATE, closed by the final HOKEN_END_IF. Within it, a record with
 * code 5352 found from rec is charged at its own master points. A second search for 5004 is reset
 * to NOT_EXIST inside an inner H14_START_DATE to KEISAN_END_DATE check, and any remaining result
 * is charged under 5004 with GETTEN points. Finally, logic goes to SET_PRITY_LC_INSHOHU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic 
{
	[Guid("6cac9525-fb73-41c9-9874-c016eb376c4b")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4158HP : SBLBaseHP, ISBLogicHP {

		private string[] MyLogic = new string[]{  "0-4158"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL4158HP() 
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

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 5352, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF (HOKEN_EXIST (SearchWithoutSokatsu));
				SBL_SANTEI (SearchWithoutSokatsu, rec, 5352, hoken [SearchWithoutSokatsu].MASTER_TEN (), 1);
			HOKEN_END_IF ();
	
			// HCV核酸定量検査又はHCV核酸定性検査を行った場合（併用算定不可）、主たる検査のみ算定
			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 5004, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// SearchWithoutSokatsu now holds the 5004 result, so the earlier 5352 result is no
			// longer available past this point.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
			SET_NUM (ref SearchWithoutSokatsu, HokenDefined.NOT_EXIST);
			HOKEN_END_IF ();

			HOKEN_IF (HOKEN_EXIST(SearchWithoutSokatsu));
	        // This is the same GETTEN call as in SBL1204HP except for the last two arguments,
	        // which are 3 and 200 instead of 2 and 2000.
	        SBL_SANTEI(SearchWithoutSokatsu,rec,5004,(int)GETTEN(SearchWithoutSokatsu,5004,56,2986,
		        3,200),1);
	        HOKEN_END_IF();

			// 併用して実施した場合、主たる検査のみ算定
			uint[] aLogic = new uint[2];	// 検査コード
			// HOKEN_IF is a plain method call, so building and filling this array happens at the
			// C# level whatever the date check returns.
			aLogic[0] = logic;
            SET_PRITY_LC_INSHOHU(aLogic,1);
			// This closes the HOKEN_IF opened at the top of the method. The method has three
			// HOKEN_IF calls and three HOKEN_END_IF calls, nested, so removing one shifts the
			// pairing.
			HOKEN_END_IF ();
		}
	}
}
