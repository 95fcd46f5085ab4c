/*
 * Thin wrappers let receipt logic call shared scoring macros: arithmetic helpers, record lookups,
 * priority setting, add-on insertion, searches, totals, period checks, and inpatient reductions
 * and additions. Most methods read the shared engine state through PHALGO_STRUCT(), the calling
 * record through REC() and the branch state through HO_FLAG() or RET_HO_FLAG(), then forward to
 * engine entry points on SBLF or the HC01–HC07 objects. Writers usually either return early when
 * HO_FLAG() is false or pass RET_HO_FLAG() or a 1/0 HO_FLAG value to the engine, so the current
 * HOKEN_IF branch decides whether anything changes. Searches fill fixed int buffers, most of 100
 * positions, and use -1 as the no-hit value.
 */
using System;
using System.Collections;
using System.IO;

using SailBoatLib;

namespace SBLBase
{
	// レセプトロジックの機能メソッドの呼び出しをサポートするクラス: 複数の範囲のロジックが使うマクロ

	public abstract partial class HokenMacroCall : HokenDefined
	{
		#region 値の加減算
		/// <summary>
		/// ADD( A, B ): A = A + B, only while the current HOKEN_IF branch is taken (SET_NUM と同じ,
		/// 整数へは C の変換で切り捨て).
		/// </summary>
		public void ADD(ref int a, long b)			{ if (HO_FLAG()) a = (int)(a + b);		}
		/// <summary>
		/// The cast after the sum truncates toward zero rather than rounding: a = 5, b = 2.7 gives
		/// 7.7 and stores 7, while a = 5, b = -7.5 gives -2.5 and stores -2. In the long overload
		/// above, the sum is formed in long, so only the final cast to int can lose range.
		/// </summary>
		public void ADD(ref int a, double b)		{ if (HO_FLAG()) a = (int)(a + b);		}
		/// <summary>
		/// The uint and long operands are added as long, so a negative b is accepted before the
		/// result is cast back to uint.
		/// </summary>
		public void ADD(ref uint a, long b)		{ if (HO_FLAG()) a = (uint)(a + b);		}
		public void ADD(ref long a, double b)		{ if (HO_FLAG()) a = (long)(a + b);		}
		public void ADD(ref float a, double b)		{ if (HO_FLAG()) a = (float)(a + b);		}
		public void ADD(ref double a, double b)	{ if (HO_FLAG()) a = a + b;				}
		/// <summary>
		/// The decimal overload keeps the exact sum and needs no cast.
		/// </summary>
		public void ADD(ref decimal a, decimal b)	{ if (HO_FLAG()) a = a + b;				}

		/// <summary>
		/// SUB( A, B ): A = A - B, only while the current HOKEN_IF branch is taken.
		/// </summary>
		public void SUB(ref int a, long b)			{ if (HO_FLAG()) a = (int)(a - b);		}
		/// <summary>
		/// Truncation works as in ADD: a = 5, b = 0.5 gives 4.5 and stores 4, and a = 0, b = 0.5
		/// gives -0.5 and stores 0.
		/// </summary>
		public void SUB(ref int a, double b)		{ if (HO_FLAG()) a = (int)(a - b);		}
		public void SUB(ref uint a, long b)		{ if (HO_FLAG()) a = (uint)(a - b);		}
		public void SUB(ref long a, double b)		{ if (HO_FLAG()) a = (long)(a - b);		}
		public void SUB(ref float a, double b)		{ if (HO_FLAG()) a = (float)(a - b);		}
		public void SUB(ref double a, double b)	{ if (HO_FLAG()) a = a - b;				}
		public void SUB(ref decimal a, decimal b)	{ if (HO_FLAG()) a = a - b;				}

		/// <summary>
		/// 切り上げ (1.2 -> 2)
		/// </summary>
		public int KIRIAGE(double num)
		{
			// Math.Ceiling rounds toward positive infinity, so -1.2 gives -1, not -2; the cast
			// then only drops a fraction that is already zero.
			return (int)Math.Ceiling(num);
		}

		public int KIRIAGE(decimal num)
		{
			// A decimal-to-int conversion throws OverflowException when the ceiling lies outside
			// the int range.
			return (int)Math.Ceiling(num);
		}

		public int KIRIAGE(long num)
		{
			// A long is already whole, so nothing is rounded and the value is only narrowed to
			// int.
			return (int)num;
		}

		/// <summary>
		/// 切り捨て (1.8 -> 1)
		/// </summary>
		public int KIRISUTE(double num)
		{
			// Math.Floor rounds toward negative infinity, so -1.2 gives -2. This differs from the
			// plain (int) cast used by ADD and SUB, which would give -1.
			return (int)Math.Floor(num);
		}

		public int KIRISUTE(decimal num)
		{
			// As with KIRIAGE(decimal), an out-of-range result makes the conversion to int throw
			// OverflowException.
			return (int)Math.Floor(num);
		}

		public int KIRISUTE(long num)
		{
			// There is nothing to round; the long is only narrowed to int.
			return (int)num;
		}

		/// <summary>
		/// ADD_LOGIC( TEN, ADDTEN, LOGIC ): TEN に ADDTEN を足し、LOGIC を今のレコードの
		/// ロジックに加える (減算・加算の理由として残す).
		/// </summary>
		public void ADD_LOGIC(ref int TEN, int ADDTEN, uint LOGIC)
		{
			// When the branch is not taken, neither the points nor the logic change. The two
			// writes happen together or not at all.
			if (!HO_FLAG()) return;
			TEN += ADDTEN;
			// The logic goes onto REC(), the calling record, whatever TEN refers to. The uint is
			// reinterpreted as int for the engine.
			ADD_LOGIC_TO_HOKEN_STRUCT(REC(), (int)LOGIC);
		}

		public void ADD_LOGIC(ref double TEN, int ADDTEN, uint LOGIC)
		{
			if (!HO_FLAG()) return;
			// ADDTEN is an int, so a double TEN only ever gains whole points here.
			TEN += ADDTEN;
			ADD_LOGIC_TO_HOKEN_STRUCT(REC(), (int)LOGIC);
		}

		/// <summary>
		/// PLUS_ALGO( TEN, BASE, PLUS ): TEN = BASE + PLUS (手術の増点など).
		/// </summary>
		public void PLUS_ALGO(ref int TEN, int BASE, int PLUS)
		{
			// BASE is widened to long before the addition, so two large ints cannot overflow
			// before SET_NUM sees the sum. This method has no HO_FLAG check of its own.
			SET_NUM(ref TEN, (long)BASE + PLUS);
		}

		/// <summary>
		/// 撮影・診断の点数を撮影回数で合計する: 1回目は SATUEI + SINDAN, 2回目以降は SINDAN と
		/// SATUEI の半分ずつ (撮影は2回目以降100分の50; SBL1688HP: 診断 100 点 3 回で 300).
		/// </summary>
		public double SUM_SATUEI_TEN_DOUBLE(double SINDAN, double SATUEI, int KAISU)
		{
			// Zero or negative counts return 0, so (KAISU - 1) can never subtract from the first
			// shot.
			if (KAISU <= 0) return 0;
			// The first shot counts in full, and each later one adds SINDAN plus half of SATUEI.
			// For example, SINDAN = 100, SATUEI = 60, KAISU = 3 gives 160 + 130 × 2 = 420.
			return SINDAN + SATUEI + (SINDAN + SATUEI / 2.0) * (KAISU - 1);
		}
		#endregion

		#region 保険レコードの位置
		/// <summary>
		/// 加算の挿入などで位置が動いた後、今の保険レコード (HOKEN_LOC) が今ある位置.
		/// </summary>
		public int SRCH_HOKEN_LOC(int rec)
		{
			// SrchHokenLoc gets rec together with the position held in HOKEN_LOC(), and its answer
			// is returned unchanged.
			return SrchHokenLoc(rec, HOKEN_LOC());
		}

		/// <summary>
		/// 生活保護で 70 歳以上 (SEIHO_AGE70OVER_REC と同じ).
		/// </summary>
		public bool SEIHO_AGE70OVER(int rec)
		{
			return SEIHO_AGE70OVER_REC(rec);
		}

		public bool IS_GAIRAI(int rec)
		{
			// A fresh CHokenPtr is made on each call and indexed by rec; IS_NYUIN below works the
			// same way.
			return new CHokenPtr()[rec].IS_GAIRAI();
		}

		public bool IS_NYUIN(int rec)
		{
			return new CHokenPtr()[rec].IS_NYUIN();
		}

		/// <summary>
		/// 来院番号 (cvisit) を西暦の年・月・日にする (re_cvisit の年は 1900 年からの年数).
		/// </summary>
		public void GetYMDFromCvisit(long cvisit, out int year, out int month, out int day)
		{
			re_cvisit(cvisit, out year, out month, out day);
			// Only the year is shifted; month and day come back from re_cvisit unchanged.
			year += 1900;
		}

		/// <summary>
		/// 検査まるめモード 2: rec の処方に検査まるめのコメント (単位構成の加算 ACTION_LC_KASAN_TANIKOUSEI,
		/// 回数 LC_COUNT_M33-M29) があれば、その処方の検査のまるめは処方単位で行う. レコードごとに決まり、
		/// 同じ来院の別の処方は別の答えになりうる (SBLBaseHP_JALTAZO202406.MAKE_TOTAL_MARUME).
		/// </summary>
		public bool KENSA_MARUME2(int rec)
		{
			// The result is true as soon as the search returns any position other than -1; the
			// position itself is dropped.
			return SBL_SEARCH_1_BY_LC(rec, (uint)ACTION_LC_KASAN_TANIKOUSEI, 6, 0, 0, 0, 0, 0, 0, 0, LC_COUNT_M33, LC_COUNT_M29) != -1;
		}

		/// <summary>
		/// rec に LOGIC があるか: あれば 1, 無ければ 0.
		/// </summary>
		public int CK_HOKEN_LOGIC_REC(int rec, uint LOGIC)
		{
			// The engine's -1 means no result for that logic. Any other value, including 0, counts
			// as present and yields 1.
			return SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, LOGIC) == -1 ? 0 : 1;
		}

		/// <summary>
		/// rec の状態を、ロジックを指定して見る (HC02 の同名).
		/// </summary>
		public int CK_HOKEN_REC_STATUS_WOLOGIC(int rec, uint LOGIC)
		{
			// Both the calling record REC() and the examined record rec go to the engine.
			return HC02.MI_CK_HOKEN_REC_STATUS_WOLOGIC(PHALGO_STRUCT(), REC(), rec, LOGIC);
		}
		#endregion

		#region 優先順位
		/// <summary>
		/// SET_PRITY( LOGIC, PRITY, REC ): REC の LOGIC (0 で終る) の結果の優先順位を PRITY にする.
		/// </summary>
		public void SET_PRITY(uint[] LOGIC, int PRITY, int REC)
		{
			// Returning here also covers the per-record calls made from SET_PRITY_LC_INSHOHU,
			// since they come through this method.
			if (!HO_FLAG()) return;
			int phalgo = PHALGO_STRUCT();
			foreach (uint logic in LOGIC)
			{
				// LOGIC is zero-terminated: entries after the first 0 are ignored, and an array
				// with no 0 is read to its end. A null array throws at the foreach.
				if (logic == 0) break;
				int result = SBLF.MI_SBL_GET_RONRI_KEKKA(phalgo, REC, logic);
				// Logics with no result on REC are skipped, so listing absent ones is harmless.
				if (result != -1)
				{
					// Because & binds tighter than |, the old priority bits are cleared with
					// ~MASK_PRITY first and the encoded PRITY is ORed in afterwards. All other
					// bits of the stored result are kept.
					SBLF.MI_SBL_SET_VALIDATION(phalgo, REC, logic, result & (~MASK_PRITY) | COV_PRITY(PRITY));
				}
			}
		}

		/// <summary>
		/// SET_PRITY_LC_INSHOHU( LOGIC, PRITY ): 今のレコードと同じ処方で LOGIC を持つレコードの
		/// 優先順位を PRITY にする.
		/// </summary>
		public void SET_PRITY_LC_INSHOHU(uint[] LOGIC, int PRITY)
		{
			if (!HO_FLAG()) return;
			int rec = REC();
			// The buffer has room for 100 positions. The search's count can be larger, so the loop
			// below is bounded by both.
			Array locs = new int[100];
			int count = SBL_SEARCH_BY_LC_ARRAY(rec, LOGIC, (int)SearchPeriod.FROM_5_BEFORE, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref locs);
			for (int i = 0; i < count && i < locs.Length; i++)
			{
				int loc = (int)locs.GetValue(i);
				// Only records in the same prescription as the calling record are changed.
				// SET_PRITY then applies every listed logic that record actually has, not just the
				// one that matched.
				if (IS_SAME_SHOHOU(rec, loc))
				{
					SET_PRITY(LOGIC, PRITY, loc);
				}
			}
		}
		#endregion

		#region 加算 (SBL_ 版の、レコードを返さない形)
		public void KASAN_STR(int ID3, int NCODE, string STR, int TEN)
		{
			// rec is a local copy. The SBL_ call may move it, but the new position is dropped,
			// which is what separates these wrappers from the SBL_ versions.
			int rec = REC();
			SBL_KASAN_STR(ID3, NCODE, STR, TEN, ref rec);
		}

		public void KASAN_STR(int ID3, int NCODE, string STR, double TEN)
		{
			// The double points are truncated toward zero before forwarding, so 12.9 becomes 12.
			KASAN_STR(ID3, NCODE, STR, (int)TEN);
		}

		public void KASAN_CK(int HANI, int CT, int ID3, int NCODE, double TEN)
		{
			int rec = REC();
			// As in KASAN_STR, any record position the SBL_ call writes back into rec is
			// discarded.
			SBL_KASAN_CK(HANI, CT, ID3, NCODE, TEN, ref rec);
		}

		public void KASAN_AND_SETLOC_STR(int ID3, int NCODE, double TEN, ref int LOC, string STR)
		{
			int rec = REC();
			// LOC still reaches the caller by ref; only the record position written into rec is
			// lost.
			SBL_KASAN_AND_SETLOC_STR(ID3, NCODE, TEN, ref LOC, STR, ref rec);
		}

		/// <summary>
		/// 労災の加算コード (ID3 / NCODE, 点数 0) を rec の後ろに付け、rec をそのレコードにする.
		/// </summary>
		public void KasanRousaiCode(ref int rec, int ID3, int NCODE, uint logic)
		{
			// tmp starts at the calling record and may be moved by MI_KASAN. The logic, the
			// RET_HO_FLAG() value and zero points go with the code.
			int tmp = REC();
			HC02.MI_KASAN(PHALGO_STRUCT(), ref tmp, (int)logic, RET_HO_FLAG(), (byte)ID3, (uint)NCODE, 0);
			// The current record is set to tmp whether or not the branch is taken. rec moves to it
			// only when HO_FLAG() holds; reading REC() after SET_ALGO_REC gives that new position.
			SET_ALGO_REC(tmp);
			if (HO_FLAG())
			{
				rec = REC();
			}
		}

		/// <summary>
		/// 電算コードを (ID3, NCODE, SEQ) のものにして rec に置く. ID3 を略すと rec の処置の ID3.
		/// SET_HOKEN_SEQ と同じく、書くかどうかはエンジンが RET_HO_FLAG で決める.
		/// </summary>
		public void SETDENCD_CODE(int rec, int NCODE, int SEQ)
		{
			// ID3 is taken from SHOCHI_ID3() of rec, and the call goes to the four-argument
			// overload.
			SETDENCD_CODE(rec, new CHokenPtr()[rec].SHOCHI_ID3(), NCODE, SEQ);
		}

		public void SETDENCD_CODE(int rec, int ID3, int NCODE, int SEQ)
		{
			int vPHALGO_STRUCT = PHALGO_STRUCT();
			int vRET_HO_FLAG = RET_HO_FLAG();
			// PHALGO_STRUCT() and RET_HO_FLAG() are read once, so the lookup and the write see the
			// same values. ID3, SEQ and the code found are each narrowed to byte, so values above
			// 255 keep only their low 8 bits.
			int dencd = ((IMCINF06)HC06).MI_GETDENCD_CODE(vPHALGO_STRUCT, vRET_HO_FLAG, (byte)ID3, (uint)NCODE, (byte)SEQ);
			// The code is written at rec, while REC() is passed as the calling record.
			HC07.MI_SETDENCD_LOC(vPHALGO_STRUCT, REC(), vRET_HO_FLAG, rec, (byte)dencd);
		}

		/// <summary>
		/// SETDENCD_CODE / SETDENCD_LOC の、HO_FLAG を先に見る形 (SET_HOKEN_SEQ2 と同じ).
		/// </summary>
		public void SETDENCD_CODE2(int rec, int ID3, int NCODE, int SEQ)
		{
			if (!HO_FLAG()) return;
			SETDENCD_CODE(rec, ID3, NCODE, SEQ);
		}

		public void SETDENCD_LOC2(int LOC, int DENCD)
		{
			if (!HO_FLAG()) return;
			SETDENCD_LOC(LOC, DENCD);
		}
		#endregion

		#region 検索
		/// <summary>
		/// コードとロジックの両方で検索: (ID3, NCODE, SEQ) の明細のうち LOGIC を持つもの.
		/// </summary>
		public int SBL_SEARCH_BY_CODE_AND_LC(int rec, int id3, int ncode, int seq, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			// The working buffer is at least 100 long and never shorter than buf, so the
			// unfiltered search has at least as much room as the caller asked for.
			Array found = Array.CreateInstance(typeof(int), Math.Max(buf.Length, 100));
			int count = SBL_SEARCH_BY_CODE(rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref found);
			int n = 0;
			for (int i = 0; i < count && i < found.Length; i++)
			{
				int loc = (int)found.GetValue(i);
				// PHALGO_STRUCT() is read for each hit. A hit is kept only when the engine has a
				// result for logic on that position.
				if (SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), loc, logic) != -1)
				{
					if (n < buf.Length)
					{
						buf.SetValue(loc, n);
					}
					// n counts every match, even past the end of buf, so the return value can
					// exceed buf.Length. With buf of length 2 and three matches, buf holds the
					// first two, has no -1, and 3 is returned.
					n++;
				}
			}
			// The -1 end mark is written only when a slot is left after the last kept position.
			if (n < buf.Length)
			{
				buf.SetValue(-1, n);
			}
			return n;
		}

		public int SBL_SEARCH_1_BY_CODE_AND_LC(int rec, int id3, int ncode, int seq, uint logic, int period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			// Two slots hold the first hit and, when there is only one, the -1 mark. Only slot 0
			// is read, and only when the count is positive.
			Array buf = new int[] { -1, -1 };
			int count = SBL_SEARCH_BY_CODE_AND_LC(rec, id3, ncode, seq, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return count > 0 ? (int)buf.GetValue(0) : -1;
		}

		public int SBL_SEARCH_1_BY_CODE_ARRAY(int rec, int[] id3, int[] ncode, int[] seq, int period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			// This uses the same two-slot, first-hit pattern, searching by parallel code lists
			// instead of a single code.
			Array buf = new int[] { -1, -1 };
			int count = SBL_SEARCH_BY_CODE_ARRAY(rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return count > 0 ? (int)buf.GetValue(0) : -1;
		}

		/// <summary>
		/// _SAME_ID_KO: 見つかった中で rec と同じ被保険者 (id_ko) の最初の位置、無ければ -1.
		/// </summary>
		private int FirstSameIdKo(int rec, Array buf, int count)
		{
			// One CHokenPtr serves every comparison. Hits are checked in buffer order, so the
			// earliest stored match with the same id_ko wins, and rec itself qualifies if it was
			// found.
			CHokenPtr h = new CHokenPtr();
			for (int i = 0; i < count && i < buf.Length; i++)
			{
				int loc = (int)buf.GetValue(i);
				if (h[loc].id_ko == h[rec].id_ko)
				{
					return loc;
				}
			}
			return -1;
		}

		public int SBL_SEARCH_1_BY_CODE_SAME_ID_KO(int rec, int id3, int ncode, int seq, int period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			// Only the first 100 hits are stored, so a same-id_ko match beyond them is never seen;
			// the two methods below share this limit.
			Array buf = new int[100];
			int count = SBL_SEARCH_BY_CODE(rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return FirstSameIdKo(rec, buf, count);
		}

		public int SBL_SEARCH_1_BY_CODE_ARRAY_SAME_ID_KO(int rec, int[] id3, int[] ncode, int[] seq, int period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			Array buf = new int[100];
			int count = SBL_SEARCH_BY_CODE_ARRAY(rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return FirstSameIdKo(rec, buf, count);
		}

		public int SBL_SEARCH_1_BY_LC_SAME_ID_KO(int rec, uint logic, int period_unit, int start = 0, int start_edge = 0, int end = 0, int end_edge = 0, int option = 0, int p1 = 0, int p2 = 0, int p3 = 0, int p4 = 0)
		{
			Array buf = new int[100];
			int count = SBL_SEARCH_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			return FirstSameIdKo(rec, buf, count);
		}
		#endregion

		#region 集計
		/// <summary>
		/// COUNT_SUM_CODE( HANI, ID3, NCODE, PCOUNT, PSUM ): COUNT_SUM_CODE_COMEHCT の来院数を使わない形.
		/// </summary>
		public void COUNT_SUM_CODE(int HANI, uint[] ID3, uint[] NCODE, out int PCOUNT, out int PSUM)
		{
			int comehct;
			// The visit count is required by the callee's out parameter but is discarded here.
			COUNT_SUM_CODE_COMEHCT(HANI, ID3, NCODE, out PCOUNT, out PSUM, out comehct);
		}

		/// <summary>
		/// COUNT_SUM_LC_COMEH_DAYS( HANI, LOGIC, FLAG, PCOUNT, PSUM, PCOMEHNOCT, PDAYSCT, STA_C, END_C ):
		/// COUNT_SUM_LC と同じく数え、来院数と日数も返す.
		/// </summary>
		public void COUNT_SUM_LC_COMEH_DAYS(int HANI, uint[] LOGIC, int FLAG, out int COUNT, out float SUM, out int COMEHNOCT, out int DAYSCT, int STA_C, int END_C)
		{
			int pCount = 0;
			// The out parameters must be definitely assigned before they can be passed by ref, so
			// each starts at zero before the shared counter sees it.
			COUNT = 0;
			SUM = 0;
			COMEHNOCT = 0;
			DAYSCT = 0;
			// The count runs from REC(). Each unused list is a one-element array holding only 0,
			// the other numeric options are fixed at 0, and pCount is discarded.
			COUNT_SUM_LC_1(REC(), HANI, FLAG, LOGIC, new uint[] { 0 }, ref COUNT, ref SUM, 0,
				new uint[] { 0 }, new uint[] { 0 }, new uint[] { 0 }, ref pCount, 0,
				new uint[] { 0 }, new uint[] { 0 }, ref COMEHNOCT, ref DAYSCT, STA_C, END_C);
		}

		/// <summary>
		/// 検査のまるめ用の件数と点数: SBL_COUNT_SUM_LC と同じ数え方.
		/// </summary>
		protected int SBL_COUNT_SUM_LC_MARUME(int rec, uint[] logic, int mode, int period_unit, int start, int start_edge, int end, int end_edge, int option, out int count, out float sum)
		{
			return SBL_COUNT_SUM_LC(rec, logic, mode, period_unit, start, start_edge, end, end_edge, option, out count, out sum);
		}

		/// <summary>
		/// 薬剤の件数と点数 (COUNT_SUM_LC_YAKUZAI2 と同じ HC01 の集計).
		/// </summary>
		public void COUNT_SUM_LC_YAKUZAI(int iHani, uint[] iLogic, uint[] iReigaiLogic, int iFlag, out int iCount, out float fSum, int bSanzaiKongou, uint[] iTanni, uint[] iReigaiLogic2, uint[] iReigaiLogic3, out int iCount2, double fKijyunten, uint[] iPokaId3, uint[] iPokaNode)
		{
			// bSanzaiKongou is narrowed to byte and fKijyunten to float before the engine call.
			HC01.MI_COUNT_SUM_LC_YAKUZAI2(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), iHani, iLogic, iReigaiLogic, iFlag, out iCount, out fSum, (byte)bSanzaiKongou, iTanni, iReigaiLogic2, iReigaiLogic3, out iCount2, (float)fKijyunten, iPokaId3, iPokaNode);
		}

		/// <summary>
		/// 処置などの所定点数の合計 (率 1 倍).
		/// </summary>
		public int SUM_SHOTEI_TEN(int KIND)
		{
			// A rate of 1.0 means the sum is taken unscaled.
			return HC03.FI_cm_sum_shoteitenwrate(PHALGO_STRUCT(), REC(), KIND, 1.0);
		}

		/// <summary>
		/// 同じ処方の輸血の総 CC 数.
		/// </summary>
		public float SUM_YUKETU_CC_IN_1SHOHOU(int LOGIC)
		{
			return CM_SUM_YUKETU_YAKU_CC_1SHOHOU(REC(), LOGIC);
		}

		/// <summary>
		/// DEFAULT を略した形 (マスタに無い時は 0).
		/// </summary>
		public double GETTEN_LOC(int REC, int SEQ)
		{
			return GETTEN_LOC(REC, SEQ, 0f);
		}

		/// <summary>
		/// LOGIC を uint で渡す形.
		/// </summary>
		public float GETTEN(int iREC, uint LOGIC, int ID3, int NCODE, int SEQ, float DEFAULT)
		{
			// The uint logic is reinterpreted as int before forwarding; the overload with an int
			// default does the same.
			return GETTEN(iREC, (int)LOGIC, ID3, NCODE, SEQ, DEFAULT);
		}

		public float GETTEN(int iREC, uint LOGIC, int ID3, int NCODE, int SEQ, int DEFAULT)
		{
			return GETTEN(iREC, (int)LOGIC, ID3, NCODE, SEQ, DEFAULT);
		}

		/// <summary>
		/// SEQ を略した形 (SEQ 0).
		/// </summary>
		public int GETDENCD_CODE(int ID3, int NCODE)
		{
			return GETDENCD_CODE(ID3, NCODE, 0);
		}

		public float GETTEN_CODE(int ID3, int NCODE, int SEQ)
		{
			return GETTEN_CODE(ID3, NCODE, SEQ, 0d);
		}

		/// <summary>
		/// 撮影回数 (フィルム枚数).
		/// </summary>
		public int COUNT_SATUEI_KAISU(int rec)
		{
			return FILM_MAISUU(rec);
		}

		/// <summary>
		/// 合計レコードを作る: まるめのコメントを見ない (HANI で処方単位か来院単位かを決める) 形.
		/// </summary>
		public int MAKE_TOTAL_MARUME(int HANI, uint[] LOGIC, int ID9, int ID6, int COUNT, double TEN)
		{
			// The call forwards unchanged, so the returned position is whatever MAKE_TOTAL
			// returns.
			return MAKE_TOTAL(HANI, LOGIC, ID9, ID6, COUNT, TEN);
		}
		#endregion

		#region 日付
		/// <summary>
		/// 起算日 (yyyymmdd): rec の logic の回数を数え始める日.
		/// </summary>
		public int GET_KISANBI(int rec, uint logic)
		{
			// Unlike most wrappers here, rec is passed directly and REC() is not used.
			return HC07.MI_GET_KISANBI(PHALGO_STRUCT(), rec, logic);
		}

		/// <summary>
		/// CHECK_KIKANNAI と同じ判定をし、KIKANNAI に期間 (年・月・日) を入れる.
		/// </summary>
		public int CHECK_KIKANNAI_GETKIKAN(int HANI, int LOC, ref int[] KIKANNAI)
		{
			// The array is handed to the engine for its elements to be filled; the ref itself is
			// not reassigned here.
			return HC07.MI_CHECK_KIKANNAI_GETKIKAN(PHALGO_STRUCT(), REC(), HANI, LOC, KIKANNAI);
		}

		/// <summary>
		/// 来院番号 CVISIT の日が今のレコードから HANI の期間内か.
		/// </summary>
		public bool CK_INAI(int HANI, int CVISIT)
		{
			// Any non-zero engine answer counts as inside the period.
			return HC07.MI_CK_INAI(PHALGO_STRUCT(), REC(), HANI, CVISIT) != 0;
		}
		#endregion

		#region エンジンのマクロ
		/// <summary>
		/// GENNGAKU( RITU, MARUME ): 今のレコードの点数に RITU を掛けて減額する (MARUME は丸め区分).
		/// </summary>
		public void GENNGAKU(double RITU, int MARUME)
		{
			// There is no HO_FLAG check here. The engine receives LOGIC() and RET_HO_FLAG() along
			// with the rate and rounding class.
			HC07.MI_GENNGAKU(PHALGO_STRUCT(), REC(), LOGIC(), RET_HO_FLAG(), RITU, MARUME);
		}

		/// <summary>
		/// MAKE_TOTAL( HANI, LOGIC, ID9, ID6, COUNT, TEN ): HANI の LOGIC の明細を (ID9, ID6) の合計
		/// レコードにまとめ、その位置を返す.
		/// </summary>
		public int MAKE_TOTAL(int HANI, uint[] LOGICS, int ID9, int ID6, int COUNT, double TEN)
		{
			// Each list goes through InsertZeroUint before reaching the engine, as in
			// LOCATE_KUSURI and the MUKOU_ methods. The position returned comes straight from
			// MI_MAKE_TOTAL.
			return HC07.MI_MAKE_TOTAL(PHALGO_STRUCT(), REC(), LOGIC(), RET_HO_FLAG(), HANI, InsertZeroUint(LOGICS), ID9, ID6, COUNT, TEN);
		}

		public int LOCATE_KUSURI(int HANI, uint[] ID3, int KIND, uint[] REIGAI)
		{
			return HC07.MI_LOCATE_KUSURI(PHALGO_STRUCT(), REC(), HANI, InsertZeroUint(ID3), KIND, InsertZeroUint(REIGAI));
		}

		public void MUKOU_KO_LC(int HANI, uint OYA_LOGIC, uint KO_LOGIC)
		{
			// This method and the next two both return early on a false HO_FLAG() and still pass
			// RET_HO_FLAG() to the engine.
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_MUKOU_KO_LC(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, OYA_LOGIC, KO_LOGIC);
		}

		public void MUKOU_KO_LC_ID3_REI_REIS(int HANI, uint OYA_LOGIC, uint KO_LOGIC, uint[] ID3, uint[] REI, uint[] REI_SHO)
		{
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_MUKOU_KO_LC_ID3_REI_REIS(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, OYA_LOGIC, KO_LOGIC, InsertZeroUint(ID3), InsertZeroUint(REI), InsertZeroUint(REI_SHO));
		}

		public void YUKOU_HI_TEN_LC_WITH_BUI(int HANI, uint LOGIC, int COUNT)
		{
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_YUKOU_HI_TEN_LC_WITH_BUI(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, LOGIC, COUNT);
		}

		/// <summary>
		/// 画像がデジタル撮影か (撮影の点数の区分).
		/// </summary>
		public bool IsDigitalSatsuei(int rec)
		{
			// Any non-zero engine answer means digital.
			return HC07.MI_IsDigitalSatsuei(PHALGO_STRUCT(), rec) != 0;
		}

		/// <summary>
		/// 区分名 (ID3, NCODE の名称).
		/// </summary>
		public string GetKUName(short ID3, int NCODE)
		{
			return HC07.GetKUName(ID3, NCODE);
		}

		/// <summary>
		/// 湿布薬が 1 処方 70 枚を超えるか. 超える時は超えた分の点数を overTen に返す.
		/// </summary>
		public bool IsShippu70Over_CalcOverTen(int rec, out double overTen)
		{
			return HC07.MI_IsShippu70Over_CalcOverTen(PHALGO_STRUCT(), rec, out overTen) != 0;
		}

		public bool IsShippu70Over_CalcOverTen(int rec, out decimal overTen)
		{
			double over;
			bool ret = IsShippu70Over_CalcOverTen(rec, out over);
			// The double is converted even when the method returns false. A NaN or infinite value
			// would make this decimal conversion throw OverflowException.
			overTen = (decimal)over;
			return ret;
		}

		/// <summary>
		/// 液剤の注意を出す.
		/// </summary>
		public void ShowEkizaiWarning(int rec, uint logic)
		{
			HC07.MI_ShowEkizaiWarning(PHALGO_STRUCT(), rec, logic);
		}

		/// <summary>
		/// 向精神薬の長期処方のチェック.
		/// </summary>
		public void CheckKouseishinChoukiTouyaku(int rec, bool flag)
		{
			// The bool goes to the engine as 1 or 0.
			HC07.MI_CheckKouseishinChoukiTouyaku(PHALGO_STRUCT(), rec, flag ? 1 : 0);
		}
		#endregion

		#region 入院料の減算 (エンジンの FI_)
		// 入院料の減算・加算は、算定の判定をエンジンが持つ (cm_Ritou_Kasan と同じ形): rec, logic と
		// HO_FLAG (1 / 0) を渡し、点数は ref で受け取る.

		public bool cm_Gaihaku(int rec, uint logic, bool renewFlagOn, int basisOfNyuin)
		{
			// The short form passes ZeroCheck = false.
			return cm_Gaihaku(rec, logic, renewFlagOn, basisOfNyuin, false);
		}

		/// <summary>
		/// 外泊の日か (外泊の日は入院料を外泊の点数にする). ZeroCheck: 平成15年度の院内外泊外出の要件も見る.
		/// </summary>
		public bool cm_Gaihaku(int rec, uint logic, bool renewFlagOn, int basisOfNyuin, bool ZeroCheck)
		{
			return HC07.FI_cm_Gaihaku(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), basisOfNyuin, (ZeroCheck ? 1 : 0)) != 0;
		}

		public int cm_H14NyuinGensan(int rec, ref int Nyuin)
		{
			// Nyuin is updated in place through ref. The branch state goes in as 1 or 0 from
			// HO_FLAG(), and the next method does the same.
			return HC07.FI_cm_H14NyuinGensan(PHALGO_STRUCT(), REC(), rec, (HO_FLAG() ? 1 : 0), ref Nyuin);
		}

		public int cm_H14TokuteiNyuinGensan(int rec, ref int Nyuin)
		{
			return HC07.FI_cm_H14TokuteiNyuinGensan(PHALGO_STRUCT(), REC(), rec, (HO_FLAG() ? 1 : 0), ref Nyuin);
		}

		public int cm_H14TokuteiNyuinRyouTouGensan(int rec, bool renewFlagOn, ref int Nyuin, int basisOfNyuin)
		{
			// This one takes renewFlagOn instead of the HO_FLAG() value, as do the H22, H26 and
			// H30 forms below.
			return HC07.FI_cm_H14TokuteiNyuinRyouTouGensan(PHALGO_STRUCT(), REC(), rec, (renewFlagOn ? 1 : 0), ref Nyuin, basisOfNyuin);
		}

		/// <summary>
		/// 平成14年改定 180日超入院の減算: rec は算定するレコード. Nyuin はそこまでの点数 (他の減算の後) で、
		/// basisOfNyuin から決まる減算をされて返る.
		/// </summary>
		public int cm_H14_Over180DaysNyuinGengaku(out int rec, uint logic, bool renewFlagOn, ref int Nyuin, int basisOfNyuin)
		{
			// rec is an out parameter, so it must be assigned before it can be passed by ref. It
			// starts at the calling record, and the engine may change it to the record it picks.
			rec = REC();
			return HC07.FI_cm_H14_Over180DaysNyuinGengaku(PHALGO_STRUCT(), REC(), ref rec, (int)logic, (renewFlagOn ? 1 : 0), ref Nyuin, basisOfNyuin);
		}

		/// <summary>
		/// 平成22年改定 入院基本料の減算 (他科受診など).
		/// </summary>
		public int H22_KIHON_NYUUIN_GENSAN(int rec, bool renewFlagOn, ref int Nyuin, int basisOfNyuin)
		{
			return HC07.FI_H22_KIHON_NYUUIN_GENSAN(PHALGO_STRUCT(), REC(), rec, (renewFlagOn ? 1 : 0), ref Nyuin, basisOfNyuin);
		}

		/// <summary>
		/// 平成26年改定 夜勤時間超過の減算.
		/// </summary>
		public int H26_YAKIN_CHOUKA_GENZAN(int rec, bool renewFlagOn, bool tokurei, ref int Nyuin)
		{
			return HC07.FI_H26_YAKIN_CHOUKA_GENZAN(PHALGO_STRUCT(), REC(), rec, (renewFlagOn ? 1 : 0), (tokurei ? 1 : 0), ref Nyuin);
		}

		/// <summary>
		/// 平成30年改定 入院料の減算.
		/// </summary>
		public int H30_NYUUIN_GENSAN(int rec, bool renewFlagOn, ref int Nyuin, int basisOfNyuin)
		{
			return HC07.FI_H30_NYUUIN_GENSAN(PHALGO_STRUCT(), REC(), rec, (renewFlagOn ? 1 : 0), ref Nyuin, basisOfNyuin);
		}

		/// <summary>
		/// 2018年改定 特定日の入院料の減算 (logic は呼んだロジック).
		/// </summary>
		public int SBL_2018_NYUIN_TOKUTEIBIGENZAN(int rec, ref int Nyuin, uint logic)
		{
			return HC07.FI_SBL_2018_NYUIN_TOKUTEIBIGENZAN(PHALGO_STRUCT(), REC(), rec, (HO_FLAG() ? 1 : 0), ref Nyuin, (int)logic);
		}

		/// <summary>
		/// 平成24年改定 特定の時間・曜日による入院料の減額.
		/// </summary>
		public int SBL_H24_NYUIN_GENGAKU(int rec, ref int Nyuin, uint logic, out bool tokuteiJikan, out bool tokuteiYoubi)
		{
			int jikan;
			int youbi;
			// The engine's int flags become bools by a non-zero test; the points still come back
			// through Nyuin.
			int ret = HC07.FI_SBL_H24_NYUIN_GENGAKU(PHALGO_STRUCT(), REC(), rec, (HO_FLAG() ? 1 : 0), ref Nyuin, (int)logic, out jikan, out youbi);
			tokuteiJikan = jikan != 0;
			tokuteiYoubi = youbi != 0;
			return ret;
		}

		/// <summary>
		/// 入院期間の文字列を項目名に付ける.
		/// </summary>
		public void cm_AppendNyuinKikanStrToKoumokuMei(int rec, string str)
		{
			HC07.FI_cm_AppendNyuinKikanStrToKoumokuMei(PHALGO_STRUCT(), REC(), rec, (HO_FLAG() ? 1 : 0), str);
		}

		/// <summary>
		/// 慢性疼痛の初回の月か (0 でなければ初回の月).
		/// </summary>
		public int cm_CheckManseiToutsuShokaiTuki(int rec)
		{
			return HC07.FI_cm_CheckManseiToutsuShokaiTuki(PHALGO_STRUCT(), REC(), rec);
		}
		#endregion

		#region 入院料の加算 (エンジンの FI_)
		public int cm_Chiiki_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			// Every addition wrapper in this region passes the calling record REC(), the target
			// rec, logic as int and renewFlagOn as 1 or 0. Each returns the engine's value
			// unchanged, and none checks HO_FLAG() itself.
			return HC07.FI_cm_Chiiki_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ZaitakuKanjyaOukyu_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ZaitakuKanjyaOukyu_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ShinRyouroku_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ShinRyouroku_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_HIVKansenSha_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_HIVKansenSha_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KyukyuHansouShoukai_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KyukyuHansouShoukai_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KyukyuHansouUkeire_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KyukyuHansouUkeire_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_RyouyouKankyo_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_RyouyouKankyo_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KyoudoKoudouShougai_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KyoudoKoudouShougai_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KinkyuIryouKanri_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KinkyuIryouKanri_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_SesshokuShougai_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_SesshokuShougai_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_JyuudoAlcholIzonshou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_JyuudoAlcholIzonshou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ShouniRyouyouKankyoTokubetu_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ShouniRyouyouKankyoTokubetu_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_JyuuShouSha_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_JyuuShouSha_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_MukinChiryouShitsu_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_MukinChiryouShitsu_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_HouShaSenChiryouByoushitsu_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_HouShaSenChiryouByoushitsu_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KyuseikiTaiinChousei_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KyuseikiTaiinChousei_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ChiikiIryouSienByouin_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ChiikiIryouSienByouin_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_SeiShinKaSoChi_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_SeiShinKaSoChi_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_NyuinJiIgakuKanri_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_NyuinJiIgakuKanri_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KanwakeaShinryou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KanwakeaShinryou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KokyuuCareTeam_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KokyuuCareTeam_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_TokushuShittukan_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_TokushuShittukan_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ShoukaiGairai_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ShoukaiGairai_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KyuseiKiByouin_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KyuseiKiByouin_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KyuseiKiTokuteiByouin_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KyuseiKiTokuteiByouin_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_KyuseikiKangoHojyo_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_KyuseikiKangoHojyo_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_EiyouSupportTeam_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_EiyouSupportTeam_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_JyuuShouHifuKaiyou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_JyuuShouHifuKaiyou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_SeiShinKaOukyu_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_SeiShinKaOukyu_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_JidouShisyunkiSeisinka_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_JidouShisyunkiSeisinka_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ShinseijiNyuinIryouKanri_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ShinseijiNyuinIryouKanri_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_RyouyouNyuin_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_RyouyouNyuin_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_SeiShinKaKakuri_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_SeiShinKaKakuri_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_SeiShinByoutouNyuin_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_SeiShinByoutouNyuin_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ShinryouJyoRyouyou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ShinryouJyoRyouyou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_NyuYouji_Youji_Kasan(int rec, uint logic, bool renewFlagOn, int logic2)
		{
			// This one and the next five add one more engine argument (a second logic, a location,
			// a mode or a claim number), passed through as given. The bool mode of the last one
			// becomes 1 or 0.
			return HC07.FI_cm_NyuYouji_Youji_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), logic2);
		}

		public int cm_ShinseiJi_NyuuJi_Kasan(int rec, uint logic, bool renewFlagOn, int Loc)
		{
			return HC07.FI_cm_ShinseiJi_NyuuJi_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), Loc);
		}

		public int cm_KangoHojyo_Kasan(int rec, uint logic, bool renewFlagOn, int mode)
		{
			return HC07.FI_cm_KangoHojyo_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), mode);
		}

		public int cm_KangoHaichi_Kasan(int rec, uint logic, bool renewFlagOn, int mode)
		{
			return HC07.FI_cm_KangoHaichi_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), mode);
		}

		public int cm_NanByou_NiruiKansen_Kasan(int rec, uint logic, bool renewFlagOn, int santeino = 0)
		{
			return HC07.FI_cm_NanByou_NiruiKansen_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), santeino);
		}

		public int cm_ChouJyuushou_JyunChouJyushou_Kasan(int rec, uint logic, bool renewFlagOn, bool mode = false)
		{
			return HC07.FI_cm_ChouJyuushou_JyunChouJyushou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), (mode ? 1 : 0));
		}
		#endregion

		#region ログ
		/// <summary>
		/// 計算結果のログ (hoken.txt) に 1 行書く.
		/// </summary>
		protected void WriteLine(string str, StreamWriter sw)
		{
			// The writer belongs to the caller: this method neither opens, flushes nor closes it,
			// and a null sw throws.
			sw.WriteLine(str);
		}
		#endregion
	}
}
