/*
 * Computes fee logic 5526 only when logic 18062 is found, the date lies between H2004_START_DATE
 * and KEISAN_END_DATE, the current logic is located in R_1SHOHOU, logic 6245 is found in R_1RAIIN
 * and IS_NYUIN_KAISHI holds for rec.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("A90578EB-43C6-40c5-9041-DB37C317038C")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL5526HP : SBLBaseHP, ISBLogicHP
	{
		#region 諸定義

		private string[] MyLogic = {"0-5526"};

		private string[] MyReadPast = {
		};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5526HP() : base()
		{
		}

		/// <summary>
		///     自分が担当するロジックのロジックコードを返します
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		///     過去のデータを読み込む条件式をStringの配列にして返します
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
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
			int Algo_Hoken_if_buf
		)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		#endregion

		/// <summary>
		///     算定ロジック処理記述位置
		/// </summary>
		protected override void CalcHP_Core()
		{
			int r1 = 0;
			int shinryo = 0;
			// 医科診療みなし条件を満たしているか
			if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18062, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
				return;
			// r1 is the record holding the current logic within R_1SHOHOU; it is both a condition
			// below and the record the fee is charged on.
			r1 = LOCATE_LC(HokenDefined.R_1SHOHOU, logic);
			shinryo = CHECK_LC(HokenDefined.R_1RAIIN, 6245);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE) &&
			         HOKEN_EXIST(r1) && HOKEN_EXIST(shinryo) && IS_NYUIN_KAISHI(rec));
			// Points are charged on r1 with r1's master points, not on rec, so the fee goes to the
			// record that LOCATE_LC found.
			SANTEI_LOC((int)this.logic, r1, MASTER_TEN(r1), 1);
			HOKEN_END_IF();
		}
	}
}
