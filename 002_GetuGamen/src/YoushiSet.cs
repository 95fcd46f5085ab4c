/*
 * Collects the sheets of one sheet kind and answers for them as one billing item. AddYoushiItem
 * filters a list down to the sheets whose Kind matches, and the receipt lists, receipt categories,
 * counters, last calculation date and patient checks all combine the per-sheet results. Only the
 * counts based on the electronic DB are summed here, apart from Kensuu and MishoriKensuuOnlyKami.
 */
using System;
using System.Collections.Generic;

namespace GetuGamen
{
    /// <summary>
    /// 1つのレセプト種類(請求先)にまとめた用紙の一覧です。件数は用紙ごとの件数の合計です。
    /// </summary>
    public class YoushiSet : SeikyuItem
    {
        /// <summary>
        /// Fixed at construction; it decides which sheets AddYoushiItem accepts and what IsDPC
        /// returns.
        /// </summary>
        private YoushiKind kind;
        private List<YoushiItem> items = new List<YoushiItem>();

        public YoushiSet(YoushiKind kind)
        {
            this.kind = kind;
        }

        public YoushiKind Kind
        {
            get { return kind; }
        }

        public string SetName
        {
            get { return Funcs.GetKindName(kind); }
        }

        /// <summary>
        /// 一覧のうち、この種類の用紙だけを加えます。
        /// </summary>
        public void AddYoushiItem(List<YoushiItem> list)
        {
            foreach (YoushiItem item in list)
            {
                // item.Kind already includes the Yamanashi remapping, so a Yamanashi copy sheet
                // lands only in a Yamanashi set. Contains stops the same sheet from being added
                // twice when lists are passed again.
                if (item.Kind == kind && !items.Contains(item))
                {
                    items.Add(item);
                }
            }
        }

        public YoushiItem[] YoushiItems
        {
            get { return items.ToArray(); }
        }

        public ReceptElement[] Recepts
        {
            get
            {
                List<ReceptElement> list = new List<ReceptElement>();
                foreach (YoushiItem item in items)
                {
                    // Receipts come out in sheet order, then in each sheet's insertion order.
                    list.AddRange(item.Recepts);
                }
                return list.ToArray();
            }
        }

        public int[] RecekubunList
        {
            get
            {
                List<int> list = new List<int>();
                foreach (YoushiItem item in items)
                {
                    foreach (int r in item.RecekubunList)
                    {
                        // Merges the per-sheet lists without duplicates. Example: sheets with [1,
                        // 3] and [3, 5] give [1, 3, 5].
                        if (!list.Contains(r)) list.Add(r);
                    }
                }
                list.Sort();
                return list.ToArray();
            }
        }

        private int Sum(Func<YoushiItem, int> f)
        {
            int n = 0;
            foreach (YoushiItem item in items)
            {
                // With no sheets the sum is 0.
                n += f(item);
            }
            return n;
        }

        public int Kensuu { get { return Sum(i => i.Kensuu); } }
        public int KeisanzumiKensuuDensan { get { return Sum(i => i.KeisanzumiKensuuDensan); } }
        /// <summary>
        /// This sums the Densan count of receipts calculated as carried over; there is no Kami
        /// variant at set level.
        /// </summary>
        public int KeisanzumiTsukiokuri { get { return Sum(i => i.KeisanzumiTsukiokuriDensan); } }
        public int HenkouKensuuDensan { get { return Sum(i => i.HenkouKensuuDensan); } }
        public int MishoriKensuuDensan { get { return Sum(i => i.MishoriKensuuDensan); } }
        public int MishoriKensuuOnlyKami { get { return Sum(i => i.MishoriKensuuOnlyKami); } }

        public DateTime GetLastCalcDate(bool isFDMO)
        {
            DateTime last = new DateTime(0);
            foreach (YoushiItem item in items)
            {
                DateTime d = item.GetLastCalcDate(isFDMO);
                // The result is the latest of the sheets' dates, or the zero-tick date when no
                // sheet has a calculated receipt.
                if (d > last) last = d;
            }
            return last;
        }

        public bool CheckPidnum(int pidnum)
        {
            foreach (YoushiItem item in items)
            {
                if (item.CheckPidnum(pidnum)) return true;
            }
            return false;
        }

        public bool IsDPC()
        {
            // Tests the set's own kind rather than each sheet's Kind, which gives the same answer
            // because AddYoushiItem only accepts sheets of that kind.
            return kind == YoushiKind.KOKUHO_KOUKI_DPC || kind == YoushiKind.SHAHO_DPC;
        }

        public bool CheckOverWrite(ReceptElement re)
        {
            foreach (YoushiItem item in items)
            {
                // True as soon as any one sheet would be overwritten.
                if (item.CheckOverWrite(re)) return true;
            }
            return false;
        }
    }
}
