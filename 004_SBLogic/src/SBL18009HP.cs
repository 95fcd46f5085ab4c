/*
 * Handles 0-18009 by searching from rec for a line with code 5562. When one exists, that line is
 * charged at its own MASTER_TEN through SBL_SANTEI with rec, and rec's state for this logic is set
 * to HO_YUKOU. With no such line this method charges nothing and sets no state.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//算定回数評価(SBD2 #3182を参照)2016年2月
	//18009 　がん患者指導管理料イを算定する患者（外来）
	[Guid("4D2E2B1A-C83E-4f2b-A829-D136940EFF88")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL18009HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-18009" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18009HP() {}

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
			int velocity = SBL_SEARCH_1_BY_LC(
							rec,		//１回目の検索開始行
							5562,		//コード
							6,			//検索対象工程
							0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
							0,			//入外（０：両方、１：外来、２：入院）
							0, 0, 0, 0);//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

			HOKEN_IF(HOKEN_EXIST(velocity));
			{
				// The found line's index comes first and rec second, and the amount is the found
				// line's own master points, not rec's.
				SBL_SANTEI(velocity, rec, 5562, hoken[velocity].MASTER_TEN(), 1);

				// Logics without the 5562 line are not given HO_YUKOU by this method.
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
			}
			HOKEN_END_IF();
		}
	}
}
