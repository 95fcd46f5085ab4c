/*
 * Variant of fee logic 5526 that charges on rec itself with rec's master points when the date
 * range, logic 6245 in R_1RAIIN and IS_NYUIN_KAISHI all hold. The early exit needs all three tests
 * at once: 18062 missing, 16746 present and 16747 missing. So when 16746 is missing, the code goes
 * on even without 18062.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL5526HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		#region 諸定義

		private string[] MyLogic = { "0-5526" };

		private string[] MyReadPast = {
		};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5526HP_JALTAZO202004() : base()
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
			int shinryo = 0;
			// 医科診療みなし条件を満たしているか
			if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18062, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16746, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
				HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 16747, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
				return;
			// shinryo is only tested for existence in the condition below.
			shinryo = CHECK_LC(HokenDefined.R_1RAIIN, 6245);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE) &&
			         HOKEN_EXIST(shinryo) && IS_NYUIN_KAISHI(rec));
			// Unlike SBL5526HP, no R_1SHOHOU lookup is made, and the fee goes on rec.
			SANTEI_LOC((int)this.logic, rec, MASTER_TEN(rec), 1);
			HOKEN_END_IF();
		}
	}
}
