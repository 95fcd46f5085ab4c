/*
 * Charges the current record rec at its own master points, then searches from rec for a record
 * with code 5004. Inside a HOKEN_IF on the calculation date lying between H14_START_DATE and
 * KEISAN_END_DATE, the search result is reset to NOT_EXIST. A second charge under 5004, priced by
 * GETTEN, is bracketed by HOKEN_EXIST on that result. All other overrides delegate to SBLBaseHP or
 * return the private fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
 

namespace SBLogic 
{
	/// <summary>
	/// The fixed Guid and ClassInterfaceType.None give this COM-visible class a stable identity
	/// that exposes only its interfaces, so changing the Guid breaks existing registrations.
	/// </summary>
	[Guid("0b6fae8c-e7f9-4e06-8a9e-6216765dbefa")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1204HP : SBLBaseHP, ISBLogicHP {

		private string[] MyLogic = new string[]{  "0-1204"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1204HP() 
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
		    int SearchWithoutSokatsu;		// 採血除外

			
			// １項目の場合
			SBL_SANTEI(rec,rec,logic,hoken[rec].MASTER_TEN(),1);
			
			// 他のHCV定量検査を行った場合（併用算定不可）、主たる検査のみ算定 
			SearchWithoutSokatsu = SBL_SEARCH_1_BY_LC(rec, 5004, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// The reset must come after the search so it can overwrite the search result; in the
			// other order the search would simply assign a fresh value.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
			SET_NUM (ref SearchWithoutSokatsu, HokenDefined.NOT_EXIST);
			HOKEN_END_IF ();

			HOKEN_IF (HOKEN_EXIST(SearchWithoutSokatsu));
				// GETTEN's result is narrowed to int before it is passed as the points for the
				// 5004 charge on the found record.
				SBL_SANTEI(SearchWithoutSokatsu,rec,5004,(int)GETTEN(SearchWithoutSokatsu,5004,56,2986,
		            2,2000),1);
			HOKEN_END_IF ();
		}
			

	}
}
