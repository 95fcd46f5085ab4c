/*
 * One paper entry (id, equivalent id, name) together with static lookups over each month's entry
 * list. GetList builds a month's PaperNameTableCollection on first use and caches it. Both
 * GetPaperNameTable overloads scan that list, one by id and one by name or heading text.
 * GetYoushiKind uses DefaultTsuki rather than the month the entry was loaded for.
 */
using System;
using System.Collections.Generic;

namespace GetuGamen
{
    /// <summary>
    /// 用紙番・用紙名・同等用紙番の組です。月ごとの一覧はPaperNameTableCollection(SBFutan.dll)から
    /// 作り、月ごとに一度だけ読みます。
    /// </summary>
    public class PaperNameTable
    {
        /// <summary>
        /// Keyed by month, so lookups depend on DRSTsuki equality and hashing. The shown code only
        /// adds entries, so a month loaded once stays cached.
        /// </summary>
        private static Dictionary<DRSTsuki, PaperNameTableCollection> collections = new Dictionary<DRSTsuki, PaperNameTableCollection>();

        /// <summary>
        /// 月の指定がないときに使う月。請求年月の入力(UCYoushiList.SetCurrentMonth)で変わります。
        /// </summary>
        public static DRSTsuki DefaultTsuki = new DRSTsuki(DateTime.Now.Year, DateTime.Now.Month);

        private int paperid;
        private int samepaperid;
        private string name;

        public PaperNameTable(int paperid, int samepaperid, string name)
        {
            this.paperid = paperid;
            this.samepaperid = samepaperid;
            this.name = name;
        }

        public int PaperId { get { return paperid; } }
        public string PaperName { get { return name; } }
        public int SamePaperId { get { return samepaperid; } }

        public YoushiKind GetYoushiKind()
        {
            return Funcs.GetYoushiKind(paperid, DefaultTsuki);
        }

        private static List<PaperNameTable> GetList(DRSTsuki tsuki)
        {
            PaperNameTableCollection c;
            if (!collections.TryGetValue(tsuki, out c))
            {
                c = new PaperNameTableCollection(tsuki);
                // Stores a clone as the key, so the dictionary does not hold the caller's DRSTsuki
                // object.
                collections[(DRSTsuki)tsuki.Clone()] = c;
            }
            return c.List;
        }

        /// <summary>
        /// その月の用紙番の表を返します。ないときはnullです。
        /// </summary>
        public static PaperNameTable GetPaperNameTable(int paperid, DRSTsuki tsuki)
        {
            // Linear scan that returns the first entry with this id.
            foreach (PaperNameTable t in GetList(tsuki))
            {
                if (t.paperid == paperid)
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// 用紙名、または用紙名の後に空白と区分が続く見出し行("用紙名 1")から表を返します。
        /// 複数当たるときは長い用紙名を取ります。ないときはnullです。
        /// </summary>
        public static PaperNameTable GetPaperNameTable(string str, DRSTsuki tsuki)
        {
            if (str == null)
            {
                return null;
            }
            string s = str.Trim();
            PaperNameTable found = null;
            foreach (PaperNameTable t in GetList(tsuki))
            {
                if (string.IsNullOrEmpty(t.name))
                {
                    continue;
                }
                // The name must match exactly or be followed by a space. For names "X" and "X Y",
                // input "X Y 2" matches both, and the check below keeps the longer "X Y".
                if (s == t.name || s.StartsWith(t.name + " "))
                {
                    if (found == null || t.name.Length > found.name.Length)
                    {
                        found = t;
                    }
                }
            }
            return found;
        }
    }
}
