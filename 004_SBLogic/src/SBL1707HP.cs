/*
 * COM-visible logic class for the logic string "0-1707" with one ReadPast entry; CalcHP_Core, one
 * SBL_SANTEI_CK call, is its only calculation, and the other overrides return the fixed fields or
 * pass through to SBLBase.SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
namespace SBLogic
{
	/// <summary>
	/// The fixed Guid is the class's COM identity; changing it breaks clients registered against
	/// it.
	/// </summary>
	[Guid("83b99707-6b91-47ab-989e-af39c712ac50")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public  class SBL1707HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic=new string[]{"0-1707"};
		private string[] MyReadPast=
			new string[]{"1707,日,0,1,1707,0,0,0,1"};
		private Int16 MySBPhase=SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL1707HP()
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
			// The last argument is MASTER_TEN of the current record's hoken entry; rec, logic and
			// hoken come from the base class.
			SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
		}
	}
}
