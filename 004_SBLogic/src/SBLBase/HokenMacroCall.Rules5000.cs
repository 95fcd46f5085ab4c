using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// マクロ（ロジック SBL5000 以降・SBL1000 未満・halgo* で使うもの）
	/// </summary>
	public abstract partial class HokenMacroCall : HokenDefined
	{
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
			// Room for every line of the receipt: the search may find the logic on any of them.
			Array buf = Array.CreateInstance(typeof(int), SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()));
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

		#region 加算
		/// <summary>
		/// KASAN_CK_STR( HANI, CT, ID3, NCODE, STR, TEN ): 条件にあった加算を名称 STR で付ける.
		/// </summary>
		public void KASAN_CK_STR(int HANI, int CT, int ID3, int NCODE, string STR, double TEN)
		{
			int rec = REC();
			SBL_KASAN_CK_STR(HANI, CT, ID3, NCODE, STR, TEN, ref rec);
		}

		/// <summary>
		/// PLUS_ALGO( TEN, BASE, PLUS ): TEN = BASE + PLUS (点数が小数のとき、TEN が int なら切り捨て).
		/// </summary>
		public void PLUS_ALGO(ref int TEN, double BASE, double PLUS)
		{
			SET_NUM(ref TEN, BASE + PLUS);
		}

		public void PLUS_ALGO(ref double TEN, double BASE, double PLUS)
		{
			SET_NUM(ref TEN, BASE + PLUS);
		}

		public int cm_RyouyouByoutou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_RyouyouByoutou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ZaitakuJyushou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ZaitakuJyushou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}
		#endregion

		#region 優先順位・有効判定
		/// <summary>
		/// SET_PRITY_CODE_INSHOHU( ID3, NCODE, PRITY ): 今のレコードと同じ処方で ID3 / NCODE のレコードの、
		/// このロジックの結果の優先順位を PRITY にする.
		/// </summary>
		public void SET_PRITY_CODE_INSHOHU(int ID3, int NCODE, int PRITY)
		{
			if (!HO_FLAG()) return;
			int rec = REC();
			Array locs = new int[100];
			int count = SBL_SEARCH_BY_CODE(rec, ID3, NCODE, -1, (int)SearchPeriod.FROM_5_BEFORE, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref locs);
			for (int i = 0; i < count && i < locs.Length; i++)
			{
				int loc = (int)locs.GetValue(i);
				if (IS_SAME_SHOHOU(rec, loc))
				{
					SET_PRITY(new uint[] { (uint)LOGIC(), 0 }, PRITY, loc);
				}
			}
		}

		/// <summary>
		/// YUKOU_HI_TEN_LC( HANI, LOGIC, COUNT ): 範囲 HANI の LOGIC のうち COUNT 件を有効 (点数の高いもの) にする.
		/// </summary>
		public void YUKOU_HI_TEN_LC(int HANI, uint LOGIC, int COUNT)
		{
			YUKOU_HI_TEN_LC_PRITY(HANI, LOGIC, COUNT, 0);
		}
		#endregion

		#region 日付
		/// <summary>
		/// rec の療養開始日 (RYOUYOU: 8 ビット目から上は 1985 年 1 月からの月数、3～7 ビット目は日)
		/// から rec の日までの日数. 療養開始日が無ければ 0.
		/// </summary>
		public int GetPassedDaysFromKaishibi(int rec)
		{
			long ryouyou = Convert.ToInt64(GET_NUM_HOKEN(rec, hokenLab.RYOUYOU));
			if (ryouyou == 0)
			{
				return 0;
			}
			DateTime start = new DateTime((int)((ryouyou >> 8) / 12) + 1985, (int)((ryouyou >> 8) % 12) + 1, (int)((ryouyou & 0xff) >> 3));
			CHokenPtr hoken = new CHokenPtr();
			DateTime day = new DateTime(hoken[rec].year + 1900, hoken[rec].month, hoken[rec].day);
			return (day - start).Days;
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
		/// エンジンが過去分 (前月以前のレセプト) を読み込んで計算しているか.
		/// </summary>
		public bool IS_ReadPast()
		{
			return HC07.MI_IS_ReadPast(PHALGO_STRUCT()) != 0;
		}
		#endregion
	}
}
