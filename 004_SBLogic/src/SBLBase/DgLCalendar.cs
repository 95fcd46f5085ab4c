/*
 * Static helpers that parse and build compact digit date strings using a localized
 * GregorianCalendar. SetDate reads 8, 12 or 14 digit strings into a DateTime, and MakeDateString
 * writes one back as the year followed by two-digit month, day, hour, minute and second.
 * SubtractDay and AddDate go through both and trim the result to the input's length. GetDate takes
 * the current time this way, and GetLogDate formats it with slashes and colons and appends the
 * fixed zone label.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace SBLBase
{
	/// <summary>
	/// 日付文字列の作成・整形
	/// </summary>
	[ComVisible(false)]
	public class DgLCalendar
	{
		public DgLCalendar()
		{
		}

		/// <summary>
		/// 日付文字列(yyyymmdd / yyyymmddhhnn / yyyymmddhhnnss)を日時に変換する
		/// それ以外の長さなら現在日時
		/// </summary>
		private static DateTime SetDate(string strDate)
		{
			GregorianCalendar calendar = new GregorianCalendar(GregorianCalendarTypes.Localized);
			DateTime date = default(DateTime);
			try
			{
				// Any length other than 8, 12 or 14, including an empty string, gives the current
				// time. A null string, a non-digit field or an out-of-range month or day throws
				// inside the try, and the catch leaves date at default(DateTime).
				switch (strDate.Length)
				{
					case 8:
						date = calendar.ToDateTime(
							int.Parse(strDate.Substring(0, 4)),
							int.Parse(strDate.Substring(4, 2)),
							int.Parse(strDate.Substring(6, 2)),
							0, 0, 0, 0);
						break;
					case 12:
						date = calendar.ToDateTime(
							int.Parse(strDate.Substring(0, 4)),
							int.Parse(strDate.Substring(4, 2)),
							int.Parse(strDate.Substring(6, 2)),
							int.Parse(strDate.Substring(8, 2)),
							int.Parse(strDate.Substring(10, 2)),
							0, 0);
						break;
					case 14:
						date = calendar.ToDateTime(
							int.Parse(strDate.Substring(0, 4)),
							int.Parse(strDate.Substring(4, 2)),
							int.Parse(strDate.Substring(6, 2)),
							int.Parse(strDate.Substring(8, 2)),
							int.Parse(strDate.Substring(10, 2)),
							int.Parse(strDate.Substring(12, 2)),
							0);
						break;
					default:
						date = DateTime.Now;
						break;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
			return date;
		}

		/// <summary>
		/// yyyymmddhhnn[ss] を yyyy/mm/dd hh:nn[:ss] に整形する
		/// </summary>
		public static string GetFormatDateString(string strSrc)
		{
			// Needs at least 12 characters, and 14 when more than 12 are given; a shorter string
			// throws ArgumentOutOfRangeException, which nothing here catches.
			StringBuilder sb = new StringBuilder(strSrc.Substring(0, 4));
			sb.Append("/");
			sb.Append(strSrc.Substring(4, 2));
			sb.Append("/");
			sb.Append(strSrc.Substring(6, 2));
			sb.Append(" ");
			sb.Append(strSrc.Substring(8, 2));
			sb.Append(":");
			sb.Append(strSrc.Substring(10, 2));
			if (strSrc.Length > 12)
			{
				sb.Append(":");
				sb.Append(strSrc.Substring(12, 2));
			}
			return sb.ToString();
		}

		/// <summary>
		/// ログ用の現在日時文字列
		/// </summary>
		public static string GetLogDate()
		{
			// GetDate with an empty format keeps all 14 digits, so the formatted text always
			// includes seconds.
			string strDate = GetDate("");
			strDate = GetFormatDateString(strDate);
			strDate += " ";
			strDate += m_strTimeZone;
			return strDate;
		}

		/// <summary>
		/// 日時を yyyymmddhhnnss に変換する
		/// </summary>
		public static string MakeDateString(DateTime dt)
		{
			GregorianCalendar calendar = new GregorianCalendar(GregorianCalendarTypes.Localized);

			// Unlike the other fields the year gets no zero padding, so the result is 14
			// characters only for years 1000 and later.
			string strYear = calendar.GetYear(dt).ToString();

			int nMonth = calendar.GetMonth(dt);
			string strMonth = (nMonth < 10) ? "0" : "";
			strMonth += nMonth.ToString();

			int nDay = calendar.GetDayOfMonth(dt);
			string strDay = (nDay < 10) ? "0" : "";
			strDay += nDay.ToString();

			int nHour = calendar.GetHour(dt);
			string strHour = (nHour < 10) ? "0" : "";
			strHour += nHour.ToString();

			int nMinute = calendar.GetMinute(dt);
			string strMinute = (nMinute < 10) ? "0" : "";
			strMinute += nMinute.ToString();

			int nSecond = calendar.GetSecond(dt);
			string strSecond = (nSecond < 10) ? "0" : "";
			strSecond += nSecond.ToString();

			return strYear + strMonth + strDay + strHour + strMinute + strSecond;
		}

		/// <summary>
		/// 指定日数を差し引いた日付文字列を元と同じ長さで返す
		/// </summary>
		public static string SubtractDay(int nDay, string strDate)
		{
			DateTime date = SetDate(strDate);
			TimeSpan span = new TimeSpan(nDay, 0, 0, 0);
			DateTime result = date.Subtract(span);
			string strResult = "";
			strResult = MakeDateString(result);
			try
			{
				// An 8 or 12 character input is trimmed back to its own length, while a 14
				// character input, or one that SetDate replaced with the current time, keeps all
				// 14 digits. For example, an 8-digit input with nDay 1 comes back as the previous
				// day in 8 digits.
				switch (strDate.Length)
				{
					case 8:
						strResult = strResult.Substring(0, 8);
						break;
					case 12:
						strResult = strResult.Substring(0, 12);
						break;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
				strResult = "";
			}
			return strResult;
		}

		/// <summary>
		/// 日付文字列を元と同じ長さで返す
		/// </summary>
		public static string AddDate(int nInterval, int nAmount, string strDate)
		{
			DateTime date = SetDate(strDate);
			string strResult = "";
			strResult = MakeDateString(date);
			try
			{
				switch (strDate.Length)
				{
					case 8:
						strResult = strResult.Substring(0, 8);
						break;
					case 12:
						strResult = strResult.Substring(0, 12);
						break;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
				strResult = "";
			}
			return strResult;
		}

		/// <summary>
		/// 現在日時を指定書式("yyyymmdd" / "yyyymmddhhnn" / それ以外は秒まで)で返す
		/// </summary>
		public static string GetDate(string strFormat)
		{
			// An empty string makes SetDate return the current time, and AddDate keeps the full 14
			// digits for it. A null strFormat throws in CompareTo, and the catch returns an empty
			// string.
			string strDate = AddDate(0, 0, "");
			try
			{
				if (strFormat.CompareTo("yyyymmdd") == 0)
				{
					strDate = strDate.Substring(0, 8);
				}
				else if (strFormat.CompareTo("yyyymmddhhnn") == 0)
				{
					strDate = strDate.Substring(0, 12);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
				strDate = "";
			}
			return strDate;
		}

		private static string m_strTimeZone = "JST";
	}
}
