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
			if (!HO_FLAG()) return;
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
			MUKOU_KO_LC(HANI, OYA_LOGIC, KO_LOGIC);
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
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, LOGIC, COUNT);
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

		#region 加算 (エンジンの計算)
		/// <summary>
		/// 特別な管理体制の療養病床又は回復期リハビリテーション病棟入院医療管理料の加算
		/// </summary>
		public int cm_TokubetuKango_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_TokubetuKango_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		/// <summary>
		/// 特別な管理体制の療養病床又は回復期リハビリテーション病棟の補助加算
		/// </summary>
		public int cm_TokubetuKangoHojyo_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_TokubetuKangoHojyo_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		/// <summary>
		/// 労災: リハビリの後療患者か (tai が 0 以外なら月10日以上の減額をしない)
		/// </summary>
		public int cm_CkRihaKouRoukanjya(int rec, uint logic, bool renewFlagOn, out int tai)
		{
			return HC07.FI_cm_CkRihaKouRoukanjya(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), out tai);
		}

		/// <summary>
		/// 労災: 発病から3月を超えるか (0 なら超えない). kaisu は初診の位置、e は受診回数の位置.
		/// </summary>
		public int cm_CheckOverHatsuByouIn3Month(int rec, uint logic, bool renewFlagOn, int kaisu, int e, ref int ki_tai)
		{
			return HC07.FI_cm_CheckOverHatsuByouIn3Month(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), kaisu, e, ref ki_tai);
		}

		/// <summary>
		/// 労災: 早期リハビリテーション加算の対象か (ki_tai に返す)
		/// </summary>
		public int cm_CkSoukiRihabiriKasan(int rec, uint logic, bool renewFlagOn, ref int ki_tai)
		{
			return HC07.FI_cm_CkSoukiRihabiriKasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), ref ki_tai);
		}
		#endregion

		#region 引数の少ない形
		/// <summary>
		/// KASAN( ID3, NCODE ): 点数の無いコメントコードの加算
		/// </summary>
		public void KASAN(int ID3, int NCODE)
		{
			KASAN(ID3, NCODE, 0);
		}

		/// <summary>
		/// 条件を10値で渡す形 (病名 2, 診療識別 2, 限定フラグ, no_to, rec_no 2, 開始日の演算子 2).
		/// エンジンの検索は9値を取る: 10値目 (開始日の演算子の2つ目) の場所は無く、呼び出し元はどれも 0 を渡す.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_ARRAY(int rec, uint[] logic, int period_unit, int c1, int c2, int c3, int c4, int c5, int c6, int c7, int c8, int c9, int c10)
		{
			return SBL_SEARCH_1_BY_LC_ARRAY(rec, logic, period_unit, c1, c2, c3, c4, c5, c6, c7, c8, c9);
		}
		#endregion
	}
}
