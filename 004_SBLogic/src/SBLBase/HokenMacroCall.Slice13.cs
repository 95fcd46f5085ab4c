using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 保険マクロ（ロジック SBL2000～SBL4999 が使うもの）
	/// </summary>
	public abstract partial class HokenMacroCall : HokenDefined
	{
		/// <summary>
		/// SET_NUM_LOGIC( A, B, LOGIC ): A = B とし、その点数の根拠のロジックを現在のレコードに記録する.
		/// </summary>
		public void SET_NUM_LOGIC<T>(ref T a, T b, int logic)
		{
			SET_NUM(ref a, b);
			ADD_LOGIC_TO_HOKEN_STRUCT(REC(), logic);
		}

		/// <summary>
		/// JYOUKEN_MUKOU_KO_LC( HANI, OYA, JYOUKEN_HANI, JYOUKEN, KO ): 条件ロジック JYOUKEN が
		/// JYOUKEN_HANI にある時だけ、HANI の親ロジック OYA に対する子ロジック KO を無効にする.
		/// </summary>
		public void JYOUKEN_MUKOU_KO_LC(int HANI, uint OYA_LOGIC, int JYOUKEN_HANI, uint JYOUKEN_LOGIC, uint KO_LOGIC)
		{
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(JYOUKEN_HANI, JYOUKEN_LOGIC)));
			MUKOU_KO_LC_REIGAI(HANI, OYA_LOGIC, KO_LOGIC, new uint[] { 0 });
			HOKEN_END_IF();
		}

		/// <summary>
		/// JYOUKEN_MUKOU_KO_LC_SHOHOU: JYOUKEN_MUKOU_KO_LC の、条件ロジックが子と同じ処方にある時だけのもの.
		/// </summary>
		public void JYOUKEN_MUKOU_KO_LC_SHOHOU(int HANI, uint OYA_LOGIC, int JYOUKEN_HANI, uint JYOUKEN_LOGIC, uint KO_LOGIC)
		{
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(JYOUKEN_HANI, JYOUKEN_LOGIC)));
			MUKOU_KO_LC_SHOHOU_ID1(HANI, OYA_LOGIC, KO_LOGIC, new uint[] { JYOUKEN_LOGIC, 0 }, null);
			HOKEN_END_IF();
		}

		/// <summary>
		/// YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID( HANI, LOGIC, COUNT ): 範囲内で id_sum の順に COUNT 回まで有効、
		/// レセプトの ID は見ない.
		/// </summary>
		public void YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(int HANI, uint LOGIC, int COUNT)
		{
			SBL_YUKOU_HI_TEN_LC_CORE(REC(), HANI, 0, 0, 0, 0, 0, LOGIC, COUNT | HALGO_BY_ID_SUM | HALGO_NO_ID_CHECK);
		}

		/// <summary>
		/// rec と同じ処方の中で、ロジック logic を持ち ID13（投薬日数）が id13_from～id13_to の最初の位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_ID13_IN_SAMESHOHOU(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int id13_from, int id13_to, int p3, int p4)
		{
			Array buf = new int[256];
			int count = SBL_SEARCH_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, 0, 0, p3, p4, ref buf);
			CHokenPtr hoken = new CHokenPtr();
			for (int i = 0; i < count && i < buf.Length; i++)
			{
				int loc = (int)buf.GetValue(i);
				if (hoken[loc].shohou_g_no == hoken[rec].shohou_g_no
					&& id13_from <= hoken[loc].id_13 && hoken[loc].id_13 <= id13_to)
				{
					return loc;
				}
			}
			return -1;
		}
	}
}
