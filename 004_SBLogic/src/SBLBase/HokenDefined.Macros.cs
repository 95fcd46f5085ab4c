/*
 * Collects the helpers that HokenDefined rules call: thin wrappers that pass PHALGO_STRUCT() and
 * usually the current record REC() to the HC01, HC02, HC07 and SBLF entry points, plus rounding,
 * logic-number and array helpers and many constants and default points. SET_NUM and the
 * MUKOU_KO_LC forms check HO_FLAG() first, and record-writing wrappers such as SETDENCD_LOC hand
 * RET_HO_FLAG() to the engine with the record. Point values come from get_ten and KAIGO_GETTEN,
 * which pick a slot by comparing the calculation date of the current record with ascending
 * revision-date tables. Searches return record locations, with -1 for none. After an invalidation
 * moves records, the SBL_HOKEN_Update_Locations pair maps old locations to new ones through the
 * saved record ids.
 */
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
		/// <summary>
		/// The period value 8, the same number as LC_RECEIPTS_RANK_SB; SBL_SEARCH_BY_ID3 passes it,
		/// cast to int, as period_unit.
		/// </summary>
		all = 8,
	}

	/// <summary>
	/// SBL_SANTEI_CK / SBL_SEARCH_* の期間・端の値に付けた名前. 名前の数字がそのまま値.
	/// </summary>
	public enum EnumPriority
	{
		/// <summary>
		/// The callees take plain ints, so an EnumPriority value must be cast to int, since C#
		/// enums do not convert implicitly.
		/// </summary>
		priority1 = 1,
		priority2 = 2,
		priority80 = 80,
		priority96 = 96,
	}

	/// <summary>
	/// 検索期間 (period_unit) を表の種類で呼ぶ名前.
	/// T2_tenki は月単位 (2: 始まりの端 80 と組むのは期間 2 だけ). 表14 の傷病名・医療情報は端を
	/// 使わない検索と算定で、その形の検索・算定がともに使う 5.
	/// </summary>
	public enum TABLEcode
	{
		T2_tenki = 2,
		/// <summary>
		/// T14_1_shoubyoumei and T14_2_iryoujouhou_H share the value 5, so turning 5 back into a
		/// name cannot tell which one was meant; compare by value, not by name.
		/// </summary>
		T14_1_shoubyoumei = 5,
		T14_2_iryoujouhou_H = 5,
	}

	/// <summary>
	/// 保険マクロ: the core macros that forward to the engine, and the small helpers around them;
	/// then the constants and the default points (マスタに無い時の既定値) that the rules use.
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
			// get_ten is static, so it reads the current record through the shared
			// CHokenElement.hd instance and not through this; the result depends on which object
			// that field holds at the time of the call.
			HokenDefined hd = CHokenElement.hd;
			// The calculation date is compared as an int with the yyyymmdd literals in
			// TEN_KAITEI_DATE.
			int date = HC01.MI_GET_KEISAN_DATE(hd.PHALGO_STRUCT(), hd.REC());
			// Stays -1 when the date is before 19930401 or when every slot up to the date is -1.
			int ret = -1;
			// Stops at the first revision later than the date (the table is ascending), at the end
			// of ten, or after 16 slots, so arguments past the sixteenth are never read. Example:
			// TEN_NYUIN_ITSUPAN_KIKAN_14 puts 428 in slot 10 (20060401) and 450 in slot 13
			// (20120401); a date of 20100401 walks slots 0 to 12 and returns 428, a later date
			// returns 450, and an earlier one returns -1.
			for (int i = 0; i < ten.Length && i < TEN_KAITEI_DATE.Length && date >= TEN_KAITEI_DATE[i]; i++)
			{
				// A -1 keeps the value already picked, so a caller fills only the slots where the
				// points changed.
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
			// Halves round away from zero: 2.5 gives 3 and -2.5 gives -3, where the default
			// banker's rounding of Math.Round would give 2 and -2.
			return (int)Math.Round(num, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 点数を10進数に変換する（float の誤差を持ち込まない）
		/// </summary>
		public decimal CovDecimal(double fnum)
		{
			// The cast to float comes first, and a float converts to decimal with about 7
			// significant digits. So 1234.56789 becomes 1234.568 before the rounding to 5 decimal
			// places, and digits beyond float precision never reach the decimal.
			return decimal.Round((decimal)(float)fnum, 5, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 小数点3位以下を丸める
		/// </summary>
		public double CovDouble3(double fnum)
		{
			// Keeps 2 decimal places and rounds halves away from zero, so 0.125 gives 0.13. A
			// value that is not exact in binary can lie just under the half and round down.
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
			// Split must give exactly two numeric parts: "0-18185" gives group 0 and action 18185,
			// while "" (one part), "1-2-3" (three parts) or a part that is not an unsigned number
			// gives 0.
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
			// LOGIC() is cast to uint with its branch part kept; GetLogicPair wraps this number,
			// and GetParentLogic keeps only the ActionLC of that pair.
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
			// The pair is built from the ActionLC alone, so anything else that GetChildLogic
			// carried is not in it.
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
			// One extra slot: {5, 7} becomes {0, 5, 7}, so the engine finds the first real entry
			// at index 1, and slot 0 keeps the default 0.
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
			// Same shift for sbyte arrays: {-1, 2} becomes {0, -1, 2}.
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
			// When the branch is not taken, a keeps its old value; the method only writes a and
			// never reads it.
			if (HO_FLAG())
			{
				a = b;
			}
		}

		// The forms below assign with the C conversion (truncation, TRUE = 1).
		public void SET_NUM(ref int a, long b)		{ if (HO_FLAG()) a = (int)b;			}
		/// <summary>
		/// The cast to int drops the fraction toward zero, so 3.9 gives 3 and -3.9 gives -3, unlike
		/// R4SHA5NYU, which rounds.
		/// </summary>
		public void SET_NUM(ref int a, double b)	{ if (HO_FLAG()) a = (int)b;			}
		public void SET_NUM(ref int a, bool b)		{ if (HO_FLAG()) a = b ? 1 : 0;		}
		/// <summary>
		/// With these overloads a caller can pass a long, double or bool without a cast; the
		/// generic form alone would fail to infer one T from an int target and a double value.
		/// </summary>
		public void SET_NUM(ref uint a, long b)		{ if (HO_FLAG()) a = (uint)b;			}
		public void SET_NUM(ref uint a, double b)	{ if (HO_FLAG()) a = (uint)b;			}
		public void SET_NUM(ref long a, double b)	{ if (HO_FLAG()) a = (long)b;			}
		/// <summary>
		/// Narrowing to float keeps about 7 significant digits of b.
		/// </summary>
		public void SET_NUM(ref float a, double b)	{ if (HO_FLAG()) a = (float)b;			}
		#endregion

		#region 検索
		public int LOCATE_LC(int HANI, uint LOGIC)
		{
			// Searches from the current record REC() within HANI for LOGIC; both LOCATE_LC forms
			// leave the four trailing engine arguments at 0.
			return HC07.MI_cm_locate_lc(PHALGO_STRUCT(), REC(), HANI, S_NORMAL_ALGO, LOGIC, 0, 0, 0, 0);
		}

		public int LOCATE_LC_FROM_LOC(int HANI, int LOC, uint LOGIC)
		{
			// The same search as LOCATE_LC, except that it starts from LOC and not from the
			// current record.
			return HC07.MI_cm_locate_lc(PHALGO_STRUCT(), LOC, HANI, S_NORMAL_ALGO, LOGIC, 0, 0, 0, 0);
		}

		public int CHECK_LC(int HANI, uint LOGIC)
		{
			return HC01.MI_CHECK_LC(PHALGO_STRUCT(), REC(), HANI, LOGIC);
		}

		public int LOCATE_CODE(int HANI, int ID3, int NCODE)
		{
			// ID3 and NCODE are cast to uint here, so a negative int arrives as a large unsigned
			// value.
			return HC07.MI_cm_check_id3ncode(PHALGO_STRUCT(), REC(), HANI, (uint)ID3, (uint)NCODE, 0);
		}

		/// <summary>
		/// ロジック検索: buf gets the locations found (ending with -1 when there is room), the
		/// return is how many were found.
		/// </summary>
		public int SBL_SEARCH_BY_LC(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			// buf is passed by ref and read back by the callers; the SBL_SEARCH_1_* forms read
			// slot 0 only when the returned count is above 0.
			return SBLF.MI_SBL_SEARCH_BY_LC(PHALGO_STRUCT(), rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		public int SBL_SEARCH_BY_LC(int rec, uint logic, SearchPeriod period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			// Casts the SearchPeriod to its int period_unit and forwards, so both overloads run
			// the same search.
			return SBL_SEARCH_BY_LC(rec, logic, (int)period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		/// <summary>
		/// 最初に見つかった位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC(int rec, uint lc, int lp = 0, int comp_num = 0, int comp_start = 0, int comp_last = 0, int comp_logic = 0, int comp_lp = 0, int comp_status = 0, int comp_lpd = 0, int comp_start_d = 0, int comp_last_d = 0)
		{
			// Two slots: room for one location and the closing -1.
			Array buf = new int[] { -1, -1 };
			// The comp_* names do not match the slots they fill: lp becomes period_unit, comp_num
			// start, comp_start start_edge, comp_last end, comp_logic end_edge, comp_lp option,
			// comp_status p1, comp_lpd p2, comp_start_d p3 and comp_last_d p4.
			int count = SBL_SEARCH_BY_LC(rec, lc, lp, comp_num, comp_start, comp_last, comp_logic, comp_lp, comp_status, comp_lpd, comp_start_d, comp_last_d, ref buf);
			// A count of 0 gives -1 outright; a positive count gives the first location found.
			return count > 0 ? (int)buf.GetValue(0) : -1;
		}

		public int SBL_SEARCH_1_BY_LC(int rec, uint lc, SearchPeriod lp, int comp_num = 0, int comp_start = 0, int comp_last = 0, int comp_logic = 0, int comp_lp = 0, int comp_status = 0, int comp_lpd = 0, int comp_start_d = 0, int comp_last_d = 0)
		{
			// Casts the SearchPeriod to int and uses the int form, so the positional mapping above
			// applies here too.
			return SBL_SEARCH_1_BY_LC(rec, lc, (int)lp, comp_num, comp_start, comp_last, comp_logic, comp_lp, comp_status, comp_lpd, comp_start_d, comp_last_d);
		}

		public int SBL_SEARCH_BY_LC_ARRAY(int rec, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			// The logic array is passed without the leading zero, unlike the MUKOU_KO_LC wrappers,
			// which put their lists through InsertZeroUint.
			return SBLF.MI_SBL_SEARCH_BY_LC_ARRAY(PHALGO_STRUCT(), rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		public int SBL_SEARCH_1_BY_LC_ARRAY(int rec, uint[] logic, int period_unit = 0, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			// The same two-slot, first-hit pattern as SBL_SEARCH_1_BY_LC, but here the arguments
			// keep the names of SBL_SEARCH_BY_LC_ARRAY and all default to 0.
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
			// seq and period_unit have no default in this form, so a caller must give both; a
			// count of 0 again gives -1.
			Array buf = new int[] { -1, -1 };
			int count = SBL_SEARCH_BY_CODE(rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return count > 0 ? (int)buf.GetValue(0) : -1;
		}

		public int SBL_SEARCH_1_BY_CODE(int rec, int id3, int ncode, int seq, SearchPeriod period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			// Casts the SearchPeriod to int and forwards every other argument unchanged.
			return SBL_SEARCH_1_BY_CODE(rec, id3, ncode, seq, (int)period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4);
		}

		public int SBL_SEARCH_BY_CODE_ARRAY(int rec, int[] id3, int[] ncode, int[] seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			// The id3, ncode and seq arrays are passed as given, with no leading zero added.
			return SBLF.MI_SBL_SEARCH_BY_CODE_ARRAY(PHALGO_STRUCT(), rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		/// <summary>
		/// rec の範囲で ID3 が id3 の最初の位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_BY_ID3(int rec, uint id3, int option)
		{
			// Sets ncode and seq to -1 (any) and searches period 8 (ESrchRcdLoc.all) with every
			// edge and extra argument at 0; only option comes from the caller.
			return SBL_SEARCH_1_BY_CODE(rec, (int)id3, -1, -1, (int)ESrchRcdLoc.all, 0, 0, 0, 0, option, 0, 0, 0, 0);
		}

		/// <summary>
		/// 保存しておいたレコード識別値 (GET_HOKEN_REC) が今ある位置、無ければ -1.
		/// </summary>
		public int SrchHokenLoc(int rec, int saveRec)
		{
			// Fetched once and reused for every probe in the loop.
			int phalgo = PHALGO_STRUCT();
			int id;
			// Walks the saved ids from index 0 until MI_GET_HOKEN_REC returns 0, which ends the
			// list, so a saveRec of 0 is never found. Example: with ids {41, 57, 63, 0}, saveRec
			// 57 returns 1 and saveRec 50 returns -1.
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
			// Locations outside hokenrec, such as -1 from a failed search, stay as they are; a
			// location inside it becomes the record's new location, or -1 when the record is gone.
			if (rec >= 0 && rec < hokenrec.Count)
			{
				// hokenrec[rec] is the id that the record at location rec had before the change.
				rec = SrchHokenLoc(rec, (int)hokenrec[rec]);
			}
		}

		/// <summary>
		/// 位置の一覧を付け直す. 無くなった位置は一覧から外し、count を減らす.
		/// </summary>
		protected void SBL_HOKEN_Update_Locations(ref Array locs, ref int count, ArrayList hokenrec)
		{
			// n is the write index and never passes the read index i, so each entry is read before
			// it can be overwritten.
			int n = 0;
			for (int i = 0; i < count; i++)
			{
				int loc = (int)locs.GetValue(i);
				SBL_HOKEN_Update_Locations(ref loc, hokenrec);
				if (loc != -1)
				{
					// Kept entries move down in order. Example: locs {3, 5, 9} with count 3, where
					// the record at 5 is gone and the one at 9 moved to 8, becomes {3, 8, 9} with
					// count 2; slots at and past the new count are not cleared.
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
			// Reads slot 0 of id_hohdl for rec through a new CHokenPtr.
			return new CHokenPtr()[rec].id_hohdl[0];
		}

		public bool IsSameHokenHokenshaBango(int rec1, int rec2)
		{
			// The engine's int result becomes a bool: any non-zero value is true. ROUJIN_HOKEN_REC
			// and SEIHO_AGE70OVER_REC below convert the same way.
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
			// Passes the current record REC() ahead of rec; they are two separate arguments to the
			// engine.
			return HC02.MI_CK_HOKEN_REC_STATUS(PHALGO_STRUCT(), REC(), rec);
		}

		public void ADD_LOGIC_TO_HOKEN_STRUCT(int rec, int logic)
		{
			// RET_HO_FLAG() goes to the engine with the current record; unlike the MUKOU_KO_LC
			// forms, nothing is skipped here when HO_FLAG() is false.
			HC07.MI_ADD_LOGIC_TO_HOKEN_STRUCT(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), rec, logic);
		}

		public void SETDENCD_LOC(int LOC, int DENCD)
		{
			// DENCD is cast to byte, so only its low 8 bits reach the engine; in the default
			// unchecked context 256 arrives as 0.
			HC07.MI_SETDENCD_LOC(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), LOC, (byte)DENCD);
		}

		public void JYOUTAI_KETUSTEI_LOC(uint LOGIC, int LOC, int STATE)
		{
			// LOGIC is cast back to int for MI_SETRONRIKEKKA, with LOC as the location written.
			HC07.MI_SETRONRIKEKKA(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), LOC, (int)LOGIC, STATE);
		}

		public void JYOUTAI_KETUSTEI(uint LOGIC, int STATE)
		{
			// Writes the state at the current record REC() through JYOUTAI_KETUSTEI_LOC.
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
			// Plain decimal text without padding: 5 gives "5", not a fixed-width code.
			return dencd.ToString();
		}

		public void COUNT_NYUIN_KIKAN_NISUU(out int endday, out int holidays, out int kisanbiNissuu)
		{
			// The engine assigns all three outputs for the current record.
			HC07.MI_COUNT_NYUIN_KIKAN_NISUU(PHALGO_STRUCT(), REC(), out endday, out holidays, out kisanbiNissuu);
		}

		public int cm_KansenBoushiTaisaku_Kasan(int rec, uint logic, bool ho_flag)
		{
			// The bool ho_flag goes to the engine as 1 or 0; the caller chooses it, and the
			// wrapper does not read HO_FLAG() itself.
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
			// Unlike the MUKOU_KO_LC forms, the uint arrays are passed without the leading zero
			// and there is no HO_FLAG() check; RET_HO_FLAG() is passed on.
			HC07.MI_CM_LION_HOGOSHA_HANI(PHALGO_STRUCT(), iREC, RET_HO_FLAG(), HANI, OYA_LOC, KO_LOC, REIGAI_LOC,
				JOUKEN_SHOHOU_LOC, JOUKEN_ID3, JOUKEN_ID1, RONRI, MAX, REIGAI_SHOHOU_LOC);
		}
		#endregion

		#region 子ロジックの無効化
		public void MUKOU_KO_LC_REIGAI(int HANI, uint OYA_LOGIC, uint KO_LOGIC, uint[] REI)
		{
			// Returns before touching the engine when the current HOKEN_IF branch is not taken.
			if (!HO_FLAG())
			{
				return;
			}
			// InsertZeroUint shifts REI so that the engine reads it from index 1; a null REI stays
			// null.
			HC07.MI_MUKOU_KO_LC_REIGAI(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, OYA_LOGIC, KO_LOGIC, InsertZeroUint(REI));
		}

		public void MUKOU_KO_LC_SHOHOU_ID1(int HANI, uint OYA_LOGIC, uint KO_LOGIC, uint[] SHOHOU, uint[] ID1)
		{
			if (!HO_FLAG())
			{
				return;
			}
			// Each list is shifted on its own, and either may be null.
			HC07.MI_MUKOU_KO_LC_SHOHOU_ID1(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, OYA_LOGIC, KO_LOGIC, InsertZeroUint(SHOHOU), InsertZeroUint(ID1));
		}

		public void MUKOU_KO_LC_ID1_REI_REIS(int HANI, uint OYA_LOGIC, uint KO_LOGIC, uint[] ID1, uint[] REI, uint[] REI_SHO)
		{
			if (!HO_FLAG())
			{
				return;
			}
			// Three lists, each shifted by one slot and each allowed to be null.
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
			// reigai_kosu counts the children already matched under this parent, and the child is
			// left alone while that count is below LowerBound. Example: with LowerBound 1, the
			// first match (count 0) is skipped and later ones are tested.
			if (reigai_kosu < LowerBound)
			{
				return false;
			}
			// One CHokenPtr serves both the ID1 and the ID3 lookup below.
			CHokenPtr h = new CHokenPtr();
			if ((classification & 1) != 0)
			{
				// Room for max locations; only min(n, max) of them are searched, so hits beyond
				// max are not seen.
				Array same_bui = Array.CreateInstance(typeof(int), max);
				// Searches from the child for the parent logic, adding R_MUKOU_MUSHI_REC and
				// R_SAME_BUI to the caller's option.
				int n = SBL_SEARCH_BY_LC(ko_rec, oya_logic, period_unit, start, start_edge, end, end_edge, option | R_MUKOU_MUSHI_REC | R_SAME_BUI, 0, 0, 0, 0, ref same_bui);
				// The child passes only if oya_rec is among those hits; with max 0 nothing is
				// searched and the check fails.
				if (Array.IndexOf(same_bui, oya_rec, 0, Math.Min(n, max)) < 0)
				{
					return false;
				}
			}
			if ((classification & 2) != 0)
			{
				// A null list counts as empty, so with bit 2 set nothing excludes the child.
				foreach (uint logic in reigai_logic ?? new uint[0])
				{
					if (logic == 0u)
					{
						// The first 0 ends the list, and entries after it are ignored.
						break;
					}
					// A search over period 6 with R_MUKOU_MUSHI_REC; one hit for any exception
					// logic rejects the child.
					if (SBL_SEARCH_1_BY_LC(ko_rec, logic, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
					{
						return false;
					}
				}
			}
			// Bit 4 tests the child's id_1 and bit 8 its id_3; when the bit is set, a null or
			// empty list rejects the child.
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
				// Unlike bit 2, a null or empty prescription list here means nothing can be found,
				// so the child is rejected.
				foreach (uint logic in shohou_logic ?? new uint[0])
				{
					if (logic == 0u)
					{
						break;
					}
					// The same period-6 search as bit 2; one hit is enough, and the loop stops
					// there.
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
			// Reached only when every requested bit has passed. Example: classification 5 (bits 1
			// and 4) needs the parent among the same-body-part hits and the child's ID1 in id1;
			// classification 0 accepts as soon as the LowerBound test passes.
			return true;
		}

		private static bool InZeroEndedList(uint[] list, uint value)
		{
			// Example: {3, 7, 0, 9} contains 7 but not 9, because the scan stops at the 0; a null
			// list contains nothing.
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
			// cvisit >> 8 is the month count; divided by 12 plus 85 it gives the years since 1900.
			// Example: a month count of 483 gives year 40 + 85 = 125 and month 483 % 12 + 1 = 4.
			year = (int)((cvisit >> 8) / 12 + 85);
			month = (int)((cvisit >> 8) % 12) + 1;
			// The low byte shifted right by 3 drops the 3-bit visit counter, so a low byte of 121
			// (15 << 3 | 1) gives day 15.
			day = (int)((cvisit & 0xFF) >> 3);
		}

		/// <summary>
		/// loc の日が rec の日から days 日以内（rec の日を含む）か. bEqual が false なら days 日目は含めない.
		/// 見つからなかった loc (NOT_EXIST) はどの期間にも無い.
		/// </summary>
		public bool IsKikannaiDay(int rec, int loc, int days, bool bEqual)
		{
			// Checked first, so no date is built for a location that was not found.
			if (loc == NOT_EXIST)
			{
				return false;
			}
			CHokenPtr h = new CHokenPtr();
			// hoken[].year counts from 1900, so 1900 is added before the DateTime is built.
			DateTime recDate = new DateTime(h[rec].year + 1900, h[rec].month, h[rec].day);
			DateTime locDate = new DateTime(h[loc].year + 1900, h[loc].month, h[loc].day);
			// diff is rec's date minus loc's date in whole days; a loc later than rec gives a
			// negative diff and false.
			int diff = (recDate - locDate).Days;
			// Example with days 7 and rec on day 10: loc on day 3 gives diff 7, true with bEqual
			// and false without it; loc on day 10 gives 0 and is true either way.
			return diff >= 0 && (bEqual ? diff <= days : diff < days);
		}

		/// <summary>
		/// Each one-line helper here builds a new CHokenPtr and reads one value of the record at
		/// rec.
		/// </summary>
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
			// The engine sets count through out, and its return value is passed back unchanged.
			return SBLF.MI_SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(PHALGO_STRUCT(), rec, oya_logic, logic, period_unit, start, start_edge, end, end_edge, option, out count);
		}
		#endregion

		// 計算業務で使用する定数と点数（いくつもの番号の範囲のロジックが使うもの）

		/// <summary>
		/// MyLogic の "グループLC-アクションLC" のグループ: HP のロジックは 0 ("0-18185").
		/// </summary>
		public const int HP = 0;

		#region 検索・算定の引数
		/// <summary>
		/// 引数を使わない時の 0 (SBL_SEARCH_* / SBL_SANTEI_CK の端・日付・オプション).
		/// </summary>
		public static readonly int DO0NO = 0;
		/// <summary>
		/// These zeros are the same at run time; the separate names only show which argument a rule
		/// fills.
		/// </summary>
		public static readonly int COD_ID_ZERO = 0;
		public static readonly int COMENT_ID_ZERO = 0;
		/// <summary>
		/// 他のモジュールと同じ検索 (端・オプション・予備がすべて 0) をする時の名前.
		/// </summary>
		public static readonly int MT_ZERO = 0;
		/// <summary>
		/// All 0 as well; the names mark the argument slot at the call.
		/// </summary>
		public static readonly int G_DEPTSYU_EX_NO = 0;
		public static readonly int F_ZERO = 0;
		public static readonly int G_DOCTOR_NO = 0;
		public static readonly int S_FROM_ZERO = 0;
		public static readonly int E_FROM_MAX = 0;
		public static readonly int D_ZERO = 0;

		/// <summary>
		/// 検索期間: ID_TENSU は端を使わない過去の検索 (5: 数字修飾を探して期間内かを見る同じ形を
		/// SBLBaseHP_JALTAZO202406 は 5 で書く), ID_BYOUMEI は月単位 (2: 始まりの端 80 と組むのは
		/// 期間 2 だけ).
		/// </summary>
		public static readonly int ID_TENSU = 5;
		public static readonly int ID_BYOUMEI = 2;
		/// <summary>
		/// 施設基準 (6xxx) を探す時の期間: 同一処方内 (5).
		/// </summary>
		public static readonly int LC_RECEIPTS_RANK_KASAN = 5;
		/// <summary>
		/// SBL_SANTEI_CK の期間 4 (端がすべて 0 の算定の 195 件中の形) に付けた名前.
		/// </summary>
		public static readonly int SBL_SANTEI_ANSHIN = 4;
		/// <summary>
		/// SBL_SANTEI_CK の回数: 1 回として数える (回数の引数は 326 件が 1, "1/*KANO*/" とも書く).
		/// </summary>
		public static readonly int HO_KAUNT = 1;
		public static readonly int R_YUKOU_HI_ARI_SHOFIN = 1;
		#endregion

		#region 点数 (マスタに無い時の既定値)
		// get_ten: 改定ごとの点数 (H0504_TEN の枠から). 画像診断・検体検査は現行の点数表の値.
		// 平成12年3月で無くなった看護料・入院医学管理料は値が分からないので -1 (GETTEN の
		// 既定値は異常値にしておく、の約束に従う).

		/// <summary>
		/// 写真診断 造影剤使用撮影 (E001 3)
		/// </summary>
		public static int TEN_ZOEIZAISINDAN()						{ return get_ten(72); }
		/// <summary>
		/// 撮影 造影剤使用撮影 (E002 3) アナログ / デジタル
		/// </summary>
		public static int TEN_ZOEIZAISATUEI(bool digital)		{ return digital ? get_ten(154) : get_ten(144); }
		/// <summary>
		/// 撮影 単純撮影 (E002 1) アナログ / デジタル
		/// </summary>
		public static int TEN_TANJUNSATUEI(bool digital)		{ return digital ? get_ten(68) : get_ten(60); }
		/// <summary>
		/// 透視診断 (E000)
		/// </summary>
		public static int TEN_TOSISINDAN()							{ return get_ten(110); }

		/// <summary>
		/// 肝炎ウイルス関連検査 包括 (D013 注): 3項目 / 4項目 / 5項目以上
		/// </summary>
		public static int TEN_KANEN_VIRUS1()						{ return get_ten(290); }
		/// <summary>
		/// A call with one argument fills only slot 0, so it gives its value for any date from
		/// 19930401 on and -1 before that.
		/// </summary>
		public static int TEN_KANEN_VIRUS2()						{ return get_ten(360); }
		public static int TEN_KANEN_VIRUS3()						{ return get_ten(425); }
		/// <summary>
		/// 内分泌学的検査 包括 (D008 注): 3～5項目 / 6又は7項目 / 8項目以上
		/// </summary>
		public static int TEN_NAIBUNPI1()							{ return get_ten(410); }
		public static int TEN_NAIBUNPI2()							{ return get_ten(623); }
		public static int TEN_NAIBUNPI3()							{ return get_ten(900); }
		/// <summary>
		/// 腫瘍マーカー 包括 (D009 注): 4項目以上 / 3項目 / 2項目 (SBL1075 の枠 1, 2, 3)
		/// </summary>
		public static int TEN_SYUYOU_MARK2_3()						{ return get_ten(385); }
		public static int TEN_SYUYOU_MARK2_2()						{ return get_ten(290); }
		public static int TEN_SYUYOU_MARK2_1()						{ return get_ten(230); }
		/// <summary>
		/// アポリポ蛋白 (D007) 3項目以上
		/// </summary>
		public static int TEN_APORIPO()								{ return get_ten(94); }

		/// <summary>
		/// 精神病棟入院基本料 注4 の期間加算: 14日以内 / 15～30日 / 91～180日 / 181日～1年
		/// (91～180日 の TOKU は特定機能病院精神病棟 A104 の値)
		/// </summary>
		public static int TEN_NYUIN_SEISHIN_KIKAN_1_14()			{ return get_ten(465); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_15_30()			{ return get_ten(250); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_91_180()			{ return get_ten(10); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_91_180_TOKU()	{ return get_ten(30); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_181_1Y()			{ return get_ten(3); }

		/// <summary>
		/// 入院 乳幼児加算 (A208): 乳幼児 病院 / 幼児 病院 / 幼児 診療所
		/// </summary>
		public static int TEN_NYU_NYUYOU()							{ return get_ten(333); }
		public static int TEN_NYU_YOU()								{ return get_ten(283); }
		public static int TEN_NYUIN_YOU2()							{ return get_ten(239); }
		/// <summary>
		/// 救急医療管理加算 乳幼児加算 (A205 注3)
		/// </summary>
		public static int TEN_NYUYOU_KYUKYU()						{ return get_ten(400); }

		// 平成12年3月までの看護料・入院医学管理料・病院加算と、包括の項目が読み取れない検査 (値不明)
		public static int TEN_SYUYOU_MARKER1()						{ return get_ten(-1); }
		/// <summary>
		/// The single slot is -1, so get_ten returns -1 on every date and callers can test for that
		/// value.
		/// </summary>
		public static int TEN_JIKO_KOUTAI2()						{ return get_ten(-1); }
		public static int TEN_JIKO_KOUTAI1()						{ return get_ten(-1); }
		public static int TEN_SITURYO_BYOIKASAN()					{ return get_ten(-1); }
		public static int TEN_ROUSAI_BYOIKASAN()					{ return get_ten(-1); }
		public static int TEN_ROU_RYOUYOU_KANKYO()					{ return get_ten(-1); }
		public static int TEN_KANGO_YAKAN1()						{ return get_ten(-1); }
		public static int TEN_KANGO_YAKAN2()						{ return get_ten(-1); }
		public static int TEN_KANGO_SIN()							{ return get_ten(-1); }
		public static int TEN_KANGO_KIHON_SIN()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1SIN()						{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU2SIN()						{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU3SIN()						{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI11()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI12()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI21()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI22()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU2RUI1()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU2RUI2()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU3RUI1()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU3RUI2()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_KIHON1RUI()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_KIHON2RUI()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI11()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI12()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI21()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI22()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU2RUI1()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU2RUI2()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO1()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO2()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO3()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO4()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO5()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO6()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO7()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO8()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU1()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU2()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU3()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU4()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU5()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU6()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU7()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU8()					{ return get_ten(-1); }
		#endregion

		#region 算定・無効化 (引数を略した形)
		/// <summary>
		/// 優先順位を略した算定 (優先順位 1).
		/// </summary>
		protected void SBL_SANTEI(int h_loc, int rec, uint logic, int point)
		{
			// Fills in priority 1 and passes every other argument unchanged.
			SBL_SANTEI(h_loc, rec, logic, point, 1);
		}

		/// <summary>
		/// 点数を略した算定 (h_loc のマスタ点数).
		/// </summary>
		protected void SBL_SANTEI(int h_loc, int rec, uint logic)
		{
			// The master point is read at h_loc, not at rec.
			SBL_SANTEI(h_loc, rec, logic, new CHokenPtr()[h_loc].MASTER_TEN(), 1);
		}

		/// <summary>
		/// 点数を略した範囲内の算定 (rec のマスタ点数).
		/// </summary>
		protected void SBL_SANTEI_CK(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic)
		{
			// Here the master point comes from rec itself.
			SBL_SANTEI_CK(rec, unit, start, start_edge, end, end_edge, count, logic, new CHokenPtr()[rec].MASTER_TEN());
		}

		/// <summary>
		/// 期間の端・オプションを略した子ロジックの無効化 (すべて 0).
		/// </summary>
		protected void SBL_MUKOU_KO_LC(int rec, uint oya_logic, uint ko_logic, int period_unit)
		{
			// Passes 0 for start, start_edge, end, end_edge and option.
			SBL_MUKOU_KO_LC(rec, oya_logic, ko_logic, period_unit, 0, 0, 0, 0, 0);
		}
		#endregion

		#region 介護の点数
		/// <summary>
		/// 介護報酬の改定日: 平成12年4月, 15年4月, 17年10月, 18年4月, 21年4月, 24年4月, 26年4月,
		/// 27年4月, 29年4月, 30年4月, 令和元年10月, 3年4月, 6年4月 (KAIGO_TEN の H1204 / H1504 の続き).
		/// </summary>
		private static readonly int[] KAIGO_KAITEI_DATE = new int[] {
			20000401, 20030401, 20051001, 20060401, 20090401, 20120401, 20140401,
			20150401, 20170401, 20180401, 20191001, 20210401, 20240401 };

		/// <summary>
		/// 介護報酬の改定ごとの単位数: 枠 i は i 番目の改定から, -1 は前の枠のまま (get_ten と同じ).
		/// </summary>
		public int KAIGO_GETTEN(params int[] ten)
		{
			// Unlike the static get_ten, this instance method reads this object's PHALGO_STRUCT()
			// and REC().
			int date = HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC());
			int ret = -1;
			// The same walk as get_ten over the 13 care revision dates. Example: KAIGO_GETTEN(250,
			// -1, 260) gives 250 for dates from 20000401 to before 20051001 (the -1 in slot 1
			// keeps 250), 260 from 20051001 on, and -1 before 20000401.
			for (int i = 0; i < ten.Length && i < KAIGO_KAITEI_DATE.Length && date >= KAIGO_KAITEI_DATE[i]; i++)
			{
				if (ten[i] != -1)
				{
					ret = ten[i];
				}
			}
			return ret;
		}
		#endregion

		// 計算業務で使用する定数（ロジック SBL2000～SBL4999 が使うもの）

		#region ロジック番号
		public static readonly string STR_LOGIC_2174 = "0-2174";
		public static readonly string STR_LOGIC_2175 = "0-2175";
		public static readonly string STR_LOGIC_2776 = "0-2776";
		public static readonly string STR_LOGIC_2777 = "0-2777";
		public static readonly string STR_LOGIC_4326 = "0-4326";
		public static readonly string STR_LOGIC_4897 = "0-4897";

		/// <summary>
		/// Plain action numbers with no group part, unlike the strings above.
		/// </summary>
		public static readonly uint H1405_LOGIC = 1405;
		public static readonly uint H1416_LOGIC = 1416;
		public static readonly uint H4007_LOGIC = 4007;
		public static readonly uint H4932_LOGIC = 4932;
		public static readonly uint H5895_LOGIC = 5895;
		public static readonly uint H14928_LOGIC = 14928;
		public static readonly uint H18050_LOGIC = 18050;
		public static readonly uint H18131_LOGIC = 18131;
		public static readonly uint H18132_LOGIC = 18132;
		public static readonly uint H18133_LOGIC = 18133;
		public static readonly uint H18134_LOGIC = 18134;
		public static readonly uint H18135_LOGIC = 18135;
		#endregion

		/// <summary>
		/// 全レセプト検索（18290 の検索はどこも検索単位 8 で行う）
		/// </summary>
		public static readonly int LC_RECEIPTS_RANK_SB = 8;

		#region 点数
		/// <summary>
		/// 写真診断 単純撮影 頭部、胸部、腹部又は脊椎
		/// </summary>
		public static int TEN_TANJUNSINDAN1()
		{
			// A fixed number that does not go through get_ten, so it is the same on every
			// calculation date, including dates before 19930401, where get_ten would give -1.
			return 85;
		}
		/// <summary>
		/// 療養環境加算（1日につき）
		/// </summary>
		public static int TEN_RYOUYOU_KANKYO()
		{
			return 25;
		}
		/// <summary>
		/// 老人 入院医療 14日超（113-1126-4066-0-240）
		/// </summary>
		public static int TEN_SINRYO_ROU_IRYO3()
		{
			return 240;
		}
		/// <summary>
		/// 入院生活技能訓練療法 1 入院の日から起算して6月以内 / 2 6月超
		/// </summary>
		public static int TEN_NYUIN_SEIKATSU1()
		{
			return 100;
		}
		public static int TEN_NYUIN_SEIKATSU2()
		{
			return 75;
		}
		/// <summary>
		/// 一般病棟入院基本料 入院期間加算 14日以内
		/// </summary>
		public static int TEN_NYUIN_ITSUPAN_KIKAN_14()
		{
			// Only slots 10 and 13 are set: 428 from 20060401, 450 from 20120401, and -1 before
			// 20060401.
			return get_ten(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 428, -1, -1, 450);
		}
		/// <summary>
		/// 特定機能病院入院基本料（精神病棟）入院期間加算
		/// </summary>
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_1_14()
		{
			// Fixed for every date; note that TEN_NYUIN_SEISHIN_KIKAN_1_14 above gives 465 and not
			// 505.
			return 505;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_15_30()
		{
			return 250;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_31_90()
		{
			return 125;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_91_180()
		{
			// Equals TEN_NYUIN_SEISHIN_KIKAN_91_180_TOKU (30), but the two are written separately,
			// so changing one does not change the other.
			return 30;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_181_1Y()
		{
			return 15;
		}
		/// <summary>
		/// 訪問介護 身体介護 30分未満 / 1時間30分以上 30分を増すごとに（平成12年4月の単位数）
		/// </summary>
		public static int TEN_SHINTAI_KAIGO1()
		{
			// Fixed unit counts that do not go through KAIGO_GETTEN, so later care revisions leave
			// them unchanged.
			return 210;
		}
		public static int TEN_SHINTAI_KAIGO_ADD()
		{
			return 219;
		}
		/// <summary>
		/// 訪問介護 家事援助 30分以上1時間未満 / 1時間以上1時間30分未満 / 30分を増すごとに（平成12年4月の単位数）
		/// </summary>
		public static int TEN_KAJI_ENJYO1()
		{
			return 153;
		}
		public static int TEN_KAJI_ENJYO2()
		{
			return 222;
		}
		public static int TEN_KAJI_ENJYO_ADD()
		{
			return 83;
		}
		/// <summary>
		/// 訪問介護 複合型 30分以上1時間未満 / 1時間以上1時間30分未満 / 30分を増すごとに（平成12年4月の単位数）
		/// （家事援助の増分は TEN_KAJI_ENJYO_ADD と同じ）
		/// </summary>
		public static int TEN_FUKUGOU_KAIGO1()
		{
			return 278;
		}
		public static int TEN_FUKUGOU_KAIGO2()
		{
			return 403;
		}
		public static int TEN_FUKUGOU_KAIGO_ADD()
		{
			return 151;
		}
		public static int TEN_FUKUGOU_KAJI_ADD()
		{
			// Returns the household-help increment itself, so a change to TEN_KAJI_ENJYO_ADD
			// changes this value too.
			return TEN_KAJI_ENJYO_ADD();
		}

		// 平成12年3月で無くなった看護料・入院医学管理料と、点数の読み取れない項目 (値不明): -1
		// (GETTEN の既定値は異常値にしておく、の約束に従う).
		public static int TEN_KANGO_2_1_1()                       { return get_ten(-1); }
		/// <summary>
		/// The same -1 pattern: a single -1 slot makes get_ten return -1 on every date.
		/// </summary>
		public static int TEN_KANGO_2_1_1_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_1_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_2()                       { return get_ten(-1); }
		public static int TEN_KANGO_2_1_2_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_2_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_2_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_25_1_1()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1_1_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_1_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_2()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1_2_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_2_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_A()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1_B()                      { return get_ten(-1); }
		public static int TEN_KANGO_3_1_1()                       { return get_ten(-1); }
		public static int TEN_KANGO_3_1_1_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_1_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_2()                       { return get_ten(-1); }
		public static int TEN_KANGO_3_1_2_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_2_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_3_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_35_1_1()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1_1_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_1_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_2()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1_2_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_2_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_A()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1_B()                      { return get_ten(-1); }
		public static int TEN_KANGO_4_1()                         { return get_ten(-1); }
		public static int TEN_KANGO_4_1_R()                       { return get_ten(-1); }
		public static int TEN_KANGO_4_1_K()                       { return get_ten(-1); }
		public static int TEN_KANGO_4_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_4_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_5_1()                         { return get_ten(-1); }
		public static int TEN_KANGO_5_1_K()                       { return get_ten(-1); }
		public static int TEN_KANGO_5_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_5_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_6_1()                         { return get_ten(-1); }
		public static int TEN_KANGO_6_1_K()                       { return get_ten(-1); }
		public static int TEN_KANGO_6_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_6_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGOHOJO_3_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_4_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_5_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_6_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_8_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_10_1()                    { return get_ten(-1); }
		public static int TEN_KANGOHOJO_13_1()                    { return get_ten(-1); }
		public static int TEN_KANGOHOJO_15_1()                    { return get_ten(-1); }
		public static int TEN_KANGO_KIHON1()                      { return get_ten(-1); }
		public static int TEN_KANGO_KIHON2()                      { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_1_1()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_1_2()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_2_1()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_2_2()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_3_1()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_3_2()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO2_1()                    { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO2_2()                    { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO_TOKU()                  { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SEISIN()              { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_KIHON1()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_KIHON2()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_KIHON3()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_TOKUREI()            { return get_ten(-1); }
		public static int TEN_KANGO_SONOTA1()                     { return get_ten(-1); }
		public static int TEN_KANGO_SONOTA2()                     { return get_ten(-1); }
		public static int TEN_KANGO_SONOTA3()                     { return get_ten(-1); }
		public static int TEN_KANGO_RYOYOSONOTA1()                { return get_ten(-1); }
		public static int TEN_KANGO_RYOYOSONOTA2()                { return get_ten(-1); }
		public static int TEN_KANGO_RYOYOSONOTA3()                { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SONOTA1()             { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SONOTA2()             { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SONOTA3()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUJINBYOIN()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA1()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA2()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA3()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA4()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA5()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA6()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA7()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA8()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA9()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA10()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA11()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA12()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA13()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA14()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA15()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA16()                { return get_ten(-1); }
		public static int TEN_KANGO_IKO_KASAN()                   { return get_ten(-1); }
		public static int TEN_KANGO_2TOKUBETUKAIGO_JIKAN2()       { return get_ten(-1); }
		public static int TEN_KANGO_2TOKUBETUKAIGO_JIKAN()        { return get_ten(-1); }
		public static int TEN_KANGO_3TOKUBETUKAIGO_JIKAN2()       { return get_ten(-1); }
		public static int TEN_KANGO_3TOKUBETUKAIGO_JIKAN()        { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_1()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_2()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_3()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_4()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_1()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_2()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_3()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_4()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_1()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_2()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_3()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_4()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_2_1()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_2_2()                 { return get_ten(-1); }
		public static int TEN_NYUIN_YOU1()                        { return get_ten(-1); }
		public static int TEN_KANGO_2_1SIN()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1SIN()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1SIN()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1SIN()                     { return get_ten(-1); }
		public static int TEN_KANGO_4_1SIN()                      { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN1()             { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN2()             { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN3()             { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN4()             { return get_ten(-1); }
		public static int TEN_SINRYO_ROU_IRYO2()                  { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU1_20()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU1_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU2_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU3_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU4_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU5_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO1_20()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO1_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO2_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO3_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO4_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO5_30()                 { return get_ten(-1); }
		public static int TEN_SINKEIRYUSETUJO2()                  { return get_ten(-1); }
		public static int TEN_ROU_DAYKEA2_2()                     { return get_ten(-1); }
		public static int TEN_ROU_DAYKEA2_1()                     { return get_ten(-1); }
		public static int TEN_NYU_YUSHOU_FUKUSUUHAICHI_KASAN()    { return get_ten(-1); }
		#endregion

		// 計算業務で使用する定数（ロジック SBL5000 以降・SBL1000 未満・halgo* で使うもの）

		#region ロジック番号
		public static readonly int L14031 = 14031;
		public static readonly int L14256 = 14256;
		public static readonly int L14290 = 14290;
		public static readonly int L14789 = 14789;
		public static readonly int L18168 = 18168;
		public static readonly int L18169 = 18169;
		#endregion

		#region 検索単位
		/// <summary>
		/// 検索単位 4 (SBL_SEARCH_* / SBL_SANTEI_CK の period_unit).
		/// </summary>
		public static readonly int ID_4 = 4;
		/// <summary>
		/// 検索単位 6 (SBL_SEARCH_* の period_unit).
		/// </summary>
		public static readonly int ID_6 = 6;
		#endregion

		#region マスタの枝番
		/// <summary>
		/// 処置の乳幼児加算の点数を引くマスタの枝番 (GETTEN_CODE の SEQ). 新生児は 9 (SET_HOKEN_SEQ と同じ)、それ以外は 0.
		/// </summary>
		public enum hoin
		{
			HUKU_MOUSU_NON = 0,
			HUKU_MOUSU_KOUKAN = 9,
		}
		#endregion

		#region 向精神薬
		/// <summary>
		/// 向精神薬の種類ごとのロジック番号 (抗不安薬, 睡眠薬, 抗うつ薬, 抗精神病薬).
		/// </summary>
		public enum KOUSEISHIN_LOGIC_CLASS : uint
		{
			/// <summary>
			/// The four drug-type values equal ACTION_KOUSEISHIN_YAKUZAI_RO to _HO (16712-16715);
			/// changing one set without the other makes them disagree.
			/// </summary>
			TYUU_ANTI_FUAN = 16712,
			TYUU_SUIMIN = 16713,
			TYUU_ANTI_DEPRESSANT = 16714,
			TYUU_ANTI_PSYCHOTIC = 16715,
			// 外来の処方 (処方ごとの点数内訳を出す結果)
			GAIRAI_6_IM_COUNT = 1510,
		}
		#endregion

		#region 丸め
		/// <summary>
		/// 四捨五入（decimal の値）
		/// </summary>
		public int R4SHA5NYU(decimal num)
		{
			// The decimal overload of Math.Round carries no binary error, so 2.5m gives 3; a
			// decimal outside the int range throws OverflowException on the cast.
			return (int)Math.Round(num, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 四捨五入（整数の値はそのまま）. 整数を渡す呼び出しが double と decimal の間で迷わないように.
		/// </summary>
		public int R4SHA5NYU(long num)
		{
			// An int argument binds here because long converts implicitly to both double and
			// decimal and is therefore the better match; the value comes back as it is.
			return (int)num;
		}
		#endregion

		#region 点数（マスタに無いときの既定値）
		/// <summary>
		/// 写真診断 特殊撮影
		/// </summary>
		public static int TEN_TOKUSHUSINDAN()
		{
			return 96;
		}

		/// <summary>
		/// 撮影 特殊撮影（アナログ／デジタル）
		/// </summary>
		public static int TEN_TOKUSHUSATUEI(bool digital)
		{
			return digital ? 270 : 260;
		}

		/// <summary>
		/// 写真診断 乳房撮影
		/// </summary>
		public static int TEN_NYUUBOUSINDAN()
		{
			return 306;
		}

		/// <summary>
		/// 撮影 乳房撮影（アナログ／デジタル）
		/// </summary>
		public static int TEN_NYUUBOUSATUEI(bool digital)
		{
			return digital ? 202 : 192;
		}

		/// <summary>
		/// 労災 外来管理加算
		/// </summary>
		public static int TEN_ROUSAI_GAIRAI_KANNRI()
		{
			return 52;
		}

		/// <summary>
		/// 自己血貯血（液状保存）
		/// </summary>
		public static int TEN_JIKOKETSU_TYOKETSU_TOU()
		{
			return 250;
		}
		#endregion

		/// <summary>
		/// SBL_MUKOU_KO_LC_REIGAI( rec, oya, ko, reigai [, period_unit] ): 範囲の始まり・終わり・オプションは 0.
		/// 期間単位を省くと 0.
		/// </summary>
		protected void SBL_MUKOU_KO_LC_REIGAI(int rec, uint oya_logic, uint ko_logic, uint[] reigai_logic, int period_unit = 0)
		{
			SBL_MUKOU_KO_LC_REIGAI(rec, oya_logic, ko_logic, reigai_logic, period_unit, 0, 0, 0, 0, 0);
		}

		/// <summary>
		/// SBL_MUKOU_KO_LC_LOGIC4B に検索オプションをもう一つ (option2) 足して渡す形.
		/// </summary>
		protected void SBL_MUKOU_KO_LC_LOGIC4B(int rec, LogicPair oya_logic, LogicPair ko_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int option2)
		{
			// option and option2 are joined by bitwise OR: 1 and 4 give 5, and a bit set in both
			// counts only once.
			SBL_MUKOU_KO_LC_LOGIC4B(rec, oya_logic, ko_logic, period_unit, start, start_edge, end, end_edge, option | option2);
		}

		// 計算業務で使用する定数（005 SBLogic_HP202404 のロジックと基礎クラスで使うもの）

		#region 年
		/// <summary>
		/// hoken[].year は 1900 年からの年数 (re_cvisit / IsKikannaiDay と同じ).
		/// </summary>
		public static readonly int YEAR1900 = 1900;
		#endregion

		#region アクションロジック（LogicPair の下位16ビット）
		/// <summary>
		/// 向精神薬の種類: ロ 抗不安薬, ハ 睡眠薬, ニ 抗うつ薬, ホ 抗精神病薬.
		/// SBL134ErrCheck_JALTAZO201804 が種類ごとに照らす targetLogics と同じ番号.
		/// </summary>
		public const int ACTION_KOUSEISHIN_YAKUZAI_RO = 16712;
		/// <summary>
		/// The same numbers as the KOUSEISHIN_LOGIC_CLASS TYUU_* members; these are const, so
		/// callers compile the value in and must be rebuilt when it changes.
		/// </summary>
		public const int ACTION_KOUSEISHIN_YAKUZAI_HA = 16713;
		public const int ACTION_KOUSEISHIN_YAKUZAI_NI = 16714;
		public const int ACTION_KOUSEISHIN_YAKUZAI_HO = 16715;

		/// <summary>
		/// 二類感染症患者療養環境特別加算のベースコード (cm_NiruiKansenshouKanjaRyouyou_Kasan の BCode).
		/// </summary>
		public const int ACTION_LC_NIRUI_KANSEN_START = 5527;

		/// <summary>
		/// 選定療養（長期収載品）: 対象 16464, 医療上必要の自動コメント 16465-16468, 温存 16469 の並び.
		/// </summary>
		public const int ACTION_LC_SENTEIRYOUYOU = 16464;
		/// <summary>
		/// The block from 16464 to 16471 is consecutive; 16465 to 16468 lie between
		/// ACTION_LC_SENTEIRYOUYOU and this value and have no constant in this list.
		/// </summary>
		public const int ACTION_LC_SENTEIRYOUYOU_375COMMENT = 16470;
		public const int ACTION_SENTEIRYOUYOU_END = 16471;
		public const int ACTION_CHECK_MESSAGE_GAIRAI_TAISHOJOUHOU = 16472;

		/// <summary>
		/// 投薬時・調剤時の薬剤 (向精神薬多剤投与で数える薬剤の印).
		/// </summary>
		public const int ACTION_LC_TOUYAKUJIHI = 16473;
		public const int ACTION_LC_TYOUZAIJIHI = 16474;

		/// <summary>
		/// 強制算定の対象 (IsKyouseiSanteiTaisho).
		/// </summary>
		public const int ACTION_LC_TOUYAKU_TAISHO = 16475;
		public const int ACTION_YAKUZAI_GENZAN_KYOUSEISANTEIRYOU_TAISHO = 16476;
		public const int ACTION_YAKUZAI_GENZAN_KYOUSEI_JOUGEH = 16477;

		/// <summary>
		/// 加算 (SBL_KASAN_EX_AND_SETLOC が付ける) と単位構成の加算.
		/// </summary>
		public const int ACTION_LC_KASAN = 16478;
		public const int ACTION_LC_KASAN_TANIKOUSEI = 16479;

		/// <summary>
		/// 対人検査判断基準 (ACTION_LC_KENSA_KETSUEKI), 対人検査判断基準２ (+1), その終了.
		/// </summary>
		public const int ACTION_LC_KENSA_KETSUEKI = 16480;
		/// <summary>
		/// The range is ACTION_LC_KENSA_KETSUEKI (16480), its +1 (16481, no constant here) and this
		/// end value 16482; KYOUSEI_START follows at 16483.
		/// </summary>
		public const int ACTION_LC_KENSA_KETSUEKI_END = 16482;

		/// <summary>
		/// InsertKo2 で加算の子を強制的に作るときのロジック.
		/// </summary>
		public const int KYOUSEI_START = 16483;
		#endregion

		#region 検索の回数指定
		/// <summary>
		/// SBL_SEARCH_1_BY_LC の p3, p4: 単位構成の加算の回数の範囲.
		/// </summary>
		public const int LC_COUNT_M33 = 33;
		/// <summary>
		/// SBL_SEARCH_1_BY_LC has no parameters named p3 and p4; its comp_start_d and comp_last_d
		/// are the arguments that reach them.
		/// </summary>
		public const int LC_COUNT_M29 = 29;
		#endregion

		#region コメント・挿入
		/// <summary>
		/// コメントの ID3: 子コメント {2}{ncode}, 親コメント {107}{ncode} (メッセージの書式と同じ).
		/// </summary>
		public const int ID3_COMMENT = 2;
		public const int ID3_COMMENT2 = 107;

		/// <summary>
		/// MI_SBL_INSERT_NOREDO のロジックに足す挿入の指定: 枝番を付けない, 2E を付けない.
		/// </summary>
		public const int INSERT_OPT_NO_SEQ = 0x10000000;
		/// <summary>
		/// Each flag is one high bit above any logic number below 0x10000000, so both can be ORed
		/// onto a logic together (0x30000000) without changing the logic bits.
		/// </summary>
		public const int INSERT_OPT_NO2E = 0x20000000;

		/// <summary>
		/// 選定療養の価格のマスタの枝番 (SEQ_SINSENYAKU 40 - SEQ_IPPOUKAYAKU 42 の続き).
		/// </summary>
		public const int SEQ_SENTEIRYOUYOU = 43;
		#endregion

		#region 薬剤の区分（親の ID3）
		/// <summary>
		/// 薬剤の親 ID3: 外用 (GAIYOUMAX 42) と注射 (CHUSHAMIN 48) の間.
		/// </summary>
		public const int KOFU_SHOHYO = 43;
		public const int KOYO_HOKEN = 44;
		#endregion

		#region 一般名（ku_zoro のビット）
		/// <summary>
		/// ku_zoro: 0x80 全製品 (いつも数える), 0x40 2019 の生物学的製剤 (H2904 から数える),
		/// 0x20 メーカーの無い一般名. CheckZoro / IppanmeiInfo と同じビット.
		/// </summary>
		public const int DKMY_HAIWAKUCHIN_T8_ALLPRODUCT = 0x80;
		/// <summary>
		/// Separate bits, so one ku_zoro value can carry several; test each with &amp;, for example
		/// 0xC0 carries both the all-product and the 2019 bits.
		/// </summary>
		public const int DKMY_HAIWAKUCHIN_T8_BIOLOGICALS2019 = 0x40;
		public const int DKMY_HAIWAKUCHIN_T8_NOMANUFACTURER = 0x20;
		#endregion

		#region エンジンの値
		/// <summary>
		/// GB_G_DPCDataMode の値 (DPC は 2, SBL1074HP_JALTAZO202406 と同じ).
		/// </summary>
		public static class SBPARAM_DATAMODE
		{
			/// <summary>
			/// Reached as SBPARAM_DATAMODE.SBPARAM_DATAMODE_DPC; this nested static class holds
			/// only this constant.
			/// </summary>
			public const int SBPARAM_DATAMODE_DPC = 2;
		}

		/// <summary>
		/// CurrentPhaseInDeferCall の値 (マスタの段階は 1, SBL1074HP_JALTAZO202406 と同じ).
		/// </summary>
		public static class SBSTACKPHASE
		{
			public const int SBSTACKPHASE_MASTER = 1;
		}

		/// <summary>
		/// drs.ini の はい/いいえ の設定の値 (はい は 1, SBL18185HP_JALTAZO202406 の SBL_NYUIN_GAIHAKU == 1).
		/// </summary>
		public static class SBL_BETSU_YESNO_COMBO
		{
			public const int _SBLBETSU_YESNO_COMBO_YES = 1;
		}
		#endregion

		#region 点数（マスタに無いときの既定値）
		/// <summary>
		/// 薬剤情報提供料 (1071)
		/// </summary>
		public static int TEN_CHO_DAYS()
		{
			return 4;
		}

		/// <summary>
		/// 薬剤情報提供料 健康手帳記載 (1072): 4 点に手帳記載加算 3 点.
		/// </summary>
		public static int TEN_CHO_DAYS_KISAI()
		{
			// Written as 7, not as TEN_CHO_DAYS() + 3, so a change to TEN_CHO_DAYS does not carry
			// over to it.
			return 7;
		}

		/// <summary>
		/// 認知症治療病棟入院料１ 60日以内 (1075 の枝番 1)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO1()
		{
			// A fixed value that does not go through get_ten, like the other ward points in this
			// region, so it is the same for every calculation date.
			return 1811;
		}

		/// <summary>
		/// 認知症治療病棟入院料１ 61日以上 (1075 の枝番 2)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO2()
		{
			return 1503;
		}

		/// <summary>
		/// 認知症治療病棟入院料２ 60日以内 (1421 の枝番 1)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO2_1()
		{
			return 1318;
		}

		/// <summary>
		/// 認知症治療病棟入院料２ 61日以上 (1421 の枝番 2)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO2_2()
		{
			return 1112;
		}
		#endregion
	}
}
