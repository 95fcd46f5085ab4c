/*
 * Handles code 0-1970 by charging rec through SBL_SANTEI_CK with 4, logic and hoken[rec]'s master
 * points. It is the only class here whose ReadPast returns a non-empty array: a single entry that
 * itself contains 1970. The other members delegate to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("ffb47512-fb2c-452f-a0e0-557c13322cb0")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1970HP : SBLBaseHP, ISBLogicHP 
	{

		private string[] MyLogic = new string[]{  "0-1970"};
		/// <summary>
		/// ReadPast returns this array object itself rather than a copy, so a caller that writes
		/// into it changes this instance's state.
		/// </summary>
		private string[] MyReadPast = new string[]{ "1970,日,0,1,1970,0,0,0,1" };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1970HP() 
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
   			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
