using System;
using System.Collections;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// Where a search macro looks for records (the period unit of the SBL_SEARCH_* calls).
	/// </summary>
	public enum ESrchRcdLoc
	{
		all = 8,
	}

	/// <summary>
	/// 保険マクロ: the core macros that forward to the engine, and the small helpers around them.
	/// </summary>
	public abstract partial class HokenDefined
	{
		/// <summary>
		/// 算定回数 1回.
		/// </summary>
		public static readonly int KAI_1 = 1;

		/// <summary>
		/// Start dates of the fee revisions H0504_TEN (1) to H2804_TEN (16), in that order.
		/// </summary>
		private static readonly int[] TEN_KAITEI_DATE = new int[] {
			19930401, 19940401, 19941001, 19960401, 19970401, 19980401, 19981001, 20000401,
			20020401, 20040401, 20060401, 20080401, 20100401, 20120401, 20140401, 20160401 };

		#region 点数
		/// <summary>
		/// 改定ごとの点数: slot i holds the points from revision i (H0504_TEN = 1) on, -1 keeps the
		/// points of the slot before. The calculation date of the current record picks the slot.
		/// </summary>
		public static int get_ten(params int[] ten)
		{
			HokenDefined hd = CHokenElement.hd;
			int date = HC01.MI_GET_KEISAN_DATE(hd.PHALGO_STRUCT(), hd.REC());
			int ret = -1;
			for (int i = 0; i < ten.Length && i < TEN_KAITEI_DATE.Length && date >= TEN_KAITEI_DATE[i]; i++)
			{
				if (ten[i] != -1)
				{
					ret = ten[i];
				}
			}
			return ret;
		}

		/// <summary>
		/// 四捨五入
		/// </summary>
		public int R4SHA5NYU(double num)
		{
			return (int)Math.Round(num, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 点数を10進数に変換する（float の誤差を持ち込まない）
		/// </summary>
		public decimal CovDecimal(double fnum)
		{
			return decimal.Round((decimal)(float)fnum, 5, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 小数点3位以下を丸める
		/// </summary>
		public double CovDouble3(double fnum)
		{
			return Math.Round(fnum, 2, MidpointRounding.AwayFromZero);
		}
		#endregion

		#region ロジック番号
		/// <summary>
		/// "グループLC-アクションLC" (e.g. "0-18185") をロジック番号にする. その形でない項目 (説明や
		/// フラグの並び、"") はロジックを名指さない: 0.
		/// </summary>
		public static uint MLC(string mylogic)
		{
			string[] parts = mylogic.Split('-');
			uint group, action;
			return parts.Length == 2 && uint.TryParse(parts[0], out group) && uint.TryParse(parts[1], out action)
				? LogicPair.GetLogic(group, action) : 0;
		}

		/// <summary>
		/// 呼び出されたロジック番号（枝番付き）
		/// </summary>
		public uint GetChildLogic()
		{
			return (uint)LOGIC();
		}

		/// <summary>
		/// 呼び出されたロジックのアクションLC
		/// </summary>
		public uint GetParentLogic()
		{
			return GetLogicPair().ActionLC;
		}

		public LogicPair GetLogicPair()
		{
			return new LogicPair(GetChildLogic());
		}

		public LogicPair GetParentPair()
		{
			return new LogicPair(GetParentLogic());
		}
		#endregion

		#region 配列
		/// <summary>
		/// 先頭に 0 を挿入した配列を返す（エンジンは添字 1 から読む）. null はそのまま.
		/// </summary>
		public static uint[] InsertZeroUint(uint[] src)
		{
			if (src == null)
			{
				return null;
			}
			uint[] ret = new uint[src.Length + 1];
			src.CopyTo(ret, 1);
			return ret;
		}

		public static sbyte[] InsertZeroSByte(sbyte[] src)
		{
			if (src == null)
			{
				return null;
			}
			sbyte[] ret = new sbyte[src.Length + 1];
			src.CopyTo(ret, 1);
			return ret;
		}
		#endregion

		#region 値の設定
		/// <summary>
		/// SET_NUM( A, B ): A = B, only while the current HOKEN_IF branch is taken.
		/// </summary>
		public void SET_NUM<T>(ref T a, T b)
		{
			if (HO_FLAG())
			{
				a = b;
			}
		}

		// The forms below assign with the C conversion (truncation, TRUE = 1).
		public void SET_NUM(ref int a, long b)		{ if (HO_FLAG()) a = (int)b;			}
		public void SET_NUM(ref int a, double b)	{ if (HO_FLAG()) a = (int)b;			}
		public void SET_NUM(ref int a, bool b)		{ if (HO_FLAG()) a = b ? 1 : 0;		}
		public void SET_NUM(ref uint a, long b)		{ if (HO_FLAG()) a = (uint)b;			}
		public void SET_NUM(ref uint a, double b)	{ if (HO_FLAG()) a = (uint)b;			}
		public void SET_NUM(ref long a, double b)	{ if (HO_FLAG()) a = (long)b;			}
		public void SET_NUM(ref float a, double b)	{ if (HO_FLAG()) a = (float)b;			}
		#endregion

		#region 検索
		public int LOCATE_LC(int HANI, uint LOGIC)
		{
			return HC07.MI_cm_locate_lc(PHALGO_STRUCT(), REC(), HANI, S_NORMAL_ALGO, LOGIC, 0, 0, 0, 0);
		}

		public int LOCATE_LC_FROM_LOC(int HANI, int LOC, uint LOGIC)
		{
			return HC07.MI_cm_locate_lc(PHALGO_STRUCT(), LOC, HANI, S_NORMAL_ALGO, LOGIC, 0, 0, 0, 0);
		}

		public int CHECK_LC(int HANI, uint LOGIC)
		{
			return HC01.MI_CHECK_LC(PHALGO_STRUCT(), REC(), HANI, LOGIC);
		}

		public int LOCATE_CODE(int HANI, int ID3, int NCODE)
		{
			return HC07.MI_cm_check_id3ncode(PHALGO_STRUCT(), REC(), HANI, (uint)ID3, (uint)NCODE, 0);
		}

		/// <summary>
		/// ロジック検索: buf gets the locations found (ending with -1 when there is room), the
		/// return is how many were found.
		/// </summary>
		public int SBL_SEARCH_BY_LC(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			return SBLF.MI_SBL_SEARCH_BY_LC(PHALGO_STRUCT(), rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		public int SBL_SEARCH_BY_LC(int rec, uint logic, SearchPeriod period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			return SBL_SEARCH_BY_LC(rec, logic, (int)period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		/// <summary>
		/// 最初に見つかった位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC(int rec, uint lc, int lp = 0, int comp_num = 0, int comp_start = 0, int comp_last = 0, int comp_logic = 0, int comp_lp = 0, int comp_status = 0, int comp_lpd = 0, int comp_start_d = 0, int comp_last_d = 0)
		{
			Array buf = new int[] { -1, -1 };
			int count = SBL_SEARCH_BY_LC(rec, lc, lp, comp_num, comp_start, comp_last, comp_logic, comp_lp, comp_status, comp_lpd, comp_start_d, comp_last_d, ref buf);
			return count > 0 ? (int)buf.GetValue(0) : -1;
		}

		public int SBL_SEARCH_1_BY_LC(int rec, uint lc, SearchPeriod lp, int comp_num = 0, int comp_start = 0, int comp_last = 0, int comp_logic = 0, int comp_lp = 0, int comp_status = 0, int comp_lpd = 0, int comp_start_d = 0, int comp_last_d = 0)
		{
			return SBL_SEARCH_1_BY_LC(rec, lc, (int)lp, comp_num, comp_start, comp_last, comp_logic, comp_lp, comp_status, comp_lpd, comp_start_d, comp_last_d);
		}

		public int SBL_SEARCH_BY_LC_ARRAY(int rec, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			return SBLF.MI_SBL_SEARCH_BY_LC_ARRAY(PHALGO_STRUCT(), rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		public int SBL_SEARCH_1_BY_LC_ARRAY(int rec, uint[] logic, int period_unit = 0, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			Array buf = new int[] { -1, -1 };
			int count = SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return count > 0 ? (int)buf.GetValue(0) : -1;
		}

		/// <summary>
		/// コード検索: ncode / seq -1 はどれでも.
		/// </summary>
		public int SBL_SEARCH_BY_CODE(int rec, int id3, int ncode, int seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			return SBLF.MI_SBL_SEARCH_BY_CODE(PHALGO_STRUCT(), rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		public int SBL_SEARCH_1_BY_CODE(int rec, int id3, int ncode, int seq, int period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			Array buf = new int[] { -1, -1 };
			int count = SBL_SEARCH_BY_CODE(rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return count > 0 ? (int)buf.GetValue(0) : -1;
		}

		public int SBL_SEARCH_1_BY_CODE(int rec, int id3, int ncode, int seq, SearchPeriod period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			return SBL_SEARCH_1_BY_CODE(rec, id3, ncode, seq, (int)period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4);
		}

		public int SBL_SEARCH_BY_CODE_ARRAY(int rec, int[] id3, int[] ncode, int[] seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			return SBLF.MI_SBL_SEARCH_BY_CODE_ARRAY(PHALGO_STRUCT(), rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		/// <summary>
		/// rec の範囲で ID3 が id3 の最初の位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_BY_ID3(int rec, uint id3, int option)
		{
			return SBL_SEARCH_1_BY_CODE(rec, (int)id3, -1, -1, (int)ESrchRcdLoc.all, 0, 0, 0, 0, option, 0, 0, 0, 0);
		}

		/// <summary>
		/// 保存しておいたレコード識別値 (GET_HOKEN_REC) が今ある位置、無ければ -1.
		/// </summary>
		public int SrchHokenLoc(int rec, int saveRec)
		{
			int phalgo = PHALGO_STRUCT();
			int id;
			for (int i = 0; (id = HC07.MI_GET_HOKEN_REC(phalgo, i)) != 0; i++)
			{
				if (id == saveRec)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 無効化でレコード位置が変わった後、hokenrec（変更前の GET_HOKEN_REC の一覧）で位置を付け直す.
		/// </summary>
		protected void SBL_HOKEN_Update_Locations(ref int rec, ArrayList hokenrec)
		{
			if (rec >= 0 && rec < hokenrec.Count)
			{
				rec = SrchHokenLoc(rec, (int)hokenrec[rec]);
			}
		}

		/// <summary>
		/// 位置の一覧を付け直す. 無くなった位置は一覧から外し、count を減らす.
		/// </summary>
		protected void SBL_HOKEN_Update_Locations(ref Array locs, ref int count, ArrayList hokenrec)
		{
			int n = 0;
			for (int i = 0; i < count; i++)
			{
				int loc = (int)locs.GetValue(i);
				SBL_HOKEN_Update_Locations(ref loc, hokenrec);
				if (loc != -1)
				{
					locs.SetValue(loc, n++);
				}
			}
			count = n;
		}
		#endregion

		#region 保険・レコード
		/// <summary>
		/// 保険違いの単位 (HOKEN_UNIT): 0 違っても可, 1 子保険まで (KO_ONLY), 2 保険ハンドル (HOHDL_ONLY)
		/// </summary>
		public int CheckHokenChigai(int rec)
		{
			return HC07.MI_CheckHokenChigai(PHALGO_STRUCT(), rec);
		}

		/// <summary>
		/// 主保険のハンドル
		/// </summary>
		public uint GetMainHohandle(int rec)
		{
			return new CHokenPtr()[rec].id_hohdl[0];
		}

		public bool IsSameHokenHokenshaBango(int rec1, int rec2)
		{
			return HC07.MI_IsSameHokenHokenshaBango(PHALGO_STRUCT(), rec1, rec2) != 0;
		}

		public bool ROUJIN_HOKEN_REC(int rec)
		{
			return HC07.MI_ROUJIN_HOKEN_REC(PHALGO_STRUCT(), rec) != 0;
		}

		public bool SEIHO_AGE70OVER_REC(int rec)
		{
			return HC07.MI_SEIHO_AGE70OVER_REC(PHALGO_STRUCT(), rec) != 0;
		}

		public int CK_HOKEN_REC_STATUS(int rec)
		{
			return HC02.MI_CK_HOKEN_REC_STATUS(PHALGO_STRUCT(), REC(), rec);
		}

		public void ADD_LOGIC_TO_HOKEN_STRUCT(int rec, int logic)
		{
			HC07.MI_ADD_LOGIC_TO_HOKEN_STRUCT(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), rec, logic);
		}

		public void SETDENCD_LOC(int LOC, int DENCD)
		{
			HC07.MI_SETDENCD_LOC(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), LOC, (byte)DENCD);
		}

		public void JYOUTAI_KETUSTEI_LOC(uint LOGIC, int LOC, int STATE)
		{
			HC07.MI_SETRONRIKEKKA(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), LOC, (int)LOGIC, STATE);
		}

		public void JYOUTAI_KETUSTEI(uint LOGIC, int STATE)
		{
			JYOUTAI_KETUSTEI_LOC(LOGIC, REC(), STATE);
		}

		public int GetTanisuuFromServiceCode(int rec)
		{
			return HC07.GetTanisuuFromServiceCode(PHALGO_STRUCT(), rec);
		}

		/// <summary>
		/// サービスコードの文字列
		/// </summary>
		public string getStrDencd(int dencd)
		{
			return dencd.ToString();
		}

		public void COUNT_NYUIN_KIKAN_NISUU(out int endday, out int holidays, out int kisanbiNissuu)
		{
			HC07.MI_COUNT_NYUIN_KIKAN_NISUU(PHALGO_STRUCT(), REC(), out endday, out holidays, out kisanbiNissuu);
		}

		public int cm_KansenBoushiTaisaku_Kasan(int rec, uint logic, bool ho_flag)
		{
			return HC07.FI_cm_KansenBoushiTaisaku_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (ho_flag ? 1 : 0));
		}

		public int cm_KouhatsuShiyouTaisei_Kasan(int rec, uint logic, bool ho_flag)
		{
			return HC07.FI_cm_KouhatsuShiyouTaisei_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (ho_flag ? 1 : 0));
		}

		public void CM_LION_HOGOSHA_HANI(int iREC, int HANI, uint OYA_LOC, uint KO_LOC, uint[] REIGAI_LOC,
			uint[] JOUKEN_SHOHOU_LOC, uint[] JOUKEN_ID3, uint[] JOUKEN_ID1, int RONRI, int MAX,
			uint[] REIGAI_SHOHOU_LOC)
		{
			HC07.MI_CM_LION_HOGOSHA_HANI(PHALGO_STRUCT(), iREC, RET_HO_FLAG(), HANI, OYA_LOC, KO_LOC, REIGAI_LOC,
				JOUKEN_SHOHOU_LOC, JOUKEN_ID3, JOUKEN_ID1, RONRI, MAX, REIGAI_SHOHOU_LOC);
		}
		#endregion

		#region 子ロジックの無効化
		public void MUKOU_KO_LC_REIGAI(int HANI, uint OYA_LOGIC, uint KO_LOGIC, uint[] REI)
		{
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_MUKOU_KO_LC_REIGAI(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, OYA_LOGIC, KO_LOGIC, InsertZeroUint(REI));
		}

		public void MUKOU_KO_LC_SHOHOU_ID1(int HANI, uint OYA_LOGIC, uint KO_LOGIC, uint[] SHOHOU, uint[] ID1)
		{
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_MUKOU_KO_LC_SHOHOU_ID1(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, OYA_LOGIC, KO_LOGIC, InsertZeroUint(SHOHOU), InsertZeroUint(ID1));
		}

		public void MUKOU_KO_LC_ID1_REI_REIS(int HANI, uint OYA_LOGIC, uint KO_LOGIC, uint[] ID1, uint[] REI, uint[] REI_SHO)
		{
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_MUKOU_KO_LC_ID1_REI_REIS(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, OYA_LOGIC, KO_LOGIC, InsertZeroUint(ID1), InsertZeroUint(REI), InsertZeroUint(REI_SHO));
		}

		/// <summary>
		/// SBL_MUKOU_KO_LC_Core: whether the child ko_rec found under the parent oya_rec is matched
		/// (set invalid, or valid with bit 64). Every list ends with a 0 entry; the bits of
		/// classification add the conditions: 1 same body part as the parent, 2 no exception
		/// logic (reigai_logic) around the child, 4 child's ID1 in id1, 8 child's ID3 in id3,
		/// 16 a prescription logic (shohou_logic) around the child. The first LowerBound children
		/// matched under one parent are left as they are.
		/// </summary>
		protected bool SBL_MUKOU_KO_LC_Check_Condition(int phalgo, int classification, int rec, uint oya_logic, uint ko_logic, uint[] reigai_logic, uint[] shohou_logic, uint[] reigai_shohou_logic, uint[] id1, uint[] id3, int oya_rec, int ko_rec, int ko_matched, int reigai_kosu, int LowerBound, int max, int period_unit, int start, int start_edge, int end, int end_edge, int option)
		{
			if (reigai_kosu < LowerBound)
			{
				return false;
			}
			CHokenPtr h = new CHokenPtr();
			if ((classification & 1) != 0)
			{
				Array same_bui = Array.CreateInstance(typeof(int), max);
				int n = SBL_SEARCH_BY_LC(ko_rec, oya_logic, period_unit, start, start_edge, end, end_edge, option | R_MUKOU_MUSHI_REC | R_SAME_BUI, 0, 0, 0, 0, ref same_bui);
				if (Array.IndexOf(same_bui, oya_rec, 0, Math.Min(n, max)) < 0)
				{
					return false;
				}
			}
			if ((classification & 2) != 0)
			{
				foreach (uint logic in reigai_logic ?? new uint[0])
				{
					if (logic == 0u)
					{
						break;
					}
					if (SBL_SEARCH_1_BY_LC(ko_rec, logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
					{
						return false;
					}
				}
			}
			if ((classification & 4) != 0 && !InZeroEndedList(id1, h[ko_rec].id_1))
			{
				return false;
			}
			if ((classification & 8) != 0 && !InZeroEndedList(id3, h[ko_rec].id_3))
			{
				return false;
			}
			if ((classification & 16) != 0)
			{
				bool found = false;
				foreach (uint logic in shohou_logic ?? new uint[0])
				{
					if (logic == 0u)
					{
						break;
					}
					if (SBL_SEARCH_1_BY_LC(ko_rec, logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					return false;
				}
			}
			return true;
		}

		private static bool InZeroEndedList(uint[] list, uint value)
		{
			foreach (uint v in list ?? new uint[0])
			{
				if (v == 0u)
				{
					break;
				}
				if (v == value)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region 日付・レコードの状態
		/// <summary>
		/// 来院番号 (cvisit) を年 (1900 年からの年数)・月・日にする (GetuGamen の Funcs.re_cvisit と同じ:
		/// 8 ビット目から上が 1985 年 1 月からの月数, その下の 5 ビットが日, 下位 3 ビットは同日の来院回数).
		/// </summary>
		public void re_cvisit(long cvisit, out int year, out int month, out int day)
		{
			year = (int)((cvisit >> 8) / 12 + 85);
			month = (int)((cvisit >> 8) % 12) + 1;
			day = (int)((cvisit & 0xFF) >> 3);
		}

		/// <summary>
		/// loc の日が rec の日から days 日以内（rec の日を含む）か. bEqual が false なら days 日目は含めない.
		/// 見つからなかった loc (NOT_EXIST) はどの期間にも無い.
		/// </summary>
		public bool IsKikannaiDay(int rec, int loc, int days, bool bEqual)
		{
			if (loc == NOT_EXIST)
			{
				return false;
			}
			CHokenPtr h = new CHokenPtr();
			DateTime recDate = new DateTime(h[rec].year + 1900, h[rec].month, h[rec].day);
			DateTime locDate = new DateTime(h[loc].year + 1900, h[loc].month, h[loc].day);
			int diff = (recDate - locDate).Days;
			return diff >= 0 && (bEqual ? diff <= days : diff < days);
		}

		public int OYA_REC(int rec)			{ return new CHokenPtr()[rec].OYA_REC();			}
		public bool IS_NYUIN_KAISHI(int rec)	{ return new CHokenPtr()[rec].IS_NYUIN_KAISHI();	}
		public bool IS_TAIIN_DAY(int rec)		{ return new CHokenPtr()[rec].IS_TAIIN_DAY();		}
		public bool IS_SHINYA(int rec)			{ return new CHokenPtr()[rec].IS_SHINYA();			}
		public bool IS_KYUJITU(int rec)		{ return new CHokenPtr()[rec].IS_KYUJITU();		}
		public bool IS_JIKANGAI(int rec)		{ return new CHokenPtr()[rec].IS_JIKANGAI();		}
		public int NENREI(int rec)				{ return new CHokenPtr()[rec].NENREI();			}
		#endregion

		#region 集計
		protected int SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(int rec, uint oya_logic, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, out int count)
		{
			return SBLF.MI_SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(PHALGO_STRUCT(), rec, oya_logic, logic, period_unit, start, start_edge, end, end_edge, option, out count);
		}
		#endregion
	}
}
