/*
 * Calculates a 5362 item on behalf of logic 1371. When such an item is found from the current
 * record, CK_INAI over R_2MONTH with TAIIN_RAIIN_NO decides whether the item is calculated at its
 * own master points or voided. Without such an item nothing is done.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("8bb79820-cd42-485a-9a40-2368fdb63226")]
	[AutomationProxy(false)]
	public class SBL1371HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1371" };
		/// <summary>
		/// Empty, so ReadPast returns no entries for this logic.
		/// </summary>
		private string[] MyReadPast = { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1371HP() { }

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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int koki;

			koki = SBL_SEARCH_1_BY_LC(rec, 5362, HokenDefined.ID_TENSU, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);

			HOKEN_IF(HOKEN_EXIST(koki));
				HOKEN_IF(CK_INAI(HokenDefined.R_2MONTH, HokenDefined.TAIIN_RAIIN_NO));
					// The found 5362 item is the target and rec is the second argument, the same
					// pattern used when other classes calculate a found item.
					SBL_SANTEI(koki, rec, 5362, hoken[koki].MASTER_TEN(), 1);
				HOKEN_ELSE();
					SBL_JYOUTAI_KETUSTEI(koki, 5362, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
