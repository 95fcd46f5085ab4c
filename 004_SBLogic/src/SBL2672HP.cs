/*
 * COM-visible logic class for "0-2672" and "0-2673" with no ReadPast entries; CalcHP_Core makes
 * the same SBL_MUKOU_KO_LC call as SBL2154HP, and the other overrides return fixed fields or pass
 * through to SBLBase.SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace SBLogic
{
	[Guid("f41bad4f-d122-4e6b-9b22-5b145aa398d9")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public  class SBL2672HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic=new string[]{"0-2672","0-2673"};
		/// <summary>
		/// ReadPast returns this empty array, not null, so callers looping over it see no entries.
		/// </summary>
		private string[] MyReadPast=new string[]{};
		private Int16 MySBPhase=SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL2672HP()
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
			// Passes oya_logic and oya_logic+1 with the same fixed arguments as SBL2154HP.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,4,0,0,0,0,0);
		}
	}
}
