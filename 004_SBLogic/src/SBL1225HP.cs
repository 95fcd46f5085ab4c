/*
 * Handles the single code string 0-1225, which is returned through ParseMyLogic. On calculation it
 * charges rec under logic at the master points of hoken[rec], with no searches or conditions;
 * every other member delegates to SBLBaseHP or returns a private field.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic 
{
	[Guid("b2bba8d1-915a-4f4c-b0a0-9b65e91c6293")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1225HP : SBLBaseHP, ISBLogicHP {

		private string[] MyLogic = new string[]{  "0-1225"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1225HP() 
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
			// The same record rec is passed as both the first and second argument, unlike the
			// search-based classes, which pass the found record first.
			SBL_SANTEI(rec,rec,logic,hoken[rec].MASTER_TEN(),1);
		}

	}

}
