/*
 * Handles 0-4963 by searching from rec for a line with code 5502. If one exists, it goes to
 * SBL_SANTEI at its own MASTER_TEN, with rec and code 5502. Whether or not it was found, the
 * method ends by passing an array of logic and 0 to SET_PRITY_LC_INSHOHU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("62ff8459-001b-4e1c-8c3a-38f7268427ef")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4963HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-4963" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4963HP() {}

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
			int velocity = 0;
			velocity = SBL_SEARCH_1_BY_LC(
						rec,		//１回目の検索開始行
						5502,		//コード
						6,			//検索対象工程
						0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
						0,			//入外（０：両方、１：外来、２：入院）
						0, 0, 0, 0);//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

			HOKEN_IF(HOKEN_EXIST(velocity));
			{
				// The found line's index comes first and rec second, the same pattern 0-18009 uses
				// for 5562.
				SBL_SANTEI(velocity, rec, 5502, hoken[velocity].MASTER_TEN(), 1);
			}
			HOKEN_END_IF();

			// The array has two elements but 1 is passed as the count, so a callee that honours
			// the count reads only logic.
			uint[] a ={ logic, 0 };
			SET_PRITY_LC_INSHOHU(a, 1);
		}
	}
}
