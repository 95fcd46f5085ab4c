/*
 * Keeps the patients whose record is seq 9 of the total code in one list and prints that list
 * under a single heading. Its state persists between page calls, so it remembers what has already
 * been printed.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace KouseishinTazaiTouyoLib
{
    class KouseishinCounter : TazaiTouyoCounterBase,ITazaiTouyoCounter
    {
        bool bHeaderPrinted = false;
        bool bFooterPrinted = false;
        List<KTItem> items = new List<KTItem>();

        public void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq)
        {
            // Only records with id3 0xff, the shared total code and seq 9 are kept; every other
            // record is ignored.
            if (id3 == 0xff &&
                ncode == TOTAL_KOUSEISHIN_TAZAITOUYO &&
                seq == 9)
            {
                KTItem item = GetKTItem(items, pidnum);
                item.AddCvisit(cvisit);
            }
        }

        public int Kensuu
        {
            get { return items.Count; }
        }

        public bool PrintDocument(PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width)
        {
            // Once the list is fully printed, later calls for further pages draw nothing and
            // report done.
            if (printed == true)
            {
                return true;
            }
            // The header and footer flags are passed by ref, so a page break inside the list keeps
            // their state for the next call; false means the page ran out.
            if (!PrintCounterSTD(e, ref page, ref cursorX, ref cursorY, width, "・向精神薬の投与を受けている患者", ref bHeaderPrinted, items, ref bFooterPrinted))
            {
                return false;
            }
            printed = true;
            return true;
        }
        /// <summary>
        /// Clears every printed mark so the list can be printed again from the start.
        /// </summary>
        public void ResetPrinted()
        {
            printed = false;
            foreach (KTItem item in items)
            {
                item.Printed = false;
            }
            bHeaderPrinted = false;
            bFooterPrinted = false;
        }
    }
}
