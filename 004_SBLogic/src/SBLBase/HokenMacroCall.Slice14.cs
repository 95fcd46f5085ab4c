using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// マクロ（ロジック SBL5000 以降・SBL1000 未満・halgo* で使うもの）
	/// </summary>
	public abstract partial class HokenMacroCall : HokenDefined
	{
		// TEMP shared: remove when merged
		/// <summary>
		/// GETDENCD_CODE( ID3, NCODE ): SEQ 0 の電算コード.
		/// </summary>
		public int GETDENCD_CODE(int ID3, int NCODE)
		{
			return GETDENCD_CODE(ID3, NCODE, 0);
		}
		// TEMP shared: end

		#region 検索
		/// <summary>
		/// SBL_SEARCH_1_BY_LC のロジック番号をグループLCとアクションLCの組で渡す形.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_4B(int rec, LogicPair logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4)
		{
			return SBL_SEARCH_1_BY_LC(rec, logic.LogicNum, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4);
		}

		/// <summary>
		/// SBL_SEARCH_1_BY_LC_4B のうち rec と同じ子保険 (id_ko) の明細で最初の位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_4B_SAME_ID_KO(int rec, LogicPair logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4)
		{
			Array buf = Array.CreateInstance(typeof(int), H1604_TEN);
			int count = SBL_SEARCH_BY_LC(rec, logic.LogicNum, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			CHokenPtr hoken = new CHokenPtr();
			for (int i = 0; i < count && i < buf.Length; i++)
			{
				int loc = (int)buf.GetValue(i);
				if (loc >= 0 && hoken[loc].id_ko == hoken[rec].id_ko)
				{
					return loc;
				}
			}
			return -1;
		}

		/// <summary>
		/// SBL_SEARCH_BY_LC の別の形. 最後の引数 (p5) は SBL_SEARCH_BY_LC に無く、使わない.
		/// </summary>
		public int SBL_SEARCH_BY_LC2(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, int p5, ref Array buf)
		{
			return SBL_SEARCH_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		/// <summary>
		/// SBL_SEARCH_1_BY_LC の別の形. 最後の引数 (p5) は SBL_SEARCH_1_BY_LC に無く、使わない.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC2(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, int p5 = 0)
		{
			return SBL_SEARCH_1_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4);
		}
		#endregion

		#region 電算コード
		/// <summary>
		/// 電算コードの文字列を数値にする (getStrDencd の逆). 数字でなければ 0.
		/// </summary>
		public int getIntDencd(string dencd)
		{
			int ret;
			return int.TryParse(dencd, out ret) ? ret : 0;
		}
		#endregion

		#region 選択
		/// <summary>
		/// CheckUserListBox( id3, ncode, seq, title, msg ): 既定の選択は先頭 (0).
		/// </summary>
		public int CheckUserListBox(int[] id3, int[] ncode, int[] seq, string title, string msg)
		{
			return HC07.CheckUserListBox(PHALGO_STRUCT(), REC(), id3, ncode, seq, title, msg, 0);
		}
		#endregion

		#region 過去分
		/// <summary>
		/// このロジックが過去分の読込 (ReadPast) を求めているか.
		/// </summary>
		public bool IS_ReadPast()
		{
			SBLBaseHP rule = this as SBLBaseHP;
			string[] past = rule == null ? null : rule.ReadPast();
			return past != null && Array.Exists(past, s => !string.IsNullOrEmpty(s));
		}
		#endregion
	}
}
