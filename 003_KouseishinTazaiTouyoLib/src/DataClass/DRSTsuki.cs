/*
 * Holds a year and month as an immutable value, with 0/0 standing for an undecided billing month.
 * It can be built from numbers, from a displayed string, or from a packed visit value decoded by
 * KTItem.re_cvisit. It converts back to YYYYMM, the visit-value range of the month, and the month
 * code. Equality, hash code and the < and > operators all compare on year and month.
 */
using System;
using System.Text.RegularExpressions;

namespace KouseishinTazaiTouyoLib.DataClass
{
    /// <summary>
    /// 診療年月・請求年月を表す年月です。0年0月(MITEI_TSUKI)は請求月未定を表します。
    /// 値が同じなら同じ年月として比較されます。
    /// </summary>
    public class DRSTsuki : ICloneable
    {
        /// <summary>
        /// 請求月未定
        /// </summary>
        public static readonly DRSTsuki MITEI_TSUKI = new DRSTsuki(0, 0);

        /// <summary>
        /// Set only in the constructors; every operation that changes the month returns a new
        /// instance.
        /// </summary>
        private readonly int year;
        private readonly int month;

        public DRSTsuki(int year, int month)
        {
            this.year = year;
            this.month = month;
        }

        /// <summary>
        /// 画面に表示した年月("2024年7月"、"2024/07"、"202407")から作成します。
        /// 読めない文字列は0年0月になり、Enableがfalseになります。
        /// </summary>
        public DRSTsuki(string str)
        {
            // Four digits give the year, then any non-digits, then one or two digits give the
            // month, with only non-digits after. "2024年7月", "2024/07" and "202407" all give 2024
            // and 7. Null becomes "" and fails to match. A failed match leaves 0/0, which equals
            // MITEI_TSUKI, so IsMitei is also true for unreadable input.
            Match m = Regex.Match(str ?? "", @"^\s*(\d{4})\D*?(\d{1,2})\D*$");
            if (m.Success)
            {
                this.year = int.Parse(m.Groups[1].Value);
                // The month is not range-checked here: "2024年13月" gives month 13, and only Enable
                // reports that it is invalid.
                this.month = int.Parse(m.Groups[2].Value);
            }
        }

        /// <summary>
        /// comeh・seisanのcvisit(1985年からの月数を8bit目以上、日を3～7bitに持つ値)から作成します。
        /// </summary>
        public DRSTsuki(uint cvisit)
        {
            // 0 は請求月未定 (MITEI_TSUKI と同じ 0年0月)。
            if (cvisit == 0) return;
            // re_cvisit は1900年からの年数を返します。
            int yearFrom1900, day;
            // A readonly field may be passed as out inside a constructor, which is how month is
            // filled directly.
            KTItem.re_cvisit(cvisit, out yearFrom1900, out this.month, out day);
            this.year = yearFrom1900 + 1900;
        }

        public int Year { get { return year; } }
        public int Month { get { return month; } }
        /// <summary>
        /// 1900年からの年数。未定(0年)は0のままです。
        /// </summary>
        public int YearFrom1900 { get { return year == 0 ? 0 : year - 1900; } }
        public int YearHeisei { get { return year - 1988; } }
        /// <summary>
        /// Example: 2024 and 7 give 202407; MITEI gives 0.
        /// </summary>
        public int YYYYMM { get { return year * 100 + month; } }
        /// <summary>
        /// 月初日のcvisit
        /// </summary>
        public int StartComeh { get { return MakeCvisit(1); } }
        /// <summary>
        /// 月末(31日と下位3bit)のcvisit。月内のすべてのcvisitがこれ以下になります。
        /// </summary>
        public int EndComeh { get { return MakeCvisit(31) + 7; } }
        /// <summary>
        /// khhd等の診療月・請求月(4+平成年2桁+月2桁、例:2024年7月→43607)
        /// </summary>
        public int KHHDMonth { get { return 40000 + YearHeisei * 100 + month; } }
        public string StrSeireki { get { return string.Format("{0}年{1}月", year, month); } }
        /// <summary>
        /// 有効な年月(1～12月)ならtrue
        /// </summary>
        public bool Enable { get { return year > 0 && month >= 1 && month <= 12; } }

        private int MakeCvisit(int day)
        {
            // make_cvisit は1900年より後の4桁の年をそのまま、ほかは1900年からの年数で受け取ります。
            return TazaiTouyoAggregate.make_cvisit(year > 1900 ? year : YearFrom1900, month, day);
        }

        public bool IsMitei()
        {
            // Value comparison, so any 0/0 instance counts as undecided, not only the MITEI_TSUKI
            // object.
            return this.Equals(MITEI_TSUKI);
        }

        public DRSTsuki NextMonth()
        {
            return AddMonth(1);
        }

        public DRSTsuki PrevMonth()
        {
            return AddMonth(-1);
        }

        private DRSTsuki AddMonth(int n)
        {
            // Counts months from year 0 so that year carries work. Example: 2024/12 plus 1 gives
            // 24288 + 11 + 1 = 24300, which is 2025 and month 0 + 1, i.e. 2025/1.
            int m = year * 12 + (month - 1) + n;
            return new DRSTsuki(m / 12, m % 12 + 1);
        }

        public object Clone()
        {
            return new DRSTsuki(year, month);
        }

        public override bool Equals(object obj)
        {
            DRSTsuki t = obj as DRSTsuki;
            // A null or non-DRSTsuki argument gives false rather than throwing.
            return !ReferenceEquals(t, null) && t.year == year && t.month == month;
        }

        /// <summary>
        /// YYYYMMなので、年月の前後と大小が一致します。
        /// </summary>
        public override int GetHashCode()
        {
            // Equal year and month give equal YYYYMM, which keeps the hash consistent with Equals.
            return YYYYMM;
        }

        public override string ToString()
        {
            return StrSeireki;
        }

        public static bool operator ==(DRSTsuki a, DRSTsuki b)
        {
            // Two nulls are equal; a null against an instance is not.
            if (ReferenceEquals(a, null)) return ReferenceEquals(b, null);
            return a.Equals(b);
        }

        public static bool operator !=(DRSTsuki a, DRSTsuki b)
        {
            return !(a == b);
        }

        public static bool operator <(DRSTsuki a, DRSTsuki b)
        {
            // Both operands are dereferenced with no null check, so a null operand throws.
            return a.YYYYMM < b.YYYYMM;
        }

        public static bool operator >(DRSTsuki a, DRSTsuki b)
        {
            return a.YYYYMM > b.YYYYMM;
        }
    }
}
