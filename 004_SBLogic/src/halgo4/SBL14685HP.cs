/*
 * Implements logic 14685 in the halgo4 namespace. From H2204_START_DATE on, CalcHP_Core passes rec
 * with its own MASTER_TEN to SBL_SANTEI_CK; for earlier dates rec gets HO_MUKOU status. The other
 * overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic.halgo4
{
	#region SBL Source Code
	[Guid("10E6CF23-0BF4-4655-86F6-B26F8F8E9A59"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL14685HP: SBLBaseHP, ISBLogicHP
  {
    private string[] MyLogic = new string[] { "0-14685" };
    private string[] MyReadPast = new string[] { "14685,年,0,1,14685,0,0,0,1" };
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		/// <summary>
		/// Returns the field's own array, so anything a caller writes into it is seen by later
		/// calls.
		/// </summary>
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
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
			    SBL_SANTEI_CK(rec, 1, 0, 48, 0, 64, 2, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
		}
	}
	#endregion
}
