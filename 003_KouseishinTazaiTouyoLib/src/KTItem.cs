/*
 * Gathers, for one patient number, the distinct visit codes seen for it and turns them into
 * printable text. Visit codes are packed integers unpacked by re_cvisit; the patient name is read
 * lazily from person.dbf through the shared PantbObjectSingle and cached for all items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace KouseishinTazaiTouyoLib
{
    public class KTItem : ICloneable
    {
        private int pidnum;
        private bool printed;
        private List<int> cvisit = new List<int>();
        /// <summary>
        /// Shared by every KTItem, so each patient number is read from the database at most once;
        /// the empty name returned for a missing record is cached as well.
        /// </summary>
        private static Dictionary<int, string> pnameList = new Dictionary<int, string>();
        private static readonly int STD_YEAR = 85;
        private static readonly int MASK_COMEH_DAY = 0xFF;

        public KTItem(int pidnum)
        {
            this.pidnum = pidnum;
        }

        public int Pidnum
        {
            get { return pidnum; }
        }
        public bool Printed
        {
            get { return printed; }
            set { printed = value; }
        }

        /// <summary>
        /// Keeps the list free of duplicates and sorted; because the month count sits above the day
        /// bits, ascending numbers are also date order.
        /// </summary>
        public void AddCvisit(int cvisit)
        {
            if (!this.cvisit.Contains(cvisit))
            {
                this.cvisit.Add(cvisit);
                this.cvisit.Sort();
            }
        }

        public string Pname
        {
            get
            {
                if (pnameList.ContainsKey(pidnum))
                {
                    return pnameList[pidnum];
                }
                pnameList[pidnum] = ReadPname(pidnum);
                return pnameList[pidnum];
            }
        }

        private string ReadPname(int pidnum)
        {
            PantbObjectSingle pantb = PantbObjectSingle.GetInstance();
            pantb.OpenDB("person.dbf", "pidnum.ndx");
            pantb.AttachIndex("pidnum.ndx");
            // Six hex digits match the key length of 3 bytes.
            string keyValue = String.Format("0x{0:X6}", pidnum);
            pantb.SetKeyValueAndKeyLength(keyValue, 3);
            string pname = "";
            int recs = pantb.Select(1);
            if (recs > 0)
            {
                pantb.MoveTop();
                string sField = pantb.GetFields();
                pname = PantbObject.GetFieldValue("PNAME", ref sField).Trim('"', ' ');
            }
            pantb.CloseDB();
            return pname;
        }

        public override string ToString()
        {
            string line = string.Format("{0, 8} {1, 20}  ", pidnum, Pname);
            string days = "";
            for (int i = 0; i < cvisit.Count; i++)
            {
                int year, month, day;
                re_cvisit((uint)cvisit[i], out year, out month, out day);
                if (i != 0)
                {
                    days += ", ";
                }
                days = days + day + "日";
            }
            line += days;
            return line;
        }

        /// <summary>
        /// A month is written only when it changes; prevMonth starts at 0, which no decoded month
        /// equals, so the first date always carries one. Example: April 28, April 30 and May 2 give
        /// "4月28日,30日,5月2日".
        /// </summary>
        public string GetRaiinbiStr()
        {
            string str = "";
            int prevMonth = 0;
            for (int i = 0; i < cvisit.Count; i++)
            {
                int year, month, day;
                re_cvisit((uint)cvisit[i], out year, out month, out day);
                if (i != 0)
                {
                    str += ",";
                }
                if (prevMonth != month)
                {
                    str = str + month + "月";
                    prevMonth = month;
                }
                str = str + day + "日";
            }
            return str;
        }

        /// <summary>
        /// Bits above 8 count months from STD_YEAR and bits 3 to 7 hold the day. Example: 102480
        /// &gt;&gt; 8 = 400, so year = 400 / 12 + 85 = 118 and month = 400 % 12 + 1 = 5; the low
        /// byte 80 &gt;&gt; 3 gives day 10.
        /// </summary>
        public static void re_cvisit(uint cvisit, out int year, out int month, out int day)
        {
            year = (int)((cvisit >> 8) / 12) + STD_YEAR;
            month = (int)((cvisit >> 8) % 12) + 1;
            day = (int)((cvisit & (uint)MASK_COMEH_DAY) >> 3);
        }

        /// <summary>
        /// The copy gets its own visit list holding the same codes, so adding to one later leaves
        /// the other as it was.
        /// </summary>
        public object Clone()
        {
            KTItem item = new KTItem(pidnum);
            item.cvisit.AddRange(cvisit);
            item.printed = printed;
            return item;
        }
    }
}
