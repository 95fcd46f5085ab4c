/*
 * Looks up patients, visits, calculation records and output records in dBase-style tables, builds
 * lists of ReceptElement entries for the monthly receipt screen, and launches the external
 * calculation and output programs. Most lookups run the same cycle on one shared PantbObject:
 * OpenDB and AttachIndex, SetKeyValueAndKeyLength with a hex key, Select, MoveTop, then GetFields
 * and MoveNext for each record, and finally CloseDB. Because that handle is shared, its state
 * belongs to whichever method opened it last. The three list builders gather candidates from
 * seisan.dbf, filter and de-duplicate them, then pass them to CheckKeisanzumiInSeisanDbf and
 * CheckKeisanzumiInDensanDbf, which set flags on each element from the seisan and khhd-family
 * tables. StartGetu and StartHnmain build command lines from options and the program's own
 * arguments and block until the child exits, while the Getu832Err methods gather its error file
 * between runs.
 */
namespace GetuGamen
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Text;
	/// <summary>
	/// Holds only static members, so the caches, flags and database handle declared here live for
	/// the whole process and are shared by every caller; nothing is reset between uses unless a
	/// method resets it itself.
	/// </summary>
	internal class Funcs
	{
		/// <summary>
		/// Database handle used by almost every lookup below: each method opens a table and index
		/// on it, selects by key, walks the records and closes it. GetHobanByHokname is the one
		/// lookup that creates its own instance instead.
		/// </summary>
		private static PantbObject pantb = new PantbObject();
		/// <summary>
		/// Created on the first call to GetRecdnNetWrapper and reused from then on; the concrete
		/// type is fixed at that moment.
		/// </summary>
		private static RecDnNetWrapper recdn = null;
		/// <summary>
		/// Set once the dBase III format warning in CheckKeisanzumiInDensanDbf has been shown, so
		/// that message box appears at most once per process.
		/// </summary>
		private static bool bViewDbase3Msg = false;
		private static bool bUseSeikyuNextMonth = true;
		public static bool UseSeikyuNextMonth { get { return bUseSeikyuNextMonth; } }

		/// <summary>
		/// Timing counter. Each ProcessStart label is paired with a ProcessEnd of the same label,
		/// and the record loops close the previous iteration's timer at the top of the next one, so
		/// continue paths still end it.
		/// </summary>
		public static ProcessCounter G_ps = new ProcessCounter("GetuGamenDbg.txt");

		/// <summary>
		/// Cache of patient names keyed by boxed patient number. PidnumToName fills it on each
		/// successful lookup, and nothing here clears it.
		/// </summary>
		private static Hashtable pnameTbl = new Hashtable();
		/// <summary>
		/// Returns the cached name when there is one; otherwise looks the patient up in person.dbf
		/// by a three-byte key and caches the name if found. A missing patient is not cached, so
		/// every call for it reads the table again and returns false with an empty name.
		/// </summary>
		public static bool PidnumToName(int pidnum, out string pname)
		{
			if (pnameTbl.Contains(pidnum))
			{
				pname = (string)pnameTbl[pidnum];
				return true;
			}


			pantb.OpenDB("person.dbf", "pidnum.ndx");
			pantb.AttachIndex("pidnum.ndx");
			// Six lowercase hex digits give three key bytes, matching the key length passed next;
			// patient 1234 becomes 0x0004d2.
			string key = String.Format("0x{0:x6}", pidnum);
			pantb.SetKeyValueAndKeyLength(key, 3);
			int cnt = pantb.Select(1);
			if (cnt > 0)
			{
				pantb.MoveTop();
				string fields = pantb.GetFields();
				// The field value arrives wrapped in double quotes, which are stripped before it
				// is cached.
				pname = PantbObject.GetFieldValue("PNAME", fields).Trim(new char[] { '"' });
				pnameTbl[pidnum] = pname;
			}
			else
			{
				pname = "";
			}
			pantb.CloseDB();
			return cnt > 0;
		}
		/// <summary>
		/// Existence test only: the name is discarded and the result says whether person.dbf has
		/// the patient.
		/// </summary>
		public static bool PidnumToName(int pidnum)
		{
			string pname;
			return PidnumToName(pidnum, out pname);
		}

		/// <summary>
		/// Reports whether comeh.dbf holds any record for the patient in the given month, selecting
		/// on a key that spans from day 1 to the last possible day of that month.
		/// </summary>
		public static bool CheckRaiinInMonth(int pidnum, DRSTsuki tuki)
		{
			pantb.OpenDB("comeh.dbf", "cnum.ndx");
			pantb.AttachIndex("cnum.ndx");
			uint start_c = make_cvisit(tuki.YearFrom1900, tuki.Month, 1);
			// Day 31 is used whatever the month's length. The added 7 fills the three low bits
			// below the day field, so the bound is the largest cvisit value on day 31.
			uint end_c = make_cvisit(tuki.YearFrom1900, tuki.Month, 31) + 7;
			// Each half is the patient number followed by a cvisit value, six bytes in all, so the
			// two halves bound the patient's visits from the start to the end of the month.
			string key = String.Format("0x{0:x6}{1:x6}-0x{2:x6}{3:x6}", pidnum, start_c, pidnum, end_c);
			pantb.SetKeyValueAndKeyLength(key, 6);
			int cnt = pantb.Select(1);
			pantb.CloseDB();
			return cnt > 0;
		}
		/// <summary>
		/// Same check, but the caller supplies the cvisit bounds directly instead of a month.
		/// </summary>
		public static bool CheckRaiinInMonth(int pidnum, int startCvisit, int endCvisit)
		{
			pantb.OpenDB("comeh.dbf", "cnum.ndx");
			pantb.AttachIndex("cnum.ndx");
			string key = String.Format("0x{0:x6}{1:x6}-0x{2:x6}{3:x6}", pidnum, startCvisit, pidnum, endCvisit);
			pantb.SetKeyValueAndKeyLength(key, 6);
			int cnt = pantb.Select(1);
			pantb.CloseDB();
			return cnt > 0;
		}

		private static readonly int STD_YEAR = 85;
		private static readonly int MASK_COMEH_DAY = 0xff;

		/// <summary>
		/// Native mapping from one paper id to another. GetYoushiKind compares its result against
		/// the paper-id lists.
		/// </summary>
		[DllImport("SBFutan.dll", SetLastError = true)]
		private static extern int SBF_PA_GetSamePaperID(int paperid);

		/// <summary>
		/// Inverse of make_cvisit. Bits 8 and up hold months counted from STD_YEAR, bits 3 to 7
		/// hold the day, and the low three bits are dropped. The year comes back as years since
		/// 1900: 120440 &gt;&gt; 8 = 470, so year = 470 / 12 + 85 = 124, month = 470 % 12 + 1 = 3,
		/// and day = (120440 &amp; 0xff) &gt;&gt; 3 = 15.
		/// </summary>
		public static void re_cvisit(uint cvisit, out int year, out int month, out int day)
		{
			year = (int)((cvisit >> 8) / 12 + STD_YEAR);
			month = (int)((cvisit >> 8) % 12) + 1;
			day = (int)(((cvisit) & MASK_COMEH_DAY) >> 3);
		}
		/// <summary>
		/// Packs a date into the cvisit form that re_cvisit reads. The year may be given in full or
		/// as years since 1900, because anything above 1900 is reduced first. For 2024-03-15: 2024
		/// becomes 124, minus 85 gives 39, (39 * 12 + 2) &lt;&lt; 8 = 120320, plus 15 &lt;&lt; 3 =
		/// 120, so the result is 120440. Years before 1985 give a negative month count, which the
		/// uint cast wraps.
		/// </summary>
		public static uint make_cvisit(int year, int month, int day)
		{
			if (year > 1900)
			{
				year = year - 1900;
			}
			year -= STD_YEAR;
			return (uint)(((year * 12 + (month - 1)) << 8) + (day << 3));
		}
		public static uint make_cvisit(DateTime dt)
		{
			return make_cvisit(dt.Year, dt.Month, dt.Day);
		}

		/// <summary>
		/// Marks which of the given elements already have a calculation record in seisan.dbf for
		/// the treatment month, reading every record of that month on the se_to index. Each element
		/// is reset first. A record then marks every still-unmarked element that matches its
		/// patient, paper id, handle and output method, and copies the zero-point, dirty, time,
		/// paper id and RenkiAri details into it.
		/// </summary>
		public static void CheckKeisanzumiInSeisanDbf_Tougetsu(IEnumerable<ReceptElement> aElement, DRSTsuki shinryoTsuki)
		{
			pantb.OpenDB("seisan.dbf", "se_to.ndx");
			pantb.AttachIndex("se_to.ndx");
			// Resetting before the scan means an element with no matching record ends with every
			// flag cleared. The 1970-01-01 date also serves as the not-yet-set marker tested
			// further down.
			foreach (ReceptElement element in aElement)
			{
				element.KeisanzumiSeisan = false;
				element.DirtyFlagSeisan = false;
				element.Is0TenSeisan = false;
				element.OtherMethodSeisan = false;
				element.OtherTsuki = new DRSTsuki(0,0);
				element.PaperIdInSeisan.Clear();
				element.LastCalcDate = new DateTime(1970, 1, 1);
				element.RenkiAri = false;
			}

			// A three-byte key on the month's EndComeh value selects all seisan records of that
			// treatment month, for every patient.
			string key = String.Format("0x{0:x6}", shinryoTsuki.EndComeh);
			pantb.SetKeyValueAndKeyLength(key, 3);
			// The outer loop repeats while Select returns a positive count, starting with
			// Select(1) and continuing with Select(2). Each pass walks that many records from
			// MoveTop.
			for (int cnt = pantb.Select(1); cnt > 0; cnt = pantb.Select(2)) {
			pantb.MoveTop();
			for (int i = 0; i < cnt; i = i + 1) {
				string fields = pantb.GetFields();
				string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
				int kind = System.Convert.ToInt32(sKind, 16);
				// The paper id is the low byte of the hex SE_KIND value; for example, 0x1a07 gives
				// 7.
				int paperid = kind & 0xff;
				string strPidnum = PantbObject.GetFieldValue("SE_PIDNUM", fields);
				int pidnum;
				// A record whose patient number does not parse is passed over. Every skip path
				// calls MoveNext itself before continue, or the remaining iterations would read
				// the same record again.
				if (!int.TryParse(strPidnum, out pidnum))
				{
					pantb.MoveNext();
					continue;
				}
				string strSyubetu = PantbObject.GetFieldValue("SE_SYUBETU", fields);
				int syubetu = System.Convert.ToInt32(strSyubetu, 16);
				// Only records whose SE_SYUBETU has bit 0x800 set and bit 0x100 clear are used.
				// IsGetuData applies the same test.
				if ((syubetu & 0x900) != 0x800)
				{
					pantb.MoveNext();
					continue;
				}
				string stringOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
				// The upper 16 bits of SE_ORGSEI9 are the handle compared with ShuhoHdl; 197888
				// (0x30500) gives 3.
				int stringOrgSei9i = System.Int32.Parse(stringOrgSei9) >> 16;
				ReceptElement element = null;
				foreach (ReceptElement elem in aElement)
				{
					// A matched element becomes KeisanzumiSeisan and cannot match again, so it
					// takes its data from the first record in index order that passes every test.
					// The loop does not stop at a match, so one record can still mark several
					// elements.
					if(elem.Pidnum == pidnum && elem.PaperId == paperid && !elem.KeisanzumiSeisan)
					{
						// An element whose ShuhoHdl is zero or negative accepts any handle.
						if(elem.ShuhoHdl <= 0 || elem.ShuhoHdl == stringOrgSei9i)
						{
							element = elem;
							ReceptOutMethod method = GetSeikyuMethod(fields);
							// Method rules: a SABUN element accepts TOUGETSU or TSUKI_OKURE
							// records, and a HENREI_SABUN element accepts only TSUKI_OKURE. Any
							// other element needs the same method, except that a TOUGETSU element
							// also accepts a TSUKI_OKURI record. Each continue here moves on to
							// the next element, not the next record.
							if (element.Method == ReceptOutMethod.SABUN)
							{
								if (method != ReceptOutMethod.TOUGETSU && method != ReceptOutMethod.TSUKI_OKURE)
								{
									continue;
								}
							}
							else if (element.Method == ReceptOutMethod.HENREI_SABUN)
							{
								if (method != ReceptOutMethod.TSUKI_OKURE)
								{
									continue;
								}
							}
							else if (element.Method != method)
							{
								// The accepted mismatch is kept in OtherMethod, and OtherTsuki
								// takes the record's SE_SEI9BI month when that field parses.
								// _CheckKeisanzumiInDensanDbf2 later searches by that month.
								if (element.Method == ReceptOutMethod.TOUGETSU && method == ReceptOutMethod.TSUKI_OKURI)
								{
									element.OtherMethodSeisan = true;
									element.OtherMethod = method;
									// 精算済月の保存
									string stringSeisanSeikyu = PantbObject.GetFieldValue("SE_SEI9BI", fields);
									uint tmpSeikyuKey = 0;
									if (uint.TryParse(stringSeisanSeikyu, out tmpSeikyuKey)) 
									{
										// この処理は精算DBから読んだ値が正しい処理　SE_TOだと例えば1月診療の6月郵送は6月が読まれてしまう
										element.OtherTsuki = new DRSTsuki(tmpSeikyuKey);
									}
								}
								else
								{
									continue;
								}
							}

							element.KeisanzumiSeisan = true;
							// DirtyFlagSeisan is raised when bit 0x200 of SE_SYUBETU is clear.
							if ((syubetu & 0x200) == 0)
							{
								element.DirtyFlagSeisan = true;
							}
							string strHoten = PantbObject.GetFieldValue("SE_HOTEN", fields);
							string strTotal = PantbObject.GetFieldValue("SE_TOTAL", fields);
							int n;
							int t;
							// Zero-point means both SE_HOTEN and SE_TOTAL parse as 0. An
							// unparsable field leaves the flag false.
							if (int.TryParse(strHoten, out n) && n == 0
								&& int.TryParse(strTotal, out t) && t == 0)
							{
								element.Is0TenSeisan = true;
							}
							string strSeisanTime = PantbObject.GetFieldValue("SE_TIME", fields);
							int iTime;
							if (int.TryParse(strSeisanTime, out iTime))
							{
								// Only an element still holding the reset date takes the record's
								// time.
								if(element.LastCalcDate.Equals(new DateTime(1970,1,1)))
								{
									DateTime dt = new DateTime(1970, 1, 1);
									// SE_TIME counts seconds from 1970-01-01. The base date has no
									// kind, so ToLocalTime treats it as UTC and returns local
									// time.
									dt = dt.AddSeconds(iTime).ToLocalTime();
									element.LastCalcDate = dt;
								}
							}
							element.PaperIdInSeisan.Add(paperid);
							string data2 = PantbObject.GetFieldValue("SE_DATA2", fields);
							// Characters 124 and 125 of SE_DATA2 are read as one hex byte and
							// passed to SetPaperIdAfterKeisan.
							string strrenki = data2.Substring(124, 2);
							element.SetPaperIdAfterKeisan(System.Convert.ToInt32(strrenki, 16));
							// RenkiAri is set when paper id 106 is among the element's seisan
							// paper ids, or when either hex byte at characters 114 and 116 of
							// SE_DATA equals 106.
							if (element.PaperIdInSeisan.Contains(106))
							{
								element.RenkiAri = true;
							}
							string data = PantbObject.GetFieldValue("SE_DATA", fields);
							for (int j = 0; j < 2; j = j + 1)
							{
								string srenki = data.Substring((57 + j) * 2, 2);
								if (Convert.ToInt32(srenki, 16) == 106)
								{
									element.RenkiAri = true;
								}
							}
						}
					}
				}
				pantb.MoveNext();
			}
		}
			pantb.CloseDB();
		}

		/// <summary>
		/// Batch form: opens seisan.dbf with seisan.ndx once and runs the per-element check for
		/// every element. _CheckKeisanzumiInSeisanDbf expects the caller to have that table open
		/// already.
		/// </summary>
		public static void CheckKeisanzumiInSeisanDbf(IEnumerable<ReceptElement> aElement) {
			pantb.OpenDB("seisan.dbf", "seisan.ndx");
			pantb.AttachIndex("seisan.ndx");
			foreach(ReceptElement element in aElement)
				_CheckKeisanzumiInSeisanDbf(element);
			pantb.CloseDB();
		}

		/// <summary>
		/// Single-element form, with its own open and close around the same check.
		/// </summary>
		public static void CheckKeisanzumiInSeisanDbf(ReceptElement element) {
			pantb.OpenDB("seisan.dbf", "seisan.ndx");
			pantb.AttachIndex("seisan.ndx");
			_CheckKeisanzumiInSeisanDbf(element);
			pantb.CloseDB();
		}

		/// <summary>
		/// Looks up one element's records by patient and treatment month and sets its seisan flags.
		/// A record counts only if:&lt;br&gt;its paper id matches, or the element's paper id is
		/// 0;&lt;br&gt;it passes the SE_SYUBETU test;&lt;br&gt;its SE_FROM month equals
		/// ShinryoTsuki;&lt;br&gt;its request month agrees;&lt;br&gt;its method is
		/// compatible;&lt;br&gt;its handle matches.&lt;br&gt;Unlike the month-wide variant, every
		/// such record adds its paper id, and ShuhoHdl is replaced by the matched record's handle.
		/// </summary>
		private static void _CheckKeisanzumiInSeisanDbf(ReceptElement element)
		{
			G_ps.ProcessStart("CheckKeisanzumiInSeisanDbf_kobetu");
			element.KeisanzumiSeisan = false;
			element.DirtyFlagSeisan = false;
			element.Is0TenSeisan = false;
			element.OtherMethodSeisan = false;
			element.OtherTsuki = new DRSTsuki(0, 0);
			element.PaperIdInSeisan.Clear();
			// Six-byte key: three bytes of patient number, then three bytes of the month's
			// EndComeh. Patient 1234 gives 0x0004d2 followed by the month value.
			string key = String.Format("0x{0:x6}{1:x6}", element.Pidnum, element.ShinryoTsuki.EndComeh);
			pantb.SetKeyValueAndKeyLength(key, 6);
			// Only one Select(1) is made here. The loop walks that count and never asks for more
			// records with Select(2).
			int cnt = pantb.Select(1);
			pantb.MoveTop();
			// This flag is cleared after the first accepted record, so LastCalcDate comes from
			// that record only, even when its SE_TIME does not parse.
			bool bSetLastDate = true;
			for (int i = 0; i < cnt; ++i)
			{
				string fields = pantb.GetFields();
				string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
				int kind = System.Convert.ToInt32(sKind, 16);
				int paperid = kind & 0xff;
				if (element.PaperId == 0 || paperid == element.PaperId)
				{
					string strSyubetu = PantbObject.GetFieldValue("SE_SYUBETU", fields);
					int syubetu = System.Convert.ToInt32(strSyubetu, 16);
					if ((syubetu & 0x900) == 0x800)
					{
						// A record whose SE_FROM does not parse is skipped silently by falling
						// through to the MoveNext at the bottom.
						string strTo = PantbObject.GetFieldValue("SE_FROM", fields);
						uint dwTo;
						if (uint.TryParse(strTo, out dwTo))
						{
							DRSTsuki tmpTsuki = new DRSTsuki(dwTo);
							if (element.ShinryoTsuki == tmpTsuki)
							{
								string strSeisan = PantbObject.GetFieldValue("SE_SEI9BI", fields);
								uint dwSeisan;
								if (uint.TryParse(strSeisan, out dwSeisan))
								{
									DRSTsuki tmpTsuki2 = new DRSTsuki(dwSeisan);
									// An element with a fixed request month rejects records billed
									// in another month, while one whose SeikyuTsuki is MITEI_TSUKI
									// accepts any. OtherTsuki then takes the record's month
									// whenever SE_SEI9BI parses, whether or not the methods
									// differ.
									if (element.SeikyuTsuki != DRSTsuki.MITEI_TSUKI
										&& tmpTsuki2 != element.SeikyuTsuki)
									{
										pantb.MoveNext();
										continue;
									}
									element.OtherTsuki = new DRSTsuki(dwSeisan);
								}
								ReceptOutMethod method = GetSeikyuMethod(fields);
								// This table adds two rules to the month-wide variant. A
								// TSUKI_OKURI element accepts TSUKI_OKURI, TSUKI_OKURE or HENREI
								// records, and a TSUKI_OKURE element accepts a TSUKI_OKURI record.
								// A TOUGETSU element with a TSUKI_OKURI record is still accepted
								// and flagged as another method.
								if (element.Method == ReceptOutMethod.SABUN)
								{
									if (method != ReceptOutMethod.TOUGETSU && method != ReceptOutMethod.TSUKI_OKURE)
									{
										pantb.MoveNext();
										continue;
									}
								}
								else if (element.Method == ReceptOutMethod.HENREI_SABUN)
								{
									if (method != ReceptOutMethod.TSUKI_OKURE)
									{
										pantb.MoveNext();
										continue;
									}
								}
								else if (element.Method == ReceptOutMethod.TSUKI_OKURI)
								{
									if (method != ReceptOutMethod.TSUKI_OKURI && method != ReceptOutMethod.TSUKI_OKURE && method != ReceptOutMethod.HENREI)
									{
										pantb.MoveNext();
										continue;
									}
								}
									
								else if (element.Method != method)
								{
									if (element.Method == ReceptOutMethod.TOUGETSU && method == ReceptOutMethod.TSUKI_OKURI)
									{
										element.OtherMethodSeisan = true;
										element.OtherMethod = method;
									}
									else if (!(element.Method == ReceptOutMethod.TSUKI_OKURE && method == ReceptOutMethod.TSUKI_OKURI)
										&& !(element.Method == ReceptOutMethod.TSUKI_OKURI && method == ReceptOutMethod.TSUKI_OKURE))
									{
										pantb.MoveNext();
										continue;
									}
								}

								string stringOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
								int stringOrgSei9i = int.Parse(stringOrgSei9) >> 16;
								// A record that fails the handle test is not counted, but still
								// falls through to MoveNext.
								if (element.ShuhoHdl <= 0 || element.ShuhoHdl == stringOrgSei9i) {
									element.KeisanzumiSeisan = true;
									if ((syubetu & 0x200) == 0)
									{
										element.DirtyFlagSeisan = true;
									}
									string strHoten = PantbObject.GetFieldValue("SE_HOTEN", fields);
									string strTotal = PantbObject.GetFieldValue("SE_TOTAL", fields);
									int n;
									int t;
									if (int.TryParse(strHoten, out n) && n == 0
										&& int.TryParse(strTotal, out t) && t == 0)
									{
										element.Is0TenSeisan = true;
									}
									string strSeisanTime = PantbObject.GetFieldValue("SE_TIME", fields);
									int iTime;
									if (int.TryParse(strSeisanTime, out iTime))
									{
										if(bSetLastDate)
										{
											DateTime dt = new DateTime(1970, 1, 1);
											dt = dt.AddSeconds(iTime).ToLocalTime();
											element.LastCalcDate = dt;
										}
									}
									// Paper ids are added without duplicates, so several records
									// of one paper leave a single entry.
									if (!element.PaperIdInSeisan.Contains(paperid))
									{
										element.PaperIdInSeisan.Add(paperid);
									}
									string data2 = PantbObject.GetFieldValue("SE_DATA2", fields);
									string strrenki = data2.Substring(124, 2);
									element.SetPaperIdAfterKeisan(System.Convert.ToInt32(strrenki, 16));
									string strReceOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
									int intReceOrgSei9 = int.Parse(strReceOrgSei9);
									// After the first match ShuhoHdl holds that record's handle,
									// so later records for this element must carry the same handle
									// unless it was zero or negative.
									element.ShuhoHdl = intReceOrgSei9 >> 16;

									bSetLastDate = false;
								}
							}
						}
					}
				}
				pantb.MoveNext();
			}
			G_ps.ProcessEnd("CheckKeisanzumiInSeisanDbf_kobetu");
		}

		/// <summary>
		/// True only when SE_SYUBETU has bit 0x800 set and bit 0x100 clear. For example, 0x0a00
		/// passes and 0x0900 does not.
		/// </summary>
		public static bool IsGetuData(string fields)
		{
			string sSyubetu = PantbObject.GetFieldValue("SE_SYUBETU", fields);
			int syubetu = System.Convert.ToInt32(sSyubetu, 16);
			if ((syubetu & 0x900) != 0x800)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The method byte is the two characters at offset 72 of SE_DATA2, parsed as a decimal
		/// number. Values 3 and 4 give true, matching GetSeikyuMethod's TSUKI_OKURI, and an
		/// unparsable pair gives false.
		/// </summary>
		public static bool IsTsukiokuriData(string fields)
		{
			string tuki = PantbObject.GetFieldValue("SE_DATA2", fields);
			string syubetsu = tuki.Substring(36 * 2, 2);
			int eigyou;
			if (!int.TryParse(syubetsu, out eigyou))
			{
				return false;
			}
			if (eigyou != 3 && eigyou != 4)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Accepts both 1 and 2, so any record IsHenreiData reports is reported here too, even
		/// though GetSeikyuMethod maps 2 to HENREI.
		/// </summary>
		public static bool IsTsukiokureData(string fields)
		{
			string tuki = PantbObject.GetFieldValue("SE_DATA2", fields);
			string syubetsu = tuki.Substring(36 * 2, 2);
			int eigyou;
			if (!int.TryParse(syubetsu, out eigyou))
			{
				return false;
			}
			if (eigyou != 1 && eigyou != 2)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only for the value 0. An unparsable pair gives false here, although GetSeikyuMethod
		/// treats it as TOUGETSU.
		/// </summary>
		public static bool IsTougetsuData(string fields)
		{
			string tuki = PantbObject.GetFieldValue("SE_DATA2", fields);
			string syubetsu = tuki.Substring(36 * 2, 2);
			int eigyou;
			if (!int.TryParse(syubetsu, out eigyou))
			{
				return false;
			}
			if (eigyou != 0)
			{
				return false;
			}
			return true;
		}

		public static bool IsHenreiData(string fields)
		{
			string tuki = PantbObject.GetFieldValue("SE_DATA2", fields);
			string syubetsu = tuki.Substring(36 * 2, 2);
			int eigyou;
			if (!int.TryParse(syubetsu, out eigyou))
			{
				return false;
			}
			if (eigyou != 2)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Maps the same two-character field:&lt;br&gt;0 gives TOUGETSU;&lt;br&gt;1 gives
		/// TSUKI_OKURE;&lt;br&gt;2 gives HENREI;&lt;br&gt;3 or 4 gives TSUKI_OKURI;&lt;br&gt;any
		/// other value, or an unparsable pair, gives TOUGETSU.
		/// </summary>
		public static ReceptOutMethod GetSeikyuMethod(string fields)
		{
			string tuki = PantbObject.GetFieldValue("SE_DATA2", fields);
			string syubetsu = tuki.Substring(36 * 2, 2);
			int eigyou;
			if (!int.TryParse(syubetsu, out eigyou))
			{
				return ReceptOutMethod.TOUGETSU;
			}
			switch (eigyou)
			{
				case 0:
					return ReceptOutMethod.TOUGETSU;
				case 1:
					return ReceptOutMethod.TSUKI_OKURE;
				case 2:
					return ReceptOutMethod.HENREI;
				case 3:
				case 4:
					return ReceptOutMethod.TSUKI_OKURI;
				default:
					break;
			}
			return ReceptOutMethod.TOUGETSU;
		}
		/// <summary>
		/// Linear search of the pool built by CreateSabunPoolFromKhhdDbf for an entry with the same
		/// patient, paper id, treatment month and request month.
		/// </summary>
		public static bool IsSabunSeikyuData(int pidnum, int paper, DRSTsuki shinryoTsuki, DRSTsuki seikyuTsuki, ReceptElement[] sabunList)
		{
			foreach(ReceptElement element in sabunList)
			{
				if (pidnum == element.Pidnum && paper == element.PaperId)
				{
					if (shinryoTsuki.Equals(element.ShinryoTsuki) && seikyuTsuki.Equals(element.SeikyuTsuki))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Builds the TSUKI_OKURI, TSUKI_OKURE, HENREI and SABUN-type elements for the target month
		/// in three passes over seisan.dbf:&lt;br&gt;records billed in that month;&lt;br&gt;records
		/// treated in that month with a nonzero request month;&lt;br&gt;records whose request month
		/// is still unset.&lt;br&gt;The candidates are then filtered through person.dbf, papers 107
		/// and 108 are dropped, multiple handles are checked, duplicates are removed, and the rest
		/// are marked from the seisan and densan tables.
		/// </summary>
		public static ReceptElement[] CheckTsukiokureOkuriInSeisanDbf(DRSTsuki taisyoTsuki)
		{
			G_ps.ProcessStart("CreateSabunPoolFromKhhdDbf");
			// The pool is built first because the first pass asks of every record whether it
			// appears in it.
			ReceptElement[] sabunList = CreateSabunPoolFromKhhdDbf(taisyoTsuki);
			G_ps.ProcessEnd("CreateSabunPoolFromKhhdDbf");

			List<ReceptElement> ret = new List<ReceptElement>();
			// 先月分計算
			pantb.OpenDB("seisan.dbf", "sei9bi.ndx");
			pantb.AttachIndex("sei9bi.ndx");
			string key = String.Format("0x{0:x6}", taisyoTsuki.EndComeh);
			pantb.SetKeyValueAndKeyLength(key, 3);
			for (int cnt = pantb.Select(1); cnt > 0; cnt = pantb.Select(2)) {
			pantb.MoveTop();
			for (int i = 0; i < cnt; i = i + 1) {
				// The previous record's timer is closed here and the last one after the loop, so
				// the early continue paths need no ProcessEnd of their own.
				if (i != 0) G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_tougetsu");
				G_ps.ProcessStart("CheckTsukiokureOkuriInSeisanDbf_tougetsu");
				string fields = pantb.GetFields();
				if (!IsGetuData(fields))
				{
					pantb.MoveNext();
					continue;
				}
				string strPidnum = PantbObject.GetFieldValue("SE_PIDNUM", fields);
				int pidnum;
				if (!int.TryParse(strPidnum, out pidnum))
				{
					pantb.MoveNext();
					continue;
				}
				string strTo = PantbObject.GetFieldValue("SE_TO", fields);
				uint dwTo;
				if (!uint.TryParse(strTo, out dwTo))
				{
					pantb.MoveNext();
					continue;
				}
				string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
				int kind = System.Convert.ToInt32(sKind, 16);
				int paperid = kind & 0xff;
				// Records found in the pool become SABUN or HENREI_SABUN. Other records pass only
				// if their method byte marks them as okuri or okure, and they then become HENREI
				// or TSUKI_OKURE.
				bool bSeisanDBdeTaishoTsuki = IsSabunSeikyuData(pidnum, paperid, new DRSTsuki(dwTo), taisyoTsuki, sabunList);
				if (IsTsukiokuriData(fields) || IsTsukiokureData(fields) || bSeisanDBdeTaishoTsuki)
				{
					// This TSUKI_OKURI default is overwritten in both branches below. A record
					// whose byte says TSUKI_OKURI but which is not in the pool therefore ends as
					// TSUKI_OKURE.
					ReceptOutMethod method = ReceptOutMethod.TSUKI_OKURI;
					string ctsuki = null;

					if (bSeisanDBdeTaishoTsuki)
					{
						method = IsHenreiData(fields) ? ReceptOutMethod.HENREI_SABUN : ReceptOutMethod.SABUN;
					}
					else
					{
						method = IsHenreiData(fields) ? ReceptOutMethod.HENREI : ReceptOutMethod.TSUKI_OKURE;
					}
					ReceptElement element = new ReceptElement(pidnum, ctsuki, paperid, 0, 0, new DRSTsuki(dwTo), (DRSTsuki)taisyoTsuki.Clone(),method);
					string strSeisanTime = PantbObject.GetFieldValue("SE_TIME", fields);
					int iTime;
					if (int.TryParse(strSeisanTime, out iTime))
					{
						DateTime dt = new DateTime(1970, 1, 1);
						dt = dt.AddSeconds(iTime).ToLocalTime();
						element.LastCalcDate = dt;
					}
					// 収納保健機関
					string stringOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
					// SE_ORGSEI9 packs two values: bits 16 and up give ShuhoHdl, and bits 8 to 15
					// give SiteiHoken. 197888 (0x30500) gives handle 3 and SiteiHoken 5.
					int hoHdl = System.Int32.Parse(stringOrgSei9) >> 16;
					element.ShuhoHdl = hoHdl;
					int shiteiHoken = (System.Int32.Parse(stringOrgSei9) & 0xFF00) >> 8;
					element.SiteiHoken = shiteiHoken;
					ret.Add(element);
				}
				pantb.MoveNext();
			}
			if (cnt != 0) G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_tougetsu");
			}
			pantb.CloseDB();

			// 対象月の計算
			pantb.OpenDB("seisan.dbf", "se_to.ndx");
			pantb.AttachIndex("se_to.ndx");
			key = String.Format("0x{0:x6}", taisyoTsuki.EndComeh);
			pantb.SetKeyValueAndKeyLength(key, 3);
			for (int cnt = pantb.Select(1); cnt > 0; cnt = pantb.Select(2)) {
			pantb.MoveTop();
			for (int i = 0; i < cnt; i = i + 1) {
				if (i != 0) G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_tsukiokuri");
				G_ps.ProcessStart("CheckTsukiokureOkuriInSeisanDbf_tsukiokuri");
				string fields = pantb.GetFields();
				if (!IsGetuData(fields))
				{
					pantb.MoveNext();
					continue;
				}
				if (IsTsukiokuriData(fields) || IsTsukiokureData(fields) || IsHenreiData(fields))
				{
					string strPidnum = PantbObject.GetFieldValue("SE_PIDNUM", fields);
					int pidnum;
					if (!int.TryParse(strPidnum, out pidnum))
					{
						pantb.MoveNext();
						continue;
					}
					string strSeikyu = PantbObject.GetFieldValue("SE_SEI9BI", fields);
					uint dwSeikyu;
					if (!uint.TryParse(strSeikyu, out dwSeikyu))
					{
						pantb.MoveNext();
						continue;
					}
					string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
					int kind = System.Convert.ToInt32(sKind, 16);
					int paperid = kind & 0xff;
					ReceptOutMethod method = ReceptOutMethod.TSUKI_OKURI;
					string ctsuki = null;

					// A zero SE_SEI9BI means there is no request month yet; pass three picks such
					// records up when they qualify.
					if (dwSeikyu != 0)
					{
						ReceptElement element = new ReceptElement(pidnum, ctsuki, paperid, 0, 0, (DRSTsuki)taisyoTsuki.Clone(), new DRSTsuki(dwSeikyu), method);
						string strSeisanTime = PantbObject.GetFieldValue("SE_TIME", fields);
						int iTime;
						if (int.TryParse(strSeisanTime, out iTime))
						{
							DateTime dt = new DateTime(1970, 1, 1);
							dt = dt.AddSeconds(iTime).ToLocalTime();
							element.LastCalcDate = dt;
						}
						// 収納保健機関
						string stringOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
						int hoHdl = System.Int32.Parse(stringOrgSei9) >> 16;
						element.ShuhoHdl = hoHdl;
						int shiteiHoken = (System.Int32.Parse(stringOrgSei9) & 0xFF00) >> 8;
						element.SiteiHoken = shiteiHoken;
						ret.Add(element);
					}
				}
				pantb.MoveNext();
			}
			if (cnt != 0) G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_tsukiokuri");
			}
			pantb.CloseDB();

			// 未定月計算分なら当月に入れる
			pantb.OpenDB("seisan.dbf", "sei9bi.ndx");
			pantb.AttachIndex("sei9bi.ndx");
			key = String.Format("0x{0:x6}", 0);
			pantb.SetKeyValueAndKeyLength(key, 3);
			for (int cnt = pantb.Select(1); cnt > 0; cnt = pantb.Select(2)) {
			pantb.MoveTop();
			for (int i = 0; i < cnt; i = i + 1) {
				if (i != 0) G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_mitei");
				G_ps.ProcessStart("CheckTsukiokureOkuriInSeisanDbf_mitei");
				string fields = pantb.GetFields();
				if (IsGetuData(fields) && IsTsukiokuriData(fields))
				{
					string strSeikyu = PantbObject.GetFieldValue("SE_SEI9BI", fields);
					uint dwSeikyu;
					// SE_SEI9BI must parse and equal 0, so selected records whose field is empty
					// or unparsable are dropped.
					if (uint.TryParse(strSeikyu, out dwSeikyu) && dwSeikyu == 0)
					{
						string strPidnum = PantbObject.GetFieldValue("SE_PIDNUM", fields);
						int pidnum;
						if (!int.TryParse(strPidnum, out pidnum))
						{
							pantb.MoveNext();
							continue;
						}
						string strFrom = PantbObject.GetFieldValue("SE_FROM", fields);
						uint dwFrom;
						if (!uint.TryParse(strFrom, out dwFrom))
						{
							pantb.MoveNext();
							continue;
						}
						DRSTsuki tuki = new DRSTsuki(dwFrom);
						// The cutoff setting keeps a record when the setting is undetermined, or
						// when it is neither later than nor equal to the record's SE_FROM month. A
						// cutoff equal to or after that month drops the record.
						if (DrsIni.Settings.GetuGamenCutTsukiokuriMiteiRecept.IsMitei()
							|| (!(DrsIni.Settings.GetuGamenCutTsukiokuriMiteiRecept > tuki)
							&& !DrsIni.Settings.GetuGamenCutTsukiokuriMiteiRecept.Equals(tuki)))
						{
							string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
							int kind = System.Convert.ToInt32(sKind, 16);
							int paperid = kind & 0xff;
							ReceptOutMethod method = ReceptOutMethod.TSUKI_OKURI;
							string ctsuki = null;

							ReceptElement element = new ReceptElement(pidnum, ctsuki, paperid, 0, 0, tuki, DRSTsuki.MITEI_TSUKI, method);
							string strSeisanTime = PantbObject.GetFieldValue("SE_TIME", fields);
							int iTime;
							if (int.TryParse(strSeisanTime, out iTime))
							{
								DateTime dt = new DateTime(1970, 1, 1);
								dt = dt.AddSeconds(iTime).ToLocalTime();
								element.LastCalcDate = dt;
							}
							// 収納保健機関
							string stringOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
							int hoHdl = System.Int32.Parse(stringOrgSei9) >> 16;
							element.ShuhoHdl = hoHdl;
							int shiteiHoken = (System.Int32.Parse(stringOrgSei9) & 0xFF00) >> 8;
							element.SiteiHoken = shiteiHoken;
							ret.Add(element);
						}
					}
				}
				pantb.MoveNext();
			}
			if (cnt != 0) G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_mitei");
			}
			pantb.CloseDB();

			// 未来分がでないようにする
			G_ps.ProcessStart("CheckTsukiokureOkuriInSeisanDbf_persondbf");
			// Elements for which CheckPersonDbf returns false are removed. Stepping x back after
			// RemoveAt stops the next element from being skipped.
			for (int x = 0; x < ret.Count; ++x)
			{
				if (!ret[x].CheckPersonDbf())
				{
					ret.RemoveAt(x);
					--x;
				}
			}
			G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_persondbf");
			// 公費単独
			for (int x = 0; x < ret.Count; ++x)
			{
				// Paper ids 107 and 108 are removed with the same step-back pattern.
				if (ret[x].PaperId == 107 || ret[x].PaperId == 108)
				{
					ret.RemoveAt(x);
					--x;
				}
			}
			// This runs before de-duplication, so every copy gets its MultiRece flag. Each call
			// reopens the shared handle on se_to.ndx.
			foreach (ReceptElement element in ret)
			{
				Funcs.CheckMultiReceInSeisanDbf(element);
			}

			// 重複を削除する
			for (int i = 0; i < ret.Count; ++i)
			{
				ReceptElement element = ret[i];
				for (int j = i + 1; j < ret.Count; ++j)
				{
					ReceptElement other = ret[j];
					if (element.Pidnum == other.Pidnum && element.Method == other.Method && element.SeikyuTsuki.Equals(other.SeikyuTsuki) && element.ShinryoTsuki.Equals(other.ShinryoTsuki) && element.PaperId == other.PaperId)
					{
						ret.RemoveAt(j);
						--j;
					}
				}
			}
			G_ps.ProcessStart("CheckTsukiokureOkuriInSeisanDbf_checkkeisanzumiSeisan");
			// The seisan check must run before the densan check. The densan searches accept only
			// paper ids the seisan pass put into PaperIdInSeisan, and the second-index search
			// reads the OtherMethodSeisan and OtherTsuki values that pass sets.
			CheckKeisanzumiInSeisanDbf(ret);
			G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_checkkeisanzumiSeisan");
			G_ps.ProcessStart("CheckTsukiokureOkuriInSeisanDbf_checkkeisanzumiDensan");
			CheckKeisanzumiInDensanDbf(ret);
			G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf_checkkeisanzumiDensan");
			return ret.ToArray();
		}

		/// <summary>
		/// Sets MultiRece when seisan.dbf holds a record for the element's treatment month and
		/// patient with the same paper id but a handle different from ShuhoHdl. This method only
		/// ever sets the flag, never clears it, and returns its final value.
		/// </summary>
		public static bool CheckMultiReceInSeisanDbf(ReceptElement re)
		{
			pantb.OpenDB("seisan.dbf", "se_to.ndx");
			pantb.AttachIndex("se_to.ndx");
			// The se_to key puts three bytes of the month's EndComeh before three bytes of patient
			// number, the reverse of the seisan.ndx key in _CheckKeisanzumiInSeisanDbf.
			string key = String.Format("0x{0:x6}{1:x6}", re.ShinryoTsuki.EndComeh,re.Pidnum);
			pantb.SetKeyValueAndKeyLength(key, 6);
			for (int cnt = pantb.Select(1); cnt > 0; cnt = pantb.Select(2)) {
			pantb.MoveTop();
			for (int i = 0; i < cnt; i = i + 1) {
				string fields = pantb.GetFields();
				if (IsGetuData(fields))
				{
					string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
					int kind = System.Convert.ToInt32(sKind, 16);
					int paperid = kind & 0xff;
					string stringOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
					int intOrgSei9 = System.Int32.Parse(stringOrgSei9) >> 16;
					if (paperid == re.PaperId && re.ShuhoHdl != intOrgSei9)
					{
						re.MultiRece = true; 
					}

				}
				pantb.MoveNext();
			}
		}
			pantb.CloseDB();
			return re.MultiRece;
		}

		/// <summary>
		/// Builds the TOUGETSU elements billed in the target month from the sei9bi index. It then
		/// applies the same person.dbf and paper filters as CheckTsukiokureOkuriInSeisanDbf,
		/// removes duplicates, and marks the elements from the seisan and densan tables. Elements
		/// already found in a densan table, or calculated as zero points, are dropped.
		/// </summary>
		public static ReceptElement[] CheckTougetsuKamiOnlyList(DRSTsuki taisyoTsuki)
		{
			List<ReceptElement> ret = new List<ReceptElement>();
			// 先月分計算
			pantb.OpenDB("seisan.dbf", "sei9bi.ndx");
			pantb.AttachIndex("sei9bi.ndx");
			string key = String.Format("0x{0:x6}", taisyoTsuki.EndComeh);
			pantb.SetKeyValueAndKeyLength(key, 3);
			for (int cnt = pantb.Select(1); cnt > 0; cnt = pantb.Select(2)) {
			pantb.MoveTop();
			for (int i = 0; i < cnt; i = i + 1) {
				if (i != 0) G_ps.ProcessEnd("CheckTougetsuKamiOnlyList_kobetu");
				G_ps.ProcessStart("CheckTougetsuKamiOnlyList_kobetu");
				string fields = pantb.GetFields();
				if (!IsGetuData(fields))
				{
					pantb.MoveNext();
					continue;
				}
				string strPidnum = PantbObject.GetFieldValue("SE_PIDNUM", fields);
				int pidnum;
				if (!int.TryParse(strPidnum, out pidnum))
				{
					pantb.MoveNext();
					continue;
				}
				string strTo = PantbObject.GetFieldValue("SE_TO", fields);
				uint dwTo;
				if (!uint.TryParse(strTo, out dwTo))
				{
					pantb.MoveNext();
					continue;
				}
				string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
				int kind = System.Convert.ToInt32(sKind, 16);
				int paperid = kind & 0xff;
				string stringOrgSei9 = PantbObject.GetFieldValue("SE_ORGSEI9", fields);
				int intOrgSei9 = System.Int32.Parse(stringOrgSei9);
				// Only records whose method byte is 0 are taken, with the SE_TO month as treatment
				// month.
				if (IsTougetsuData(fields))
				{
					string ctsuki = null;
					ReceptElement element = new ReceptElement(pidnum, ctsuki, paperid, 0, 0, new DRSTsuki(dwTo), (DRSTsuki)taisyoTsuki.Clone(), ReceptOutMethod.TOUGETSU);
					string strSeisanTime = PantbObject.GetFieldValue("SE_TIME", fields);
					int iTime;
					if (int.TryParse(strSeisanTime, out iTime))
					{
						DateTime dt = new DateTime(1970, 1, 1);
						dt = dt.AddSeconds(iTime).ToLocalTime();
						element.LastCalcDate = dt;
					}
					element.ShuhoHdl = intOrgSei9 >> 16;
					int shiteiHoken = (intOrgSei9 & 0xFF00) >> 8;
					element.SiteiHoken = shiteiHoken;
					ret.Add(element);
				}
				pantb.MoveNext();
			}
			if (cnt != 0) G_ps.ProcessEnd("CheckTougetsuKamiOnlyList_kobetu");
			}
			pantb.CloseDB();

			// 未来分がでないようにする
			for (int x = 0; x < ret.Count; ++x)
			{
				if (!ret[x].CheckPersonDbf())
				{
					ret.RemoveAt(x);
					--x;
				}
			}
			// 公費単独
			for (int x = 0; x < ret.Count; ++x)
			{
				if (ret[x].PaperId == 107 || ret[x].PaperId == 108)
				{
					ret.RemoveAt(x);
					--x;
				}
			}

			// 重複を削除する
			for (int i = 0; i < ret.Count; ++i)
			{
				ReceptElement element = ret[i];
				for (int j = i + 1; j < ret.Count; ++j)
				{
					ReceptElement other = ret[j];
					if (element.Pidnum == other.Pidnum && element.Method == other.Method && element.SeikyuTsuki.Equals(other.SeikyuTsuki) && element.ShinryoTsuki.Equals(other.ShinryoTsuki) && element.PaperId == other.PaperId
						&& element.ShuhoHdl != 0 && element.ShuhoHdl == other.ShuhoHdl)
					{
						ret.RemoveAt(j);
						--j;
					}
				}
			}
			G_ps.ProcessStart("CheckTougetsuKamiOnlyList_CheckKeisanzumiSeisan");
			CheckKeisanzumiInSeisanDbf(ret);
			G_ps.ProcessEnd("CheckTougetsuKamiOnlyList_CheckKeisanzumiSeisan");
			G_ps.ProcessStart("CheckTougetsuKamiOnlyList_CheckKeisanzumiDensan");
			CheckKeisanzumiInDensanDbf(ret);
			G_ps.ProcessEnd("CheckTougetsuKamiOnlyList_CheckKeisanzumiDensan");
			// Only elements with no densan record and no zero-point seisan record are returned.
			for (int x = 0; x < ret.Count; ++x)
			{
				if (ret[x].KeisanzumiDensan || ret[x].Is0TenSeisan)
				{
					ret.RemoveAt(x);
					--x;
				}
			}
			return ret.ToArray();
		}
		/// <summary>
		/// Collects TSUKI_OKURI elements whose request month is unset, from the sei9bi index with
		/// key zero, taking the SE_TO month as treatment month. Unlike the other builders, it
		/// neither drops papers 107 and 108 nor reads handles from SE_ORGSEI9 before marking.
		/// </summary>
		public static ReceptElement[] CheckSeikyuMiteiInSeisanDbf()
		{
			List<ReceptElement> ret = new List<ReceptElement>();

			// 請求年月日未定分
			pantb.OpenDB("seisan.dbf", "sei9bi.ndx");
			pantb.AttachIndex("sei9bi.ndx");
			string key = String.Format("0x{0:x6}", 0);
			pantb.SetKeyValueAndKeyLength(key, 3);
			for (int cnt = pantb.Select(1); cnt > 0; cnt = pantb.Select(2)) {
			pantb.MoveTop();
			for (int i = 0; i < cnt; i = i + 1) {
				string fields = pantb.GetFields();
				if (!IsGetuData(fields))
				{
					pantb.MoveNext();
					continue;
				}
				string strPidnum = PantbObject.GetFieldValue("SE_PIDNUM", fields);
				int pidnum;
				if (!int.TryParse(strPidnum, out pidnum))
				{
					pantb.MoveNext();
					continue;
				}
				string strTo = PantbObject.GetFieldValue("SE_TO", fields);
				uint dwTo;
				if (!uint.TryParse(strTo, out dwTo))
				{
					pantb.MoveNext();
					continue;
				}
				string sKind = PantbObject.GetFieldValue("SE_KIND", fields);
				int kind = System.Convert.ToInt32(sKind, 16);
				int paperid = kind & 0xff;
				if (IsTsukiokuriData(fields))
				{
					string ctsuki = null;
					ReceptOutMethod okuriMethod = ReceptOutMethod.TSUKI_OKURI;
					// The request month here is DRSTsuki(0, 0), whereas pass three of
					// CheckTsukiokureOkuriInSeisanDbf uses DRSTsuki.MITEI_TSUKI.
					ReceptElement element = new ReceptElement(pidnum, ctsuki, paperid, 0, 0, new DRSTsuki(dwTo), new DRSTsuki(0, 0), okuriMethod);
					string strSeisanTime = PantbObject.GetFieldValue("SE_TIME", fields);
					int iTime;
					if (int.TryParse(strSeisanTime, out iTime))
					{
						DateTime dt = new DateTime(1970, 1, 1);
						dt = dt.AddSeconds(iTime).ToLocalTime();
						element.LastCalcDate = dt;
					}
					ret.Add(element);
				}
				pantb.MoveNext();
			}
			}
			pantb.CloseDB();

			for (int x = 0; x < ret.Count; ++x)
			{
				if (!ret[x].CheckPersonDbf())
				{
					ret.RemoveAt(x);
					--x;
				}
			}
			// 重複を削除する
			for (int i = 0; i < ret.Count; ++i)
			{
				ReceptElement element = ret[i];
				for (int j = i + 1; j < ret.Count; ++j)
				{
					ReceptElement other = ret[j];
					// Paper id is part of this duplicate test, so two papers for the same
					// patient and months stay as separate entries.
					if (element.Pidnum == other.Pidnum && element.Method == other.Method && element.SeikyuTsuki.Equals(other.SeikyuTsuki) && element.ShinryoTsuki.Equals(other.ShinryoTsuki) && element.PaperId == other.PaperId)
					{
						ret.RemoveAt(j);
						--j;
					}
				}
			}
			CheckKeisanzumiInSeisanDbf(ret);
			CheckKeisanzumiInDensanDbf(ret);
			return ret.ToArray();
		}

		/// <summary>
		/// Reads the khhd table for the month before the request month, then the current khhd
		/// table. It returns one SABUN element for each record that:&lt;br&gt;does not begin with
		/// an asterisk;&lt;br&gt;has a batch number;&lt;br&gt;is requested in the month after
		/// seikyuTsuki;&lt;br&gt;has a patient, paper id and treatment month that parse.
		/// </summary>
		public static ReceptElement[] CreateSabunPoolFromKhhdDbf(DRSTsuki seikyuTsuki)
		{
			List<ReceptElement> sabunList = new List<ReceptElement>();

			string dbfName;
			string ndxName;
			for (int i = 0; i <= 1; ++i)
			{
				if (i == 1)
				{
					dbfName = "khhd.dbf";
					ndxName = "khhd.ndx";
				}
				else
				{
					// 先月
					DRSTsuki prev = seikyuTsuki.PrevMonth();
					// For a March 2024 request month the previous-month files are khhd2402.dbf and
					// khhd2402.ndx. A table that fails to open is skipped and contributes nothing.
					dbfName = String.Format("khhd{0:D2}{1:D2}.dbf", prev.Year - 2000, prev.Month);
					ndxName = String.Format("khhd{0:D2}{1:D2}.ndx", prev.Year - 2000, prev.Month);
				}
				if (pantb.OpenDB(dbfName, ndxName) != 0)
				{
					continue;
				}
				pantb.AttachIndex(ndxName);
				int cnt = pantb.Select(1);
				pantb.MoveTop();

				for (int j = 0; j < cnt; ++j)
				{
					if (j != 0) G_ps.ProcessEnd("CreateSabunPoolFromKhhdDbf_kobetu");
					G_ps.ProcessStart("CreateSabunPoolFromKhhdDbf_kobetu");
					string fields = pantb.GetFields();
					if (fields.StartsWith("*"))
					{
						pantb.MoveNext();
						continue;
					}
					string strSemonth = PantbObject.GetFieldValue("SEMONTH", fields);
					int semonth;
					int.TryParse(strSemonth, out semonth);
					// An unparsable SEMONTH leaves 0, which fails this comparison, so such records
					// are skipped too.
					if (semonth != seikyuTsuki.NextMonth().KHHDMonth)
					{
						pantb.MoveNext();
						continue;
					}
					string strBatchNo = PantbObject.GetFieldValue("BATCH_NO", fields);
					// Quotes and spaces are trimmed first, so a padded blank batch number counts
					// as empty and the record is skipped.
					if (strBatchNo != null)
					{
						strBatchNo = strBatchNo.Trim(new char[] { '"', ' ' });
					}
					if (strBatchNo == null || strBatchNo.Length == 0)
					{
						pantb.MoveNext();
						continue;
					}
					string strKanja = PantbObject.GetFieldValue("KANJA", fields);
					int pidnum;
					if (!int.TryParse(strKanja, out pidnum))
					{
						pantb.MoveNext();
						continue;
					}
					string strPaperId = PantbObject.GetFieldValue("PAPERID", fields);
					int paperid;
					if (!int.TryParse(strPaperId, out paperid))
					{
						pantb.MoveNext();
						continue;
					}
					string strSimonth = PantbObject.GetFieldValue("SIMONTH", fields);
					int simonth;
					if (!int.TryParse(strSimonth, out simonth))
					{
						pantb.MoveNext();
						continue;
					}
					// SIMONTH is converted to a calendar month by arithmetic: 43102 gives (43102 -
					// 40000) / 100 + 1988 = 2019 and 43102 % 100 = 2, which is February 2019.
					DRSTsuki tsuki = new DRSTsuki((simonth - 40000) / 100 + 1988, simonth % 100);
					ReceptElement ele = new ReceptElement(pidnum, null, paperid, 0, 0, tsuki, (DRSTsuki)seikyuTsuki.Clone(), ReceptOutMethod.SABUN);
					sabunList.Add(ele);
					pantb.MoveNext();
				}
				if (cnt != 0) G_ps.ProcessEnd("CreateSabunPoolFromKhhdDbf_kobetu");
				pantb.CloseDB();
			}
			return sabunList.ToArray();
		}

		/// <summary>
		/// Clears KeisanzumiDensan on every element, then splits the elements by kind into four
		/// lists. Each list is searched in its own family of tables: kenshin, kghdr, DPCkhhd or
		/// khhd. An empty list causes no table access.
		/// </summary>
		public static void CheckKeisanzumiInDensanDbf(IEnumerable<ReceptElement> aElement)
		{
			// すべてのKeisanzumiDensanをクリアする
			foreach (ReceptElement el in aElement)
			{
				el.KeisanzumiDensan = false;
			}


			// 特診、介護、後高DPCのデータを含むか含まないかで分ける。DPCは非DPCから対象資格日などでデータを探すので
			List<ReceptElement> kenshinList = new List<ReceptElement>();
			List<ReceptElement> dpcList = new List<ReceptElement>();
			List<ReceptElement> kaigoList = new List<ReceptElement>();
			List<ReceptElement> noDpcList = new List<ReceptElement>();
			foreach (ReceptElement el in aElement)
			{
				if (el.Kind == YoushiKind.TOKUTEI_KENSHIN)
				{
					kenshinList.Add(el);
				}
				else if (el.Kind == YoushiKind.KAIGO)
				{
					kaigoList.Add(el);
				}
				else if (el.Kind == YoushiKind.KOKUHO_KOUKI_DPC || el.Kind == YoushiKind.SHAHO_DPC)
				{
					dpcList.Add(el);
				}
				else
				{
					noDpcList.Add(el);
				}
			}
			if (kenshinList.Count > 0)
			{
				CheckKeisanzumiInDensanDbf(kenshinList, "kenshin");
			}
			if (kaigoList.Count > 0)
			{
				CheckKeisanzumiInDensanDbf(kaigoList, "kghdr");
			}
			if (dpcList.Count > 0)
			{
				CheckKeisanzumiInDensanDbf(dpcList, "DPCkhhd");
			}
			if (noDpcList.Count > 0)
			{
				CheckKeisanzumiInDensanDbf(noDpcList, "khhd");
			}
		}

		/// <summary>
		/// Form that never overwrites PaperId from the table.
		/// </summary>
		private static void CheckKeisanzumiInDensanDbf(IEnumerable<ReceptElement> aElement, string basename)
		{
			CheckKeisanzumiInDensanDbf(aElement, basename, false);
		}

		/// <summary>
		/// Result of CheckDBStatus. Because of the order of its tests, IS_DBASE3 is reported before
		/// either index state is checked.
		/// </summary>
		enum DB_STATUS
		{
			NOT_EXIST_TABLE = 0,
			IS_DBASE3 = 1,
			NOT_EXIST_2NDX,
			EXIST_2NDX
		};

		/// <summary>
		/// Classifies a table by opening basename.dbf with basename.ndx:&lt;br&gt;if the open
		/// fails, NOT_EXIST_TABLE;&lt;br&gt;if the field list contains KIKAN N,
		/// IS_DBASE3;&lt;br&gt;otherwise a second open with basename2.ndx decides between
		/// NOT_EXIST_2NDX and EXIST_2NDX.&lt;br&gt;The finally block closes the handle on every
		/// path, including the early returns.
		/// </summary>
		private static DB_STATUS CheckDBStatus(string basename)
		{
			string dbfName = basename + ".dbf";
			string ndxName = basename + ".ndx";
			string ndxName2 = basename + "2.ndx";
			try
			{
				if (pantb.OpenDB(dbfName, ndxName) != 0)
				{
					return DB_STATUS.NOT_EXIST_TABLE;
				}
				pantb.AttachIndex(ndxName);
				if (pantb.GetFieldInfo().IndexOf("KIKAN N") != -1)
				{
					return DB_STATUS.IS_DBASE3;
				}
				if (pantb.OpenDB(dbfName, ndxName2) != 0)
				{
					return DB_STATUS.NOT_EXIST_2NDX;
				}
				return DB_STATUS.EXIST_2NDX;
			}
			finally
			{
				pantb.CloseDB();
			}
		}

		/// <summary>
		/// True for paper ids 15, 16 and 19 to 22. The densan handle checks let these papers match
		/// on SiteiHoken as well as on ShuhoHdl.
		/// </summary>
		public static bool IsKouhiTandokuppoiPaperID(int paperid)
		{
			if (paperid == 15 || paperid == 16 || (19 <= paperid && paperid <= 22))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// When the base table has the second index, a single search over it by request month
		/// handles every element. Otherwise elements are grouped by treatment month and each group
		/// is searched in that month's table. If the month table is missing, or the family is
		/// kghdr, the group falls back to the base table, but only when that table is in dBase III
		/// form or lacks the second index.
		/// </summary>
		public static void CheckKeisanzumiInDensanDbf(IEnumerable<ReceptElement> aElement, string basename, bool bSetPaperid)
		{
			DB_STATUS OriginalStatus = CheckDBStatus(basename);
			if (OriginalStatus == DB_STATUS.EXIST_2NDX)
			{
				_CheckKeisanzumiInDensanDbf2(aElement, bSetPaperid, basename, basename == "kghdr");
			}
			else
			{
				// Grouping depends on DRSTsuki equality and hashing as a dictionary key; elements
				// with equal treatment months share one list.
				Dictionary<DRSTsuki, List<ReceptElement>> receptElementDictionary = new Dictionary<DRSTsuki, List<ReceptElement>>();
				foreach (ReceptElement elem in aElement)
				{
					if (!receptElementDictionary.ContainsKey(elem.ShinryoTsuki))
					{
						receptElementDictionary.Add(elem.ShinryoTsuki, new List<ReceptElement>());
					}
					receptElementDictionary[elem.ShinryoTsuki].Add(elem);
				}

				string currentBasename;
				DB_STATUS status;
				string strMsg;
				foreach (DRSTsuki tsuki in receptElementDictionary.Keys)
				{
					// Month tables are named from the base name plus a two-digit year and a
					// two-digit month, so March 2024 gives khhd2403. kghdr uses a single hex digit
					// for the month, so December 2023 gives kghdr23c.
					currentBasename = string.Format("{0}{1:D2}{2:D2}", basename, tsuki.Year - 2000, tsuki.Month);
					if (basename == "kghdr")
					{
						// 介護は年月の後のうち年+月を4bitずつにした16進数に変わっちゃう。
						currentBasename = string.Format("{0}{1:D2}{2:x1}", basename, tsuki.Year - 2000, tsuki.Month);
					}
					status = CheckDBStatus(currentBasename);
					if (basename != "kghdr" && status != DB_STATUS.NOT_EXIST_TABLE)
					{
						// The warning appears when the setting says dBase III, YAKKYOKU is not 1,
						// and the month table is not in dBase III form. It is shown once per
						// process.
						if (!bViewDbase3Msg && DrsIni.Settings.ReceDN_format_dbase3 == 1 && DrsIni.Settings.YAKKYOKU != 1 && status != DB_STATUS.IS_DBASE3)
						{
							strMsg = string.Format("drs.iniの[getu]セクションにrecedn_format_dbase3=1が設定されていますが、{0}.dbfがM16形式になっています。月末計算プログラムが正しく動作しないおそれがあります。\ndrs.ini設定をrecedn_format_dbase3=0に変更してインデックスを再作成するか、{0}を削除してください。", currentBasename);
							MessageBox.Show(strMsg);
							bViewDbase3Msg = true;
						}

						// The key layout inside depends on whether this month table, not the base
						// table, is in dBase III form.
						_CheckKeisanzumiInDensanDbf(receptElementDictionary[tsuki], tsuki, currentBasename, bSetPaperid, status == DB_STATUS.IS_DBASE3);
					}
					else if (OriginalStatus == DB_STATUS.IS_DBASE3 || OriginalStatus == DB_STATUS.NOT_EXIST_2NDX)
					{
						// DBASE3はrecedn_format_dbase3をオフにしていてもNDXの作り方で実際はdbase3になることがあるので
						_CheckKeisanzumiInDensanDbf(receptElementDictionary[tsuki], tsuki, basename, bSetPaperid, OriginalStatus == DB_STATUS.IS_DBASE3);
					}
				}
			}
		}

		/// <summary>
		/// Searches one table for every unmarked element, by patient number plus paper id when that
		/// is known. It sets KeisanzumiDensan on a record whose treatment month matches, whose
		/// request month matches (or the element's is unset), whose paper id came from the seisan
		/// pass, whose KIKAN suits the element and whose handles agree. A nonempty BATCH_NO also
		/// switches the element to SABUN.
		/// </summary>
		public static void _CheckKeisanzumiInDensanDbf(IEnumerable<ReceptElement> aElement, DRSTsuki sinryoTsuki, string basename, bool bSetPaperid, bool bIsDbase3)
		{
			string dbfName = basename + ".dbf";
			string ndxName = basename + ".ndx";
			try
			{
				pantb.OpenDB(dbfName, ndxName);
				pantb.AttachIndex(ndxName);
				foreach (ReceptElement element in aElement)
				{
					// Elements already marked, by an earlier table or an earlier record, are
					// skipped, so later searches never undo a mark.
					if (!element.KeisanzumiDensan)
					{
						G_ps.ProcessStart("CheckKeisanzumiInDensanDbf_kobetu");
						string key;
						short keyLength;
						// dBase III keys are text: the patient number right-aligned in 10
						// characters, each written as two hex digits of its character code, then
						// optionally the paper id in 3 characters. Patient 123 with paper 5 gives
						// 0x20202020202020313233 followed by 202035, with key length 13.
						if (bIsDbase3)
						{
							string pid = String.Format("{0,10}", element.Pidnum);
							key = "0x";
							for (int i = 0; i < 10; ++i)
							{
								key += String.Format("{0:x2}", (int)pid[i]);
							}
							keyLength = 10;
							if (element.PaperId != 0)
							{
								string paperId = String.Format("{0,3}", element.PaperId);
								for (int i = 0; i < 3; ++i)
								{
									key += String.Format("{0:x2}", (int)paperId[i]);
								}
								keyLength += 3;
							}
						}
						else if (element.PaperId != 0)
						{
							// Otherwise the key is the patient number and paper id as eight hex
							// digits each, for example 0x0000007b00000005 with length 8, or the
							// patient part alone with length 4.
							key = String.Format("0x{0:x8}{1:x8}", element.Pidnum, element.PaperId);
							keyLength = 8;
						}
						else
						{
							key = String.Format("0x{0:x8}", element.Pidnum);
							keyLength = 4;
						}
						pantb.SetKeyValueAndKeyLength(key, keyLength);
						int cnt = pantb.Select(1);
						pantb.MoveTop();
						for (int i = 0; i < cnt; ++i)
						{
							string fields = pantb.GetFields();
							string sSimonth = PantbObject.GetFieldValue("SIMONTH", fields);
							int simonth;
							int.TryParse(sSimonth, out simonth);
							// An unparsable SIMONTH leaves 0, which never matches the element's
							// month.
							if (simonth == element.ShinryoTsuki.KHHDMonth)
							{
								string sSemonth = PantbObject.GetFieldValue("SEMONTH", fields);
								int semonth;
								// An unparsable SEMONTH is accepted only for an element whose
								// request month is MITEI_TSUKI. semonth is then 0, but the next
								// test passes on the MITEI check.
								if (!int.TryParse(sSemonth, out semonth))
								{
									if (element.SeikyuTsuki != DRSTsuki.MITEI_TSUKI)
									{
										pantb.MoveNext();
										continue;
									}
								}
								// A fixed request month must equal SEMONTH shifted one month, in
								// KHHDMonth form. This is the same one-month offset the sabun pool
								// uses.
								if (!(element.SeikyuTsuki != DRSTsuki.MITEI_TSUKI) || semonth == element.SeikyuTsuki.NextMonth().KHHDMonth)
								{
									string sPaperId = PantbObject.GetFieldValue("PAPERID", fields);
									int paperid;
									int.TryParse(sPaperId, out paperid);
									// A paper id missing from PaperIdInSeisan is skipped, so an
									// element that had no seisan match cannot be marked here.
									if (element.PaperIdInSeisan.Contains(paperid))
									{
										string sKikan = PantbObject.GetFieldValue("KIKAN", fields);
										int kikan = 0;
										int.TryParse(sKikan, out kikan);
										// Records with KIKAN 7 or 8 go only to IsYamanashiFukusha
										// elements, and those elements accept only such records;
										// the two tests together require both sides to agree.
										if (!((kikan == 7 || kikan == 8) && !element.IsYamanashiFukusha))
										{
											if (!element.IsYamanashiFukusha || kikan == 7 || kikan == 8)
											{
												string hohdl = PantbObject.GetFieldValue("HOHDL", fields);
												int dbf_hohdl;
												// With a positive ShuhoHdl and a parsable HOHDL, one
												// of HOHDL, KO1HDL or KO2HDL must equal ShuhoHdl.
												// For papers accepted by IsKouhiTandokuppoiPaperID,
												// equality with SiteiHoken also passes. KO1HDL and
												// KO2HDL go through int.Parse, so a non-numeric
												// value throws.
												if (element.ShuhoHdl > 0 && int.TryParse(hohdl, out dbf_hohdl))
												{
													int kohi1 = int.Parse(PantbObject.GetFieldValue("KO1HDL", fields));
													int kohi2 = int.Parse(PantbObject.GetFieldValue("KO2HDL", fields));
													if (dbf_hohdl != element.ShuhoHdl && kohi1 != element.ShuhoHdl && kohi2 != element.ShuhoHdl
														&& !(IsKouhiTandokuppoiPaperID(paperid) && (dbf_hohdl == element.SiteiHoken || kohi1 == element.SiteiHoken || kohi2 == element.SiteiHoken)))
													{
														pantb.MoveNext();
														continue;
													}
												}
												// Once marked, the element is not looked up again,
												// but the remaining records of the current selection
												// are still walked.
												element.KeisanzumiDensan = true;
												if (bSetPaperid)
												{
													element.PaperId = paperid;
												}
												// Any batch number that is nonempty after trimming
												// quotes and spaces turns the element's method into
												// SABUN.
												string sBatchKind = PantbObject.GetFieldValue("BATCH_NO", fields);
												if (sBatchKind != null)
												{
													sBatchKind = sBatchKind.Trim(new char[] { '"', ' ' });
													if (sBatchKind.Length > 0)
													{
														element.Method = ReceptOutMethod.SABUN;
													}
												}
											}
										}
									}
								}
							}
							pantb.MoveNext();
						}
						G_ps.ProcessEnd("CheckKeisanzumiInDensanDbf_kobetu");
					}
				}
			}
			finally
			{
				pantb.CloseDB();
			}
		}

		/// <summary>
		/// Searches the base table through its second index, selecting each distinct request month
		/// once and matching every returned record against all unmarked elements. A record marks an
		/// element with the same patient and treatment month when paper id, KIKAN and handles
		/// agree, by the same rules as _CheckKeisanzumiInDensanDbf. SEMONTH is not compared here;
		/// the request month enters only through the key.
		/// </summary>
		private static void _CheckKeisanzumiInDensanDbf2(IEnumerable<ReceptElement> aElement, bool bSetPaperid, string basename, bool isKaigo)
		{
			string dbfName = basename + ".dbf";
			string ndxName = basename + "2.ndx";
			List<DRSTsuki> tsukiList = new List<DRSTsuki>();
			bool bExist = false;
			DRSTsuki tmpTsuki;
			// Distinct request months are collected first. An element the seisan pass flagged as
			// another method is searched under OtherTsuki instead of SeikyuTsuki.
			foreach (ReceptElement element in aElement)
			{
				bExist = false;
				tmpTsuki = element.SeikyuTsuki;
				if (element.OtherMethodSeisan)
				{
					tmpTsuki = element.OtherTsuki;
				}
				foreach (DRSTsuki tsuki in tsukiList)
				{
					if (tsuki.Equals(tmpTsuki))
					{
						bExist = true;
						break;
					}
				}
				if (!bExist)
				{
					tsukiList.Add(tmpTsuki);
				}
			}

			string key;
			int simonth;
			int pidnum;
			int paperid;
			string strPaperid;
			ReceptElement target;
			int semonth;
			DRSTsuki tsuki2;
			string sSimonth, sPidnum;
			try
			{
				pantb.OpenDB(dbfName, ndxName);
				pantb.AttachIndex(ndxName);
				foreach (DRSTsuki tsuki in tsukiList)
				{
					if (!isKaigo)
					{
						// The key is the month after the request month, in KHHDMonth form, as four
						// bytes.
						key = String.Format("0x{0:x8}", tsuki.NextMonth().KHHDMonth);
						pantb.SetKeyValueAndKeyLength(key, 4);
					}
					else
					{
						// Kaigo tables key the following month as yyyymm: a March 2024 request
						// gives 202404, written 0x000316a4.
						key = String.Format("0x{0:x8}", tsuki.NextMonth().Year * 100 + tsuki.NextMonth().Month);
						pantb.SetKeyValueAndKeyLength(key, 4);
					}
					int cnt = pantb.Select(1);

					// Calls Select(1) and then Select(2) until the count is zero, walking each
					// batch from MoveTop.
					while (cnt > 0)
					{
						pantb.MoveTop();
						for (int i = 0; i < cnt; ++i)
						{
							string fields = pantb.GetFields();

							if (isKaigo)
							{
								// Kaigo records carry SI_MONTH as yyyymm, which is converted
								// through DRSTsuki to KHHDMonth so it compares with the element's
								// treatment month. Kaigo records take the patient from PIDNUM and
								// the others from KANJA.
								string sSimonth2 = PantbObject.GetFieldValue("SI_MONTH", fields);
								int.TryParse(sSimonth2, out semonth);
								tsuki2 = new DRSTsuki(semonth / 100, semonth % 100);
								simonth = tsuki2.KHHDMonth;
							}
							else
							{
								sSimonth = PantbObject.GetFieldValue("SIMONTH", fields);
								int.TryParse(sSimonth, out simonth);
							}

							if (isKaigo)
							{
								sPidnum = PantbObject.GetFieldValue("PIDNUM", fields);
							}
							else
							{
								sPidnum = PantbObject.GetFieldValue("KANJA", fields);
							}
							int.TryParse(sPidnum, out pidnum);

							strPaperid = PantbObject.GetFieldValue("PAPERID", fields);
							int.TryParse(strPaperid, out paperid);

							target = null;
							foreach (ReceptElement element in aElement)
							{
								// An element with paper id 0 accepts any paper. Each continue in
								// this loop moves on to the next element, not the next record.
								if (element.PaperId != 0
									&& element.PaperId != paperid)
								{
									continue;
								}
								if (element.Pidnum == pidnum
									&& element.ShinryoTsuki.KHHDMonth == simonth
									&& !element.KeisanzumiDensan)
								{
									target = element;

									if (!target.PaperIdInSeisan.Contains(paperid))
									{

										continue;
									}
									string sKikan = PantbObject.GetFieldValue("KIKAN", fields);
									int kikan = 0;
									int.TryParse(sKikan, out kikan);
									if ((kikan == 7 || kikan == 8) && !target.IsYamanashiFukusha)
									{
										continue;
									}
									if (target.IsYamanashiFukusha && kikan != 7 && kikan != 8)
									{
										continue;
									}
									string hohdl = PantbObject.GetFieldValue("HOHDL", fields);
									int dbf_hohdl;
									if (target.ShuhoHdl > 0 && int.TryParse(hohdl, out dbf_hohdl))
									{
										int kohi1 = int.Parse(PantbObject.GetFieldValue("KO1HDL", fields));
										int kohi2 = int.Parse(PantbObject.GetFieldValue("KO2HDL", fields));
										if (dbf_hohdl != target.ShuhoHdl && kohi1 != target.ShuhoHdl && kohi2 != target.ShuhoHdl
											&& !(IsKouhiTandokuppoiPaperID(paperid) && (dbf_hohdl == target.SiteiHoken || kohi1 == target.SiteiHoken || kohi2 == target.SiteiHoken)))
										{
											continue;
										}
									}
									// There is no break after marking, so one record can mark
									// several unmarked elements that pass the same tests.
									target.KeisanzumiDensan = true;
									if (bSetPaperid)
									{
										target.PaperId = paperid;
									}
									string sBatchKind = PantbObject.GetFieldValue("BATCH_NO", fields);
									if (sBatchKind != null)
									{
										sBatchKind = sBatchKind.Trim(new char[] { '"', ' ' });
										if (sBatchKind.Length > 0)
										{
											target.Method = ReceptOutMethod.SABUN;
										}
									}
								}
							}
							pantb.MoveNext();
						}
						cnt = pantb.Select(2);
					}

				}
			}
			finally
			{
				pantb.CloseDB();
			}
		}

		/// <summary>
		/// Splits on line breaks, tabs, ASCII and full-width spaces and commas. Numeric entries are
		/// kept in first-seen order and repeats are dropped. Null input, or input with no numbers,
		/// gives an empty array; "12, 7\n12 x" gives {12, 7}.
		/// </summary>
		public static int[] ReadPersonList(string strList)
		{
			List<int> lsPidnum = new List<int>();
			if (strList != null)
			{
				string[] lsStrPersonList = strList.Split(new char[] { '\r', '\n', '\t', ' ', '　', ',' }, StringSplitOptions.RemoveEmptyEntries);

				int dwPidnum;
				foreach (string strPidnum in lsStrPersonList) {
					if(Int32.TryParse(strPidnum,out dwPidnum))
					{
						if (!lsPidnum.Contains(dwPidnum))
						{
							lsPidnum.Add(dwPidnum);
						}
					}
				}
			}
			return lsPidnum.ToArray();
		}

		/// <summary>
		/// Builds the output program's command line from the method, the options and the settings,
		/// runs it and blocks until it exits. A failure to start is shown in a message box rather
		/// than thrown.
		/// </summary>
		public static void StartGetu(ReceptOutMethod method, GetuOption option)
		{
			string file_name = "getusb.exe";

			string arguments = "getu.tmp /Zz /Zq";

			if (option.IsFDMO) { arguments = arguments + " /Z3"; }
			if (option.IsFukusha) { arguments = arguments + " /Fu"; }
			if (option.UseSumOpt) { arguments = arguments + " /Z2" + GetuTmp.SUMOPT_FILENAME; }
			if (option.HokenBetsu) { arguments = arguments + " /Z5"; }
			// Detail printing adds /Z31 when only the detail is wanted and /Z7 otherwise.
			if (option.ShinryoMeisaiPrint) { if (option.ShinryoMeisaiOnly) { arguments = arguments + " /Z31"; } else { arguments = arguments + " /Z7"; } }
			if (option.ShinryoMeisaiNotPrint) { arguments = arguments + " /Z8"; }
			if (option.HnMainMode == GetuTmp.HnmainMode.SeikyuNoWriteGairai || option.HnMainMode == GetuTmp.HnmainMode.SeikyuNoWriteNyuin ||
				option.HnMainMode == GetuTmp.HnmainMode.SeikyuWriteGairai || option.HnMainMode == GetuTmp.HnmainMode.SeikyuWriteNyuin)
			{
				arguments = arguments + " /Z14";
			}
			// Both SABUN methods add /Z4.
			if (method == ReceptOutMethod.SABUN || method == ReceptOutMethod.HENREI_SABUN)
			{
				arguments = arguments + " /Z4";
			}
			if (option.Jouken.joukenTensuu == InsatsuJoukenTensuu.TensuuIjyou) { arguments = arguments + " /Z10:" + option.Jouken.joukenTensuuVal.ToString(); }
			if (option.Jouken.joukenTensuu == InsatsuJoukenTensuu.TensuuMiman) { arguments = arguments + " /Z11:" + option.Jouken.joukenTensuuVal.ToString(); }
			if (option.Jouken.joukenMarucho == InsatsuJoukenMarucho.MaruchoOnly) { arguments = arguments + " /Z12"; }
			if (option.Jouken.joukenMarucho == InsatsuJoukenMarucho.NotMaruchoOnly) { arguments = arguments + " /Z13"; }
			if (option.Jouken.bKarirece) { arguments = arguments + " /Z9"; }

			if (option.OutHokenTxt) { arguments = arguments + " /L"; }
			if (option.SkipKakutei) { arguments = arguments + " /K"; }

			if (option.ShougouMode) { arguments = arguments + " /Z15"; }

			// /Z16 is added on every run.
			arguments = arguments + " /Z16"; 
			if(option.SkipRecept)
			{
				arguments = arguments + " /Z17";
			}

			if (option.DPCDataMode == 1)
			{
				arguments = arguments + " /Z18";
			}
			else if(option.DPCDataMode == 2){
				arguments = arguments + " /Z19";
			}

			if(option.Youshiki40Mode == 1)
			{
				arguments = arguments + " /Z30";
			}
			else if(option.Youshiki40Mode == 2)
			{
				arguments = arguments + " /Z32";
			}

			// The /Gr, /Gs, /Gk and /H flags are appended to /Zx with no spaces; with only the
			// first and third set, this adds " /Zx/Gr/Gk".
			if (option.Jouken.outRdtRc || option.Jouken.outRdtSh || option.Jouken.outRdtKo || option.Jouken.IsBeteran)
			{
				arguments += " /Zx";
				if (option.Jouken.outRdtRc)
					arguments += "/Gr";
				if (option.Jouken.outRdtSh)
					arguments += "/Gs";
				if (option.Jouken.outRdtKo)
					arguments += "/Gk";

				if (option.Jouken.IsBeteran)
					arguments += "/H";
			}

			if(DrsIni.Settings.YAKKYOKU == 1)
			{
				arguments = arguments + " /O";
			}

			// Printer output applies only when PrintRecept is 1 and ForceGout is off, and a
			// printer name, if set, follows /Z6 directly. Otherwise a fixed option string that
			// names gout.txt is added.
			if (DrsIni.Settings.PrintRecept == 1 && option.ForceGout == false)
			{
				arguments = arguments + " /Ze6";
				if (DrsIni.Settings.WinAPIPrinterName != null && DrsIni.Settings.WinAPIPrinterName != "")
				{
					arguments = arguments + " /Z6" + DrsIni.Settings.WinAPIPrinterName;
				}
			}
			else
			{
				arguments = arguments + " /Mm /Ze1 /E /P/gout.txt";
			}

			// The program's own arguments are passed on up to the first /H; that flag and
			// everything after it are left for StartHnmain. With abc /X /H p q, this adds " abc
			// /X".
			if (Program.G_args != null) {
				
				int argIdx;
				for (argIdx=0;argIdx < Program.G_args.Length; ++argIdx)
				{
					if (Program.G_args[argIdx].ToString() == "/H")
					{
						break;
					}

					arguments = arguments + " " + Program.G_args[argIdx].ToString();
				}
			}


			ProcessStartInfo psi = new ProcessStartInfo(file_name, arguments);
			Process p = new Process();
			p.StartInfo = psi;
			
			try
			{
				p.Start();
				p.WaitForExit();

			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + e.StackTrace);
			}
		}

			/// <summary>
			/// Shorthand for StartHnmain with noPopup off.
			/// </summary>
			public static void StartHnmain(bool HokenTxt)
			{
				StartHnmain(HokenTxt, false);
			}
			/// <summary>
			/// Runs the second program on getu.tmp and waits for it to exit. It adds /C when
			/// YAKKYOKU is 1, /T when HokenTxt is set and /E when noPopup is set.
			/// </summary>
			public static void StartHnmain(bool HokenTxt,bool noPopup)
			{
				string file_name = "hnmai832.exe";

				string arguments = "getu.tmp /O /J";

				if (DrsIni.Settings.YAKKYOKU == 1)
				{
					arguments = arguments + " /C";
				}
				if (HokenTxt)
				{
					arguments = arguments + " /T";
				}
				if (noPopup)
				{
					arguments = arguments + " /E";
				}

				if(Program.G_args != null)
				{
					string args = null;
					bool bArg = false;
					// Passes on a first argument that does not begin with a slash, plus every
					// argument after the first /H; /H itself is not passed. With abc /X /H p q,
					// this adds " abc p q".
					for (int i = 0; i < Program.G_args.Length; ++i)
					{
						if(bArg || (i == 0 && Program.G_args[0].StartsWith("/") == false))
						{
							args = args + " " + Program.G_args[i];
						}
						if (Program.G_args[i] == "/H")
						{
							bArg = true;
						}
					}
					if (args != null)
					{
						arguments = arguments + args;
					}
				}

				ProcessStartInfo psi = new ProcessStartInfo(file_name, arguments);
				Process p = new Process();
				p.StartInfo = psi;

				try
				{
					p.Start();
					p.WaitForExit();

				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message + e.StackTrace);
				}
			}

		/// <summary>
		/// Paper ids that make up each kind. GetYoushiKind scans these lists, and kinds without a
		/// case, OTHER among them, get an empty array.
		/// </summary>
		public static int[] GetPaperIdList(YoushiKind kind)
		{
			switch (kind)
			{
				case YoushiKind.KOKUHO_KOUKI:
					return new int[] {
						1,			// H1
						2,			// H2
						7,			// H7
						8,			// H8
						17,			// H17
						18,			// H18
						23,			// H23
						24,			// H24
						25,			// H25
						26,			// H26
						37,			// H37
						38,			// H38
						39,			// H39
						40,			// H40
						41,			// H41
						42,			// H42
						43,			// Hner	
						44,			// Hcun
						49,		// H49
						50,			// H50 D4
                        51,
                        52
                    };
                case YoushiKind.KOKUHO_KOUKI_DPC:
					return new int[] {
						47,		// H47
						48,			// H48 D2
					};
				case YoushiKind.SHAHO:
					return new int[] {
						3,		// G3
						4,		// G4
						5,		// G5
						6,		// G6
						9,		// G9
						10,		// G10
						15,		// G15
						16,		// G16
						19,		// G19
						20,		// G20
						21,		// G21
						22		// G22
					};
				case YoushiKind.SHAHO_DPC:
					return new int[] {
						53,		// G53
						54,		// G54
					};
				case YoushiKind.SHAHO_CHOKUSETSU_SEIKYU:
					return new int[] {
						111,
						112
					};
				case YoushiKind.KAIGO:
					return new int[] {
						199,		// H99　介護3号
						200,		// H200 介護1号
						201			// H201 介護2号
					};
				case YoushiKind.TOKUTEI_KENSHIN:
					return new int[] {
						135,		// 特定1
						136			// 特定1A
					};
				case YoushiKind.SHUSSAN_IKUJI:
					return new int[] {
						133,		// 出産
						134			// 出産A
					};
				case YoushiKind.ROUSAI_RECEDN:
					return new int[] {
						31,		// Hr1
						32,		// Hr2
						33,		// Hr3
						34,		// Hr4
					};

				case YoushiKind.KOKUHO_YAMANASHI:
					return new int[] {
						177,
						178,
						183,
						184,
						189,
						190,
						191,
						192
					};
				case YoushiKind.SHAHO_YAMANASHI:
					return new int[] {
						179,
						180,
						181,
						182,
						185,
						186,
						187,
						188
					};

				default:
					break;
			}
			return new int[] { };
		}

		/// <summary>
		/// Display name for each kind; a kind without a case gets an empty string.
		/// </summary>
		public static string GetKindName(YoushiKind kind)
		{
			switch (kind)
			{
				case YoushiKind.KOKUHO_KOUKI:
					return "国保・後期高齢";
				case YoushiKind.KOKUHO_KOUKI_DPC:
					return "国保・後期高齢(DPC)";
				case YoushiKind.SHAHO:
					return "社保";
				case YoushiKind.SHAHO_DPC:
					return "社保(DPC)";
				case YoushiKind.SHAHO_CHOKUSETSU_SEIKYU:
					return "社保直接請求";
				case YoushiKind.KAIGO:
					return "介護";
				case YoushiKind.TOKUTEI_KENSHIN:
					return "特定検診";
				case YoushiKind.SHUSSAN_IKUJI:
					return "出産育児一時金";
				case YoushiKind.ROUSAI_RECEDN:
					return "労災";
				case YoushiKind.KOKUHO_YAMANASHI:
					return "国保と山梨県重度障害";
				case YoushiKind.SHAHO_YAMANASHI:
					return "社保と山梨県重度障害";
				default:
					break;
			}
			return "";
		}

		/// <summary>
		/// Parses a comma-separated list of patient numbers and keeps those found in person.dbf
		/// that have a visit in the treatment month. A non-numeric entry stops everything with a
		/// message and returns null. Unknown patients, and patients without visits, are removed,
		/// with one message for each group.
		/// </summary>
		public static int[] ProcessPidList(string strKanja, DRSTsuki shinryoTsuki)
		{
			string[] aStrKanja = strKanja.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			List<int> lsPidnum = new List<int>();
			foreach (string sPidnum in aStrKanja)
			{
				int dwPidnum;
				if (!int.TryParse(sPidnum, out dwPidnum))
				{
					MessageBox.Show(sPidnum + "は数字ではありません");
					return null;
				}
				lsPidnum.Add(dwPidnum);
			}

			List<int> lsError = new List<int>();
			foreach (int pidnum in lsPidnum)
			{
				string pname;
				if (!PidnumToName(pidnum, out pname))
				{
					lsError.Add(pidnum);
				}
			}
			string strError = null;
			foreach (int pidnum in lsError)
			{
				if (strError != null)
				{
					strError += ",";
				}
				strError += pidnum.ToString();
				lsPidnum.Remove(pidnum);
			}
			if (strError != null)
			{
				MessageBox.Show("患者番号" + strError + "は見つかりません。");
			}

			lsError.Clear();
			strError = null;
			foreach (int pidnum in lsPidnum)
			{
				if (!CheckRaiinInMonth(pidnum, shinryoTsuki))
				{
					lsError.Add(pidnum);
				}
			}
			foreach (int pidnum in lsError)
			{
				if (strError != null)
				{
					strError += ",";
				}
				strError += pidnum.ToString();
				lsPidnum.Remove(pidnum);
			}
			if (strError != null)
			{
				MessageBox.Show("患者番号" + strError + "は当月にデータ入力がありません。");
			}
			return lsPidnum.ToArray();
		}

		/// <summary>
		/// Returns the kind whose paper-id list contains the id from the native mapping, checking
		/// kinds in enum order and skipping OTHER. On reaching ROUSAI_RECEDN or TOKUTEI_KENSHIN,
		/// the raw id replaces the mapped one and is never switched back, so later kinds also match
		/// on the raw id. No match gives OTHER.
		/// </summary>
		public static YoushiKind GetYoushiKind(int _paperid, DRSTsuki shinryoTsuki)
		{
			int paperid = SBF_PA_GetSamePaperID(_paperid);
			foreach (YoushiKind kind in Enum.GetValues(typeof(YoushiKind)))
			{
				if (kind == YoushiKind.OTHER)
				{
					continue;
				}
				if (kind == YoushiKind.ROUSAI_RECEDN)
				{
					paperid = _paperid;
				}
				if (kind == YoushiKind.TOKUTEI_KENSHIN)
				{
					paperid = _paperid;
				}
				foreach (int id in GetPaperIdList(kind))
				{
					if (id == paperid)
					{
						return kind;
					}
				}
			}
			return YoushiKind.OTHER;
		}

		[DllImport("kernel32", SetLastError = true)]
		private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Calls FreeLibrary on the base address of each module of this process whose name equals
        /// moduleName exactly. The result of FreeLibrary is not checked.
        /// </summary>
        public static void UnloadModule(string moduleName)
        {
            ProcessModuleCollection pmc = Process.GetCurrentProcess().Modules;
            foreach (ProcessModule pm in pmc)
            {
				if (pm.ModuleName == moduleName)
				{
					FreeLibrary(pm.BaseAddress);
				}
            }
        }

		/// <summary>
		/// On the first call, YAKKYOKU picks one of the two wrapper types. Later calls return that
		/// same object even if the setting has changed.
		/// </summary>
		public static RecDnNetWrapper GetRecdnNetWrapper()
		{
			if (recdn == null)
			{
				if (DrsIni.Settings.YAKKYOKU == 1)
				{
					recdn = new RecDnNetC();
				}
				else
				{
					recdn = new RecDnNetI();
				}
			}
			return recdn;
		}

		/// <summary>
		/// Opens the table without an index and reports whether its field list contains KIKAN N,
		/// the same test CheckDBStatus uses for IS_DBASE3.
		/// </summary>
		public static bool IsDbase3DBF(string dbfName)
		{
			if (pantb.OpenDB(dbfName, null) != 0)
			{
				// DBFが見つからないときはfalseを返す、recedn_format_dbase3を常時変更するのが面倒なので
				return false;
			}
			bool bDbase3 = false;
			string fieldInfo = pantb.GetFieldInfo();
			if (fieldInfo.IndexOf("KIKAN N") != -1)
			{
				bDbase3 = true;
			}
			pantb.CloseDB();
			return bDbase3;
		}

		/// <summary>
		/// Writes the command and an exit line to m16tmp.txt in the system default encoding, then
		/// runs the utility on that script and waits for it. The file is overwritten on each call.
		/// </summary>
		private static void RunM16UTI32(string command)
		{
			using (StreamWriter m16tmp = new StreamWriter("m16tmp.txt", false, Encoding.Default))
			{
				m16tmp.WriteLine(command);
				m16tmp.WriteLine("exit ");
				m16tmp.Close();
			}
			Process proc = new Process();
			proc.StartInfo.FileName = "m16uti32.exe";
			proc.StartInfo.Arguments = "/e m16tmp.txt";
			proc.Start();
			proc.WaitForExit();
		}

		public static void LogOutDbg(string outStr)
		{
		}

		/// <summary>
		/// Copies one table to another with the utility's dbcpy command, adding the condition after
		/// -c only when one is given.
		/// </summary>
		public static void Dbcpy(string sourceFileName, string destFileName, string condition)
		{
			string command;
			if (condition != null && condition != "")
			{
				command = String.Format("dbcpy {0} {1} -c{2}", sourceFileName, destFileName, condition);
			}
			else
			{
				command = String.Format("dbcpy {0} {1}", sourceFileName, destFileName);
			}
			RunM16UTI32(command);
		}

		/// <summary>
		/// Builds an index over the given fields with the utility's yndxmak command.
		/// </summary>
		public static void Yndxmak(string dbfFileName, string ndxFileName, string fields)
		{
			string command = String.Format("yndxmak {0} {1} {2}", dbfFileName, ndxFileName, fields);
			RunM16UTI32(command);
		}

		/// <summary>
		/// Returns the HO_NO of the first hokname.dbf record for the patient and handle, with
		/// quotes and spaces trimmed, or an empty string when there is none. It works on a new
		/// PantbObject rather than the shared field.
		/// </summary>
		public static string GetHobanByHokname(int pidnum, int hohdl)
		{
			string no = "";
			PantbObject pantb = new PantbObject();
			pantb.OpenDB("hokname.dbf", "hokname.ndx");
			pantb.AttachIndex("hokname.ndx");
			// The key is three bytes of patient number and one byte of handle; patient 1234 with
			// handle 3 gives 0x0004d203.
			string key = String.Format("0x{0:x6}{1:x2}", pidnum, hohdl);
			pantb.SetKeyValueAndKeyLength(key, 4);
			int cnt = pantb.Select(1);
			if (cnt > 0)
			{
				pantb.MoveTop();
				string fields = pantb.GetFields();
				string sHoban = PantbObject.GetFieldValue("HO_NO", fields);
				sHoban = sHoban.Trim(new char[] { '"' });
				no = sHoban.Trim();
			}
			pantb.CloseDB();
			return no;
		}


		/// <summary>
		/// Lines collected from getu832.err, plus the write time last seen. The three methods below
		/// work as a sequence: Init takes a baseline, Store appends the file only when its time has
		/// changed, and Show reports the lines and clears them.
		/// </summary>
		private static List<string> aGetu832ErrCol = new List<string>();
		private static DateTime dtLastGetu832Err;
		/// <summary>
		/// Takes the current write time of getu832.err as the baseline, so an existing file is not
		/// reported. When the file is absent, the previous baseline stays.
		/// </summary>
		public static void InitGetu832Err()
		{
			FileInfo fi = new FileInfo("getu832.err");
			if (fi.Exists)
			{
				dtLastGetu832Err = fi.LastWriteTime;
			}

			aGetu832ErrCol.Clear();
		}
		/// <summary>
		/// Appends the file's lines and two blank lines whenever its write time differs from the
		/// baseline, then moves the baseline, so each new version is collected once.
		/// </summary>
		public static void StoreGetu832Err()
		{
			FileInfo fi = new FileInfo("getu832.err");
			if (fi.Exists && fi.LastWriteTime != dtLastGetu832Err)
			{
				using (StreamReader sr = new StreamReader(fi.FullName, Encoding.Default))
				{
					string strLine = sr.ReadLine();
					while (strLine != null)
					{
						aGetu832ErrCol.Add(strLine);
						strLine = sr.ReadLine();
					}
				}
				aGetu832ErrCol.Add("");
				aGetu832ErrCol.Add("");
				dtLastGetu832Err = fi.LastWriteTime;
			}
		}
		/// <summary>
		/// When anything was collected, writes it to getugamen.err, asks the user, and opens the
		/// file in Notepad on Yes. The collection is cleared either way.
		/// </summary>
		public static void ShowGetu832Err()
		{
			if (aGetu832ErrCol.Count > 0)
			{
				using (StreamWriter sw = new StreamWriter("getugamen.err"))
				{
					for (int i = 0; i < aGetu832ErrCol.Count; ++i)
					{
						sw.WriteLine(aGetu832ErrCol[i]);
					}
				}
				DialogResult dr = MessageBox.Show("点数計算処理中にエラーが発生しました。エラー詳細を表示しますか？", "お知らせ", MessageBoxButtons.YesNo);

				if (dr == DialogResult.Yes)
				{
					Process.Start("Notepad", "getugamen.err");
				}
				aGetu832ErrCol.Clear();
			}
		}

		/// <summary>
		/// Accepted values of HO_SHURUI / 2 when GetHokenKaishibi is called with isKokuho true; the
		/// next list is for false.
		/// </summary>
		private static List<int> kokuhoHoubetu = new List<int>(new int[] { 110, 67, 39 });
		private static List<int> shahoHoubetu = new List<int>(new int[] { 1, 2, 3, 4, 6, 7, 31, 32, 33, 34, 35, 36, 37, 63, 72, 73, 74 ,75, 76, 77, 78, 111 });

		/// <summary>
		/// Returns the first and last day of the treatment month covered by the patient's matching
		/// insurance records, defaulting to 1 and 31. A start or end date counts only when its year
		/// and month equal the treatment month, and when several records qualify the last one read
		/// wins.
		/// </summary>
		public static void GetHokenKaishibi(int pidnum, DRSTsuki tsuki, bool isKokuho, out int start, out int end)
		{
			start = 1;
			end = 31;
			pantb.OpenDB("hokname.dbf", "hokname.ndx");
			pantb.AttachIndex("hokname.ndx");
			string key = String.Format("0x{0:X6}", pidnum);
			pantb.SetKeyValueAndKeyLength(key, 3);
			int cnt = pantb.Select(1);
			pantb.MoveTop();
			for (int i = 0; i < cnt; ++i)
			{
				string fields = pantb.GetFields();
				string sSyurui = PantbObject.GetFieldValue("HO_SHURUI", fields);
				// HO_SHURUI is halved with integer division, so 220 and 221 both give 110.
				int hno = int.Parse(sSyurui) / 2;
				if (isKokuho)
				{
					if (!kokuhoHoubetu.Contains(hno))
					{
						pantb.MoveNext();
						continue;
					}
				}
				else
				{
					if (!shahoHoubetu.Contains(hno))
					{
						pantb.MoveNext();
						continue;
					}
				}
				string sKaishi = PantbObject.GetFieldValue("HO_KAISHI", fields);
				int year;
				int month;
				// Dates are "0x" followed by hex bytes for years since 1900, month and day:
				// 0x7c0310 gives 0x7c + 1900 = 2024, month 3, day 16. The value 0x000000 is not
				// parsed and leaves the default.
				if (sKaishi != "0x000000")
				{
					year = Convert.ToInt32(sKaishi.Substring(2, 2), 16) + 1900;
					month = Convert.ToInt32(sKaishi.Substring(4, 2), 16);
					if (year == tsuki.Year && month == tsuki.Month)
					{
						start = Convert.ToInt32(sKaishi.Substring(6, 2), 16);
					}
				}
				string sEnd = PantbObject.GetFieldValue("HO_SHUURYO", fields);
				if (sEnd != "0x000000")
				{
					int year2 = Convert.ToInt32(sEnd.Substring(2, 2), 16) + 1900;
					int month2 = Convert.ToInt32(sEnd.Substring(4, 2), 16);
					if (year2 == tsuki.Year && month2 == tsuki.Month)
					{
						end = Convert.ToInt32(sEnd.Substring(6, 2), 16);
					}
				}
				pantb.MoveNext();
			}
		}

		/// <summary>
		/// Checks typed patient input before it is added to the list. The input must parse, exist
		/// in person.dbf, have a visit in the month and not already be in the list box. Each
		/// failure shows its own message and returns false, except blank input, which fails without
		/// a message.
		/// </summary>
		public static bool CheckRaiin(string sPidnum, DRSTsuki tuki, ListBox lbPersonList, out int pidnum, out string pname)
		{
			pname = "";
			if (!int.TryParse(sPidnum, out pidnum))
			{
				if (sPidnum != null && sPidnum.Length != 0)
				{
					MessageBox.Show("数字を入力してください");
				}
				return false;
			}
			if (!Funcs.PidnumToName(pidnum, out pname))
			{
				MessageBox.Show("患者番号" + pidnum.ToString() + "がみつかりません。");
				return false;
			}
			if (!Funcs.CheckRaiinInMonth(pidnum, tuki))
			{
				MessageBox.Show("患者番号" + pidnum.ToString() + "は当月にデータ入力がありません。");
				return false;
			}
			foreach (ReceptElementView elementView in lbPersonList.Items)
			{
				if (elementView.Element.Pidnum == pidnum)
				{
					MessageBox.Show("患者番号" + pidnum.ToString() + "は既に入力されています。");
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Gives outside callers the same shared handle, so their open and close calls change the
		/// state every lookup here depends on.
		/// </summary>
		public static PantbObject GetPantb()
		{
			return pantb;
		}
	}
}
