/*
 * Pricing rule for code 1791 that sets its own logic to HO_MUKOU when the search from rec finds
 * code 5994. There is no HOKEN_ELSE branch.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("248b0b61-1c56-4650-bb79-b2988753fcb0")]
	public class SBL1791HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-1791"};
		private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// ----------------- 抗がん剤主体療法加算（入院中にに始める場合） のレコード分の端数設定
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5994, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
