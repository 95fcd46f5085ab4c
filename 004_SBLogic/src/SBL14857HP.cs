/*
 * Adds a time-based CM_KASAN line for 0-14857. CM_SEISHIN_YAKANSOCHO at 210 is added when rec's
 * IS_YAKAN_SOUCHOU holds, otherwise CM_SEISHIN_SHINYA at 420 when IS_SHINYA holds. When neither
 * holds, nothing is added.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//算定回数評価(SBD2 #3182を参照)2016年2月
	[Guid("A5626B21-9A92-44b3-82C4-3E5754AC59F9")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14857HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-14857" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14857HP() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		public override String[] ReadPast()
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

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		protected override void CalcHP_Core()
		{
			// IS_YAKAN_SOUCHOU is tested first, so a row for which both tests hold gets only the
			// 210 CM_SEISHIN_YAKANSOCHO amount.
			HOKEN_IF(hoken[rec].IS_YAKAN_SOUCHOU());
				KASAN(HokenDefined.CM_KASAN,
					  HokenDefined.CM_SEISHIN_YAKANSOCHO, 210);
			HOKEN_ELSE_IF(hoken[rec].IS_SHINYA());
				KASAN(HokenDefined.CM_KASAN,
					  HokenDefined.CM_SEISHIN_SHINYA, 420);
			HOKEN_END_IF();
		}
	}
}
