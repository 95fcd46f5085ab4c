/*
 * COM-visible logic class for the logic strings "0-2154" and "0-2155" with one ReadPast entry;
 * CalcHP_Core, a single SBL_MUKOU_KO_LC call, is its only calculation, and the other overrides
 * return fixed fields or pass through to SBLBase.SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
namespace SBLogic
{
	[Guid("83cbe6d8-de02-4465-8631-4e1489ab25ea")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public  class SBL2154HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic=new string[]{"0-2154","0-2155"};
		/// <summary>
		/// The trailing comma in the initializer adds no element, so ReadPast returns exactly one
		/// entry.
		/// </summary>
		private string[] MyReadPast=
			new string[]{"2155,日,0,1,2154,0,0,0,1",};
		private Int16 MySBPhase=SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL2154HP()
		{

		}

		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
	   }

		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
		{
			base.Init( oVT );
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle,Int32 AlgoRec,Int32 Algologic,Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// Passes oya_logic and the value right after it, followed by 4 and zeros for the
			// remaining arguments.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,4,0,0,0,0,0);
		}
	}
}
