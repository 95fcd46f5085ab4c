/*
 * Rule for code 14344. Its CalcHP_Core looks for a code-16315 record and, guarded by HOKEN_IF on
 * that result, runs SBL_SANTEI_CK for the current record with the record's own master point value.
 * The other overrides forward to SBLBaseHP unchanged.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using SBLogic;

namespace SBLogic
{
	[Guid("3ACA1099-F49B-4095-ABF6-2271232B2AA3")]
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14344HP : SBLBaseHP , ISBLogicHP
    {
		private string[] MyLogic = new string[]{"0-14344"};
		/// <summary>
		/// Both entries are keyed to 14344 and differ only in the fifth field, 14344 and 16315;
		/// 16315 is the code that CalcHP_Core searches for.
		/// </summary>
		private string[] MyReadPast = new string[]{"14344,月,12,1,14344,0,0,0,1", "14344,月,12,1,16315,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14344HP()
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



		//
		//独立行政法人国立病院
		//（国立病院機構情報共有システムファイル存在しない場合）
		//

		protected override void CalcHP_Core()
		{
			
			int chk_lc =0;
			
			chk_lc = SBL_SEARCH_1_BY_LC( rec, 16315, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0 );
			HOKEN_IF( HOKEN_EXIST( chk_lc ) );
				SBL_SANTEI_CK( rec, 2, 0, 0, 5, 96 , 1, logic,hoken[rec].MASTER_TEN() );
			HOKEN_END_IF();
		}
	}
}
