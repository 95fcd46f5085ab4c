// Stand-in for the check engine's receipt store (SailBoatLib): one receipt held in memory - its
// lines with their fields, the patient, the master points, the HOKEN_IF flag stack of each
// buffer - and the log of what the rules write, which the caller reads. A receipt is read from a
// small text file (see Read).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SailBoatLib
{
	/// <summary>One receipt line: its logic, its fields by number and its logic results.</summary>
	public class ReceiptLine
	{
		/// <summary>Record id (MI_GET_HOKEN_REC): stays with the line when lines are inserted.</summary>
		public int Id;
		public uint Logic;
		public Dictionary<int, object> Fields = new Dictionary<int, object>();
		/// <summary>Status flags (FI_GET/SET_NUM_HOKEN_STATUS) by number.</summary>
		public Dictionary<int, uint> Status = new Dictionary<int, uint>();
		/// <summary>Logic result (ronri kekka) per logic the line carries.</summary>
		public Dictionary<uint, int> Results = new Dictionary<uint, int>();
	}

	/// <summary>A master point: the points of one code (id3, ncode, seq).</summary>
	public class MasterPoint
	{
		public int Id3;
		public int NCode;
		public int Seq;
		public double Ten;
	}

	/// <summary>One thing a rule wrote to the engine.</summary>
	public class Written
	{
		/// <summary>The engine member that wrote it (MI_SBL_SANTEI, FI_SET_NUM_HOKEN, ...).</summary>
		public string What;
		public int Rec;
		public uint Logic;
		public double Value;
		public string Text;

		public override string ToString()
		{
			return string.Format("{0} rec={1} logic={2} value={3}{4}", What, Rec, Logic, Value, Text == null ? "" : " " + Text);
		}
	}

	/// <summary>The receipt the engine works on.</summary>
	public class Receipt
	{
		/// <summary>Result bit of an invalid line (the rules' HO_MUKOU).</summary>
		public const int HO_MUKOU = 1;
		/// <summary>Search option: invalid lines count too (the rules' R_MUKOU_MUSHI_REC).</summary>
		public const int R_MUKOU_MUSHI_REC = 256;
		/// <summary>A logic list entry that takes every line (the rules' LC_ALL_CHECK).</summary>
		public const uint LC_ALL_CHECK = 0xFFFFFFFF;
		/// <summary>法別番号 of 労災, as the insurer kinds of the sample DRS folder (sbfutan.dat) number it.</summary>
		public const int HOUBETSU_ROUSAI = 31;

		/// <summary>
		/// Field number, name and type of a line field, as FI_GET_NUM_HOKEN hands it back (the type
		/// CHokenElement and the rules unbox; 74 and up are the hokenLab fields); houbetsu
		/// (100) is the 法別番号 of the line's insurance, which FI_HOKEN_HOUBETSU_getHobetuNo answers.
		/// </summary>
		private const string LineFieldTable =
			"0:person_no:uint 1:comeh_no:uint 2:year:byte 3:month:byte 4:day:byte 5:time:byte 7:nyuin_year:byte " +
			"8:nyuin_month:byte 9:newin_day:byte 10:age_year:byte 11:age_day:int 12:id_1:byte 13:id_2:int 14:id_3:byte " +
			"15:id_3_5:int 16:id_3_5_c:string 17:id_4:byte 18:id_sub_shohou_no:byte 19:id_4_5:byte 20:id_ko:byte " +
			"21:id_hogai:byte 22:id_5:int 23:id_5_c:string 24:id_6:int 25:id_6_c:string 26:id_7:byte 27:id_8:byte " +
			"28:id_9:byte 29:id_10:byte 30:id_11:double 31:id_12:double 32:id_13:int 33:id_14:double 34:id_sum:int " +
			"35:logic_code_org:int 36:shohou_g_no:byte 37:shohou_g_oya:byte 38:logic_code2:int 39:tabane_loc:int " +
			"40:resref_loc:int 41:byouin_no:int 42:tentoyen:int 43:genka:double 44:doctor:int 45:shinryouka:byte " +
			"46:zangen_g_no:byte 47:seq:byte 48:id_futankin:double 50:id_fwork:int 51:id_shu_shinryouka:int " +
			"53:id_yakuzaishi_code:int 54:ku_dencd:uint 55:pKeisanKetsukaComment:string 56:ku_zoro:byte 57:org_id_4:byte " +
			"58:id_ittupoudays:int 62:id_6_c_str:string 63:id_10_org:byte 64:id_11_org:double 65:id_10_seikyu:byte " +
			"70:id_shouhizei_gaku:double 71:ho_koufurei:byte 72:ho_00hoken_name:string 73:ho_hokenja_name:string " +
			"74:ho_kyufu_sa:float 75:ho_zougen:float 76:ho_genmen:float 77:ho_heihou:int 78:HL_TEN:uint " +
			"79:HL_BIKOU_NISSUU:int 80:KAISUU:int 81:VDATE:uint 82:s20:int 83:RYOUYOU:uint 84:RECEPT_SHOCHI_NCODE:int " +
			"85:HOKEN_CVISIT_STR:uint 86:HOKENLAB_HOKENNUM:uint 87:HOKENLAB_KIJUNTEN:int 100:houbetsu:int";

		/// <summary>Patient fields, as FI_GET_NUM_PERSON hands them back (the type CPerson unboxes).</summary>
		private const string PersonFieldTable =
			"0:k_no:uint 1:userno:string 2:name:string 3:furigana:string 4:tel:string 5:yuubinbangou:string " +
			"6:jusho:string 7:ptoa:int 8:sex:byte 9:fa_f:byte 10:fa:byte 11:bath_year:byte 12:bath_month:byte " +
			"13:bath_day:byte 14:sick_ct:byte 16:ho_ct:byte 19:koku:byte 21:nyuin_f:byte 22:year:int 23:month:byte 24:days:byte";

		private static readonly Dictionary<string, int> lineNames = new Dictionary<string, int>();
		private static readonly Dictionary<int, Type> lineTypes = new Dictionary<int, Type>();
		private static readonly Dictionary<string, int> personNames = new Dictionary<string, int>();
		private static readonly Dictionary<int, Type> personTypes = new Dictionary<int, Type>();

		private static readonly Dictionary<string, Type> typeNames = new Dictionary<string, Type> {
			{ "byte", typeof(byte) }, { "sbyte", typeof(sbyte) }, { "int", typeof(int) }, { "uint", typeof(uint) },
			{ "float", typeof(float) }, { "double", typeof(double) }, { "string", typeof(string) } };

		static Receipt()
		{
			ReadTable(LineFieldTable, lineNames, lineTypes);
			ReadTable(PersonFieldTable, personNames, personTypes);
		}

		private static void ReadTable(string table, Dictionary<string, int> names, Dictionary<int, Type> types)
		{
			foreach (string entry in table.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] p = entry.Split(':');
				int no = int.Parse(p[0]);
				names[p[1]] = no;
				types[no] = typeNames[p[2]];
			}
		}

		public List<ReceiptLine> Lines = new List<ReceiptLine>();
		public Dictionary<int, object> Person = new Dictionary<int, object>();
		public List<MasterPoint> Masters = new List<MasterPoint>();
		/// <summary>What the rules wrote, in order.</summary>
		public List<Written> Log = new List<Written>();
		public Dictionary<string, int> Modes = new Dictionary<string, int>();

		private int nextId = 1;
		private readonly Dictionary<int, Stack<int[]>> ifStacks = new Dictionary<int, Stack<int[]>>();

		#region 行
		public ReceiptLine AddLine(uint logic, int at)
		{
			ReceiptLine line = new ReceiptLine { Id = nextId++, Logic = logic };
			line.Results[logic] = 0;
			if (at < 0 || at > Lines.Count)
			{
				at = Lines.Count;
			}
			Lines.Insert(at, line);
			return line;
		}

		public ReceiptLine Line(int rec)
		{
			return rec >= 0 && rec < Lines.Count ? Lines[rec] : null;
		}

		/// <summary>A line field in its type; an unset field gives its type's zero (null for text).</summary>
		public object GetField(int rec, int field)
		{
			ReceiptLine line = Line(rec);
			object v;
			if (line != null && line.Fields.TryGetValue(field, out v))
			{
				return v;
			}
			// Past the last line lies no prescription of the receipt: its number (id_4) is not the
			// last line's, so a walk over a prescription's lines (HokenDefined.Kasan.cs) ends there.
			if (rec >= Lines.Count && Lines.Count > 0 && field == lineNames["id_4"])
			{
				return (byte)((byte)GetField(Lines.Count - 1, field) + 1);
			}
			return Zero(LineType(field));
		}

		public void SetField(int rec, int field, object value)
		{
			ReceiptLine line = Line(rec);
			if (line != null)
			{
				line.Fields[field] = Convert.ChangeType(value, LineType(field), CultureInfo.InvariantCulture);
			}
		}

		public double GetNumber(int rec, string name)
		{
			return Convert.ToDouble(GetField(rec, lineNames[name]), CultureInfo.InvariantCulture);
		}

		public object GetPerson(int field)
		{
			object v;
			if (Person.TryGetValue(field, out v))
			{
				return v;
			}
			return Zero(PersonType(field));
		}

		public void SetPerson(int field, object value)
		{
			Person[field] = Convert.ChangeType(value, PersonType(field), CultureInfo.InvariantCulture);
		}

		private static Type LineType(int field)
		{
			Type t;
			return lineTypes.TryGetValue(field, out t) ? t : typeof(int);
		}

		private static Type PersonType(int field)
		{
			Type t;
			return personTypes.TryGetValue(field, out t) ? t : typeof(int);
		}

		private static object Zero(Type t)
		{
			return t == typeof(string) ? null : Activator.CreateInstance(t);
		}

		/// <summary>来院番号: months since January 1985 from bit 8 up, the day in bits 3-7, the visit count in the lowest 3 bits.</summary>
		public static uint Cvisit(int year, int month, int day, int count)
		{
			return (uint)((((year - 1985) * 12 + month - 1) << 8) | (day << 3) | count);
		}

		/// <summary>The line's date as yyyymmdd.</summary>
		public int Date(int rec)
		{
			return (1900 + (int)GetNumber(rec, "year")) * 10000 + (int)GetNumber(rec, "month") * 100 + (int)GetNumber(rec, "day");
		}

		/// <summary>Days from the admission date (nyuin_year, nyuin_month, newin_day) to rec's date, both counted; 0 without one.</summary>
		public int NyuinNissuu(int rec)
		{
			if (GetNumber(rec, "nyuin_month") == 0)
			{
				return 0;
			}
			DateTime nyuin = new DateTime(1900 + (int)GetNumber(rec, "nyuin_year"), (int)GetNumber(rec, "nyuin_month"), (int)GetNumber(rec, "newin_day") & 0x1f);
			DateTime day = new DateTime(1900 + (int)GetNumber(rec, "year"), (int)GetNumber(rec, "month"), (int)GetNumber(rec, "day"));
			return (day - nyuin).Days + 1;
		}

		/// <summary>
		/// The stay up to rec's date (both days counted) in whole months and the days beyond them,
		/// from the admission date; 0 and 0 without one. A stay of exactly three months (3/1 to
		/// 5/31) is 3 months and 0 days.
		/// </summary>
		public void NyuinPeriod(int rec, out int months, out int days)
		{
			months = 0;
			days = 0;
			if (GetNumber(rec, "nyuin_month") == 0 || GetNumber(rec, "month") == 0)
			{
				return;
			}
			DateTime nyuin = new DateTime(1900 + (int)GetNumber(rec, "nyuin_year"), (int)GetNumber(rec, "nyuin_month"), (int)GetNumber(rec, "newin_day") & 0x1f);
			DateTime end = Day(rec).AddDays(1);
			while (nyuin.AddMonths(months + 1) <= end)
			{
				months++;
			}
			days = (end - nyuin.AddMonths(months)).Days;
		}

		/// <summary>
		/// An engine mode of the receipt's "mode" entry (Hoken7Mode, hoken_mode, shouhizei_hasuu: how
		/// the counter rounds the consumption tax, 1-3 to the yen, 4-6 to ten yen); 0 when not given.
		/// </summary>
		public int Mode(string name)
		{
			int v;
			return Modes.TryGetValue(name, out v) ? v : 0;
		}

		public bool IsValid(int rec)
		{
			ReceiptLine line = Line(rec);
			int result;
			return line != null && !(line.Results.TryGetValue(line.Logic, out result) && (result & HO_MUKOU) != 0);
		}
		#endregion

		#region 検索
		/// <summary>
		/// Search period units of the SBL_SEARCH_* calls whose start and end count periods from
		/// rec's: the year, the month, the calendar week (Sunday to Saturday) and the day (the
		/// rules read the past by 年, 月, 週 and 日 for them).
		/// </summary>
		public const int PERIOD_YEAR = 1, PERIOD_MONTH = 2, PERIOD_WEEK = 3, PERIOD_DAY = 4;

		/// <summary>
		/// Lines that match, in order, within the search range hani (the rules' R_* number) of
		/// rec; see InRange.
		/// </summary>
		public int Search(int rec, int hani, Predicate<ReceiptLine> match, int option, ref Array buf)
		{
			return Search(i => InRange(rec, i, hani) && match(Lines[i]), option, ref buf);
		}

		/// <summary>
		/// Lines that match, in order, within the period of an SBL_SEARCH_* call: with the year,
		/// month, week or day unit, start to end such periods from rec's (-1 the one before);
		/// every other unit looks through the whole receipt, which is one month.
		/// </summary>
		public int Search(int rec, int period_unit, int start, int end, Predicate<ReceiptLine> match, int option, ref Array buf)
		{
			bool byPeriod = period_unit >= PERIOD_YEAR && period_unit <= PERIOD_DAY && Line(rec) != null;
			int recPeriod = byPeriod ? PeriodNo(rec, period_unit) : 0;
			return Search(i => (!byPeriod || (PeriodNo(i, period_unit) - recPeriod >= start && PeriodNo(i, period_unit) - recPeriod <= end))
				&& match(Lines[i]), option, ref buf);
		}

		/// <summary>
		/// Lines that match, in order. Invalid lines count only with the R_MUKOU_MUSHI_REC option.
		/// buf gets the locations (then -1 where there is room); the return is how many matched.
		/// </summary>
		private int Search(Func<int, bool> match, int option, ref Array buf)
		{
			// The engine hands the locations back as ints whatever array the rule passed: rules
			// read them with (int) and foreach (int ...) also from a uint[] they passed.
			if (buf != null && buf.GetType() != typeof(int[]))
			{
				buf = new int[buf.Length];
			}
			int count = 0;
			for (int i = 0; i < Lines.Count; i++)
			{
				if (!match(i) || ((option & R_MUKOU_MUSHI_REC) == 0 && !IsValid(i)))
				{
					continue;
				}
				if (buf != null && count < buf.Length)
				{
					buf.SetValue(i, count);
				}
				count++;
			}
			if (buf != null && count < buf.Length)
			{
				buf.SetValue(-1, count);
			}
			return count;
		}

		/// <summary>
		/// Whether line i lies in the search range hani of line rec (the rules' R_* number; the
		/// option bits above 255 are not a range). By position: R_1REC the line itself, R_AFTER
		/// the lines after it, R_1RAIIN the same visit (comeh_no), R_1SHOHOU the same prescription
		/// (visit and id_4), _B up to rec and _A from rec on. By date: the day ranges below, the
		/// calendar week (Sunday to Saturday), and for longer ranges the whole receipt (it is one
		/// month), up to rec's day for the _B ranges and from it for the _A ones.
		/// </summary>
		public bool InRange(int rec, int i, int hani)
		{
			int h = hani & 0xFF;
			switch (h)
			{
				case 44: return i == rec;											// R_1REC
				case 53: return i > rec;											// R_AFTER
				case 13: case 48: case 66:											// R_1RAIIN, _B, _A
					return Same(rec, i, "comeh_no") && (h != 48 || i <= rec) && (h != 66 || i >= rec);
				case 14: case 19: case 38: case 45:									// R_1SHOHOU, R_1SUBSHO, R_1SHOHOU_A, R_1SHOHOU_TOKUSHU
					return Same(rec, i, "comeh_no") && Same(rec, i, "id_4") && (h != 19 || Same(rec, i, "id_sub_shohou_no")) && (h != 38 || i >= rec);
			}
			if (Line(rec) == null || Line(i) == null)
			{
				return false;
			}
			if (GetNumber(rec, "month") == 0 || GetNumber(i, "month") == 0)
			{
				return true;
			}
			return InDays(Day(rec), Day(i), h);
		}

		/// <summary>
		/// Whether the day of the visit number cvisit lies in the range hani of line rec (CK_INAI):
		/// the ranges by position take rec's own visit only.
		/// </summary>
		public bool CvisitInRange(int rec, int cvisit, int hani)
		{
			int h = hani & 0xFF;
			int months = cvisit >> 8, day = (cvisit & 0xFF) >> 3;
			if (Line(rec) == null || GetNumber(rec, "month") == 0 || day == 0)
			{
				return false;
			}
			if (h == 44 || h == 53 || h == 13 || h == 48 || h == 66 || h == 14 || h == 19 || h == 38 || h == 45)
			{
				return (uint)cvisit == (uint)GetNumber(rec, "comeh_no");
			}
			return InDays(Day(rec), new DateTime(1985 + months / 12, months % 12 + 1, day), h);
		}

		private static bool InDays(DateTime recDay, DateTime day, int h)
		{
			int diff = (day - recDay).Days;
			if (h == 11 || h == 41)												// R_CAL_1W, R_CAL_1W_B
			{
				return day.AddDays(-(int)day.DayOfWeek) == recDay.AddDays(-(int)recDay.DayOfWeek) && (h != 41 || diff <= 0);
			}
			int[] days;
			return !DayRanges.TryGetValue(h, out days) || (diff >= days[0] && diff <= days[1]);
		}

		/// <summary>Days before (-) and after rec's day that a range takes in.</summary>
		private static readonly Dictionary<int, int[]> DayRanges = new Dictionary<int, int[]> {
			{ 12, new[] { 0, 0 } }, { 39, new[] { 0, 0 } }, { 50, new[] { 0, 0 } }, { 51, new[] { 0, 0 } }, { 54, new[] { 0, 0 } },	// R_1DAY ...
			{ 36, new[] { -1, 1 } }, { 42, new[] { 1, 1 } },																// R_2DAY, R_NEXT_DAY
			{ 5, new[] { -6, 6 } }, { 6, new[] { -6, 0 } }, { 7, new[] { 0, 6 } },											// R_1WEEK, _B, _A
			{ 8, new[] { -13, 13 } }, { 9, new[] { -13, 0 } }, { 10, new[] { 0, 13 } }, { 21, new[] { -27, 27 } },			// R_2WEEK, _B, _A, R_4WEEK
			{ 2, new[] { int.MinValue, 0 } }, { 16, new[] { int.MinValue, 0 } }, { 26, new[] { int.MinValue, 0 } },		// R_1MONTH_B, R_CAL_1M_B, R_CAL_B_3M
			{ 28, new[] { int.MinValue, 0 } }, { 30, new[] { int.MinValue, 0 } }, { 34, new[] { int.MinValue, 0 } },		// R_6MONTH_B, R_ALL_B, R_3MONTH_B
			{ 57, new[] { int.MinValue, 0 } },																			// R_CAL_1M_B_R
			{ 3, new[] { 0, int.MaxValue } }, { 20, new[] { 0, int.MaxValue } }, { 32, new[] { 0, int.MaxValue } },		// R_1MONTH_A, R_CAL_1M_A, R_ALL_A
			{ 59, new[] { 0, int.MaxValue } } };																		// R_CAL_1M_A_R

		private bool Same(int rec, int i, string name)
		{
			return Line(rec) != null && Line(i) != null && GetNumber(rec, name) == GetNumber(i, name);
		}

		/// <summary>The line's day.</summary>
		public DateTime Day(int rec)
		{
			return new DateTime(1900 + (int)GetNumber(rec, "year"), (int)GetNumber(rec, "month"), (int)GetNumber(rec, "day"));
		}

		/// <summary>The number of the line's year, month, week or day (unit); a line without a date lies in no week or day.</summary>
		private int PeriodNo(int rec, int unit)
		{
			int year = (int)GetNumber(rec, "year"), month = (int)GetNumber(rec, "month");
			if (unit == PERIOD_YEAR)
			{
				return year;
			}
			if (unit == PERIOD_MONTH || month == 0)
			{
				return year * 12 + month;
			}
			int days = (Day(rec) - DateTime.MinValue).Days;
			return unit == PERIOD_WEEK ? (days - (int)Day(rec).DayOfWeek) / 7 : days;
		}

		public bool HasCode(ReceiptLine line, int id3, int ncode, int seq)
		{
			int rec = Lines.IndexOf(line);
			int lineId3, lineNcode;
			Code(rec, out lineId3, out lineNcode);
			return lineId3 == id3 && (ncode == -1 || lineNcode == ncode) && (seq == -1 || (int)GetNumber(rec, "seq") == seq);
		}

		/// <summary>A line's code: a parent line holds it in id_3 / id_3_5, a child line in id_9 / id_6.</summary>
		public void Code(int rec, out int id3, out int ncode)
		{
			bool oya = GetNumber(rec, "id_9") == 0;
			id3 = (int)GetNumber(rec, oya ? "id_3" : "id_9");
			ncode = (int)GetNumber(rec, oya ? "id_3_5" : "id_6");
		}

		/// <summary>
		/// Lines in the range hani of rec (see Search) whose logic is in logics (its zeros take no
		/// line, LC_ALL_CHECK every line): how many, the sum of their points (id_14), and on how
		/// many visits and days they fall.
		/// </summary>
		public void CountSum(int rec, int hani, uint[] logics, out int count, out float sum, out int visits, out int days)
		{
			Array buf = new int[Lines.Count + 1];
			bool all = Array.IndexOf(logics, LC_ALL_CHECK) >= 0;
			count = Search(rec, hani, l => all || (l.Logic != 0 && Array.IndexOf(logics, l.Logic) >= 0), hani, ref buf);
			double total = 0;
			HashSet<uint> comehs = new HashSet<uint>(), dates = new HashSet<uint>();
			for (int k = 0; k < count; k++)
			{
				int i = (int)buf.GetValue(k);
				total += GetNumber(i, "id_14");
				comehs.Add((uint)GetNumber(i, "comeh_no"));
				dates.Add((uint)GetNumber(i, "comeh_no") & ~7u);
			}
			sum = (float)total;
			visits = comehs.Count;
			days = dates.Count;
		}

		/// <summary>Master points of a code, or dflt when the receipt has no such master.</summary>
		public double MasterTen(int id3, int ncode, int seq, double dflt)
		{
			foreach (MasterPoint m in Masters)
			{
				if (m.Id3 == id3 && m.NCode == ncode && m.Seq == seq)
				{
					return m.Ten;
				}
			}
			return dflt;
		}
		#endregion

		#region HOKEN_IF
		// Each frame: the flag around the IF, whether a branch was taken, the flag inside.
		private Stack<int[]> IfStack(int buf)
		{
			Stack<int[]> s;
			if (!ifStacks.TryGetValue(buf, out s))
			{
				s = new Stack<int[]>();
				ifStacks[buf] = s;
			}
			return s;
		}

		private int IfFlag(int buf)
		{
			Stack<int[]> s = IfStack(buf);
			return s.Count == 0 ? 1 : s.Peek()[2];
		}

		public int HokenIf(int buf, int x)
		{
			int outer = IfFlag(buf);
			int flag = outer != 0 && x != 0 ? 1 : 0;
			IfStack(buf).Push(new[] { outer, flag, flag });
			return flag;
		}

		public int HokenElseIf(int buf, int x)
		{
			Stack<int[]> s = IfStack(buf);
			if (s.Count == 0)
			{
				return 1;
			}
			int[] f = s.Peek();
			f[2] = f[0] != 0 && f[1] == 0 && x != 0 ? 1 : 0;
			f[1] |= f[2];
			return f[2];
		}

		public int HokenElse(int buf)
		{
			return HokenElseIf(buf, 1);
		}

		public int HokenEndIf(int buf)
		{
			Stack<int[]> s = IfStack(buf);
			return s.Count == 0 ? 1 : s.Pop()[0];
		}
		#endregion

		#region ログ
		public void Write(string what, int rec, uint logic, double value, string text)
		{
			Log.Add(new Written { What = what, Rec = rec, Logic = logic, Value = value, Text = text });
		}

		/// <summary>A write the engine only records: the member and its arguments.</summary>
		public void Record(string what, params object[] args)
		{
			StringBuilder sb = new StringBuilder();
			foreach (object a in args)
			{
				sb.Append(sb.Length == 0 ? "(" : ", ").Append(a is Array ? "[" + string.Join(",", ToStrings((Array)a)) + "]" : Convert.ToString(a, CultureInfo.InvariantCulture));
			}
			Log.Add(new Written { What = what, Rec = -1, Text = sb.Append(sb.Length == 0 ? "()" : ")").ToString() });
		}

		private static string[] ToStrings(Array a)
		{
			string[] s = new string[a.Length];
			for (int i = 0; i < a.Length; i++)
			{
				s[i] = Convert.ToString(a.GetValue(i), CultureInfo.InvariantCulture);
			}
			return s;
		}
		#endregion

		#region 読み込み
		/// <summary>
		/// Reads a receipt text file. One entry a line, '#' starts a comment:
		///   person k_no=1001 name=見本太郎 sex=1 bath_year=80
		///   line logic=0-14689 date=2024-06-03 ten=105 id_11=1
		///   master id3=1 ncode=112007410 seq=0 ten=288
		///   mode Hoken7Mode=1 hoken_mode=1 shouhizei_hasuu=1
		/// A line takes the field names of CHokenElement (or f&lt;number&gt;=); date= sets year,
		/// month, day and comeh_no, ten= the master points (id_14). logic is "group-action" or a
		/// number.
		/// </summary>
		public static Receipt Read(string path)
		{
			Receipt r = new Receipt();
			foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
			{
				string text = raw;
				int hash = text.IndexOf('#');
				if (hash >= 0)
				{
					text = text.Substring(0, hash);
				}
				string[] words = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
				{
					continue;
				}
				Dictionary<string, string> kv = new Dictionary<string, string>();
				for (int i = 1; i < words.Length; i++)
				{
					int eq = words[i].IndexOf('=');
					if (eq <= 0)
					{
						throw new FormatException(path + ": " + raw);
					}
					kv[words[i].Substring(0, eq)] = words[i].Substring(eq + 1);
				}
				switch (words[0])
				{
					case "person":
						foreach (KeyValuePair<string, string> p in kv)
						{
							r.SetPerson(FieldNo(personNames, p.Key, path), p.Value);
						}
						break;
					case "mode":
						foreach (KeyValuePair<string, string> p in kv)
						{
							r.Modes[p.Key] = int.Parse(p.Value);
						}
						break;
					case "master":
						r.Masters.Add(new MasterPoint {
							Id3 = int.Parse(kv["id3"]), NCode = int.Parse(kv["ncode"]),
							Seq = kv.ContainsKey("seq") ? int.Parse(kv["seq"]) : 0,
							Ten = double.Parse(kv["ten"], CultureInfo.InvariantCulture) });
						break;
					case "line":
						r.AddLine(ParseLogic(kv.ContainsKey("logic") ? kv["logic"] : "0"), -1);
						int rec = r.Lines.Count - 1;
						r.SetField(rec, 0, r.GetPerson(0));
						foreach (KeyValuePair<string, string> p in kv)
						{
							if (p.Key == "logic")
							{
								continue;
							}
							if (p.Key == "date")
							{
								DateTime d = DateTime.ParseExact(p.Value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
								r.SetField(rec, lineNames["year"], d.Year - 1900);
								r.SetField(rec, lineNames["month"], d.Month);
								r.SetField(rec, lineNames["day"], d.Day);
								r.SetField(rec, lineNames["comeh_no"], Cvisit(d.Year, d.Month, d.Day, 1));
								continue;
							}
							r.SetField(rec, FieldNo(lineNames, p.Key == "ten" ? "id_14" : p.Key, path), p.Value);
						}
						break;
					default:
						throw new FormatException(path + ": " + raw);
				}
			}
			return r;
		}

		private static int FieldNo(Dictionary<string, int> names, string name, string path)
		{
			int no;
			if (names.TryGetValue(name, out no))
			{
				return no;
			}
			if (name.StartsWith("f") && int.TryParse(name.Substring(1), out no))
			{
				return no;
			}
			throw new FormatException(path + ": unknown field " + name);
		}

		/// <summary>"0-14689" (group LC - action LC) or a plain number.</summary>
		public static uint ParseLogic(string s)
		{
			int dash = s.IndexOf('-');
			return dash < 0 ? uint.Parse(s) : (uint.Parse(s.Substring(0, dash)) << 16) + uint.Parse(s.Substring(dash + 1));
		}
		#endregion
	}
}
