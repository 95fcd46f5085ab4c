/*
 * Sorts patients into lists by seq 5 to 8 of the total code and prints the seq 5, 6 and 7 lists,
 * each under its own heading. Each printed group has its own header and footer flag. These flags
 * are kept across calls, so printing can stop at the end of a page and carry on in the next call.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace KouseishinTazaiTouyoLib
{
    public class KouseishinReigaiCounter : TazaiTouyoCounterBase, ITazaiTouyoCounter
    {
        protected List<KTItem> other = new List<KTItem>();
        protected List<KTItem> kirikae = new List<KTItem>();
        protected List<KTItem> rinji = new List<KTItem>();
        protected List<KTItem> yamuwoenai = new List<KTItem>();
        /// <summary>
        /// One entry per printed group, in the same order as header and as the list array in
        /// PrintDocument.
        /// </summary>
        bool[] bHeaderPrinted = new bool[3];
        bool[] bFooterPrinted = new bool[3];
        string[] header = new string[] { "・他の医療機関ですでに、向精神薬多剤投与されていた患者", "・薬剤の切り替えのため向精神薬多剤投与となっている患者", "・臨時投与のため向精神薬多剤投与となっている患者" };

        public void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq)
        {
            if (id3 == 0xff &&
                ncode == TOTAL_KOUSEISHIN_TAZAITOUYO)
            {
                // Any seq outside 5 to 8 is dropped.
                switch (seq)
                {
                    case 5:
                        GetKTItem(other, pidnum).AddCvisit(cvisit);
                        break;
                    case 6:
                        GetKTItem(kirikae, pidnum).AddCvisit(cvisit);
                        break;
                    case 7:
                        GetKTItem(rinji, pidnum).AddCvisit(cvisit);
                        break;
                    case 8:
                        GetKTItem(yamuwoenai, pidnum).AddCvisit(cvisit);
                        break;
                }
            }
        }

        public int Kensuu
        {
            // Sums the sizes of the three printed lists.
            get { return other.Count + kirikae.Count + rinji.Count; }
        }

       public bool PrintDocument(PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width)
        {
            if (printed == true)
            {
                return true;
            }
            // This order must match header: other, kirikae, rinji.
            List<KTItem>[] ktis = new List<KTItem>[] 
            {
                other, kirikae, rinji
            };
            for (int i = 0; i < 3; i++)
            {
                // False means the page is full. The next call starts the loop at group 0 again,
                // and groups already handled carry their progress in their ref flags and in the
                // items' Printed marks.
                if (!PrintCounterSTD(e, ref page, ref cursorX, ref cursorY, width, header[i], ref bHeaderPrinted[i], ktis[i], ref bFooterPrinted[i]))
                {
                    return false;
                }
            }
            printed = true;
            return true;
        }
        /// <summary>
        /// Returns all three printed groups and their flags to unprinted, so a new print run starts
        /// over.
        /// </summary>
        public void ResetPrinted()
        {
            printed = false;
            foreach (KTItem item in other)
            {
                item.Printed = false;
            }
            foreach (KTItem item in kirikae)
            {
                item.Printed = false;
            }
            foreach (KTItem item in rinji)
            {
                item.Printed = false;
            }
            for (int i = 0; i < bHeaderPrinted.Length; i++)
            {
                bHeaderPrinted[i] = false;
            }
            for (int i = 0; i < bFooterPrinted.Length; i++)
            {
                bFooterPrinted[i] = false;
            }
        }
    }
}
