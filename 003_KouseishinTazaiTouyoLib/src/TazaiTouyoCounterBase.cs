/*
 * Shared base for the counters: record code constants, column layout, a printed flag and drawing
 * helpers. GetKTItem finds or adds a patient's entry in a list kept sorted by patient number.
 * PrintCounterSTD draws one section (heading, patient rows through PrintKTItem, rule and total).
 * It returns false whenever the next piece would enter the bottom gap, and the caller's flags let
 * a later page's call resume where it stopped. Positions and heights are in millimetres.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace KouseishinTazaiTouyoLib
{
    public class TazaiTouyoCounterBase
    {
        protected const int TOTAL_KOUSEISHIN_TAZAITOUYO = 30161;
        protected const int SEQ_KOUFUAN_YAKU = 1;
        protected const int SEQ_SUIMIN_YAKU = 2;
        protected const int SEQ_KOUUTSU_YAKU = 3;
        protected const int SEQ_KOUSEISHINBYOU_YAKU = 4;
        protected const int SEQ_REIGAI1_OTHER_IRYOUKIKAN = 5;
        protected const int SEQ_REIGAI2_KIRIKAE = 6;
        protected const int SEQ_REIGAI3_RINJI = 7;
        protected const int SEQ_REIGAI4_YAMUWOENAI = 8;
        protected const int SEQ_KOUSEISHIN_TOUYO = 9;
        protected const int SEQ_KOUFUAN_YAKU_1 = 10;
        protected const int SEQ_SUIMIN_YAKU_1 = 11;
        protected const int SEQ_KOUUTSU_YAKU_1 = 12;
        protected const int SEQ_KOUSEISHINBYOU_YAKU_1 = 13;

        protected const float PNAME_X = 40;
        protected const float RAIINBI_X = 100;
        /// <summary>
        /// Bottom gap in millimetres, the page unit the print handlers set.
        /// </summary>
        protected const float PAGEGAP_BOTTOM = 20;

        /// <summary>
        /// Set by a subclass such as KouseishinCounterH2804 once all its sections are drawn, and
        /// cleared by its ResetPrinted.
        /// </summary>
        protected bool printed = false;

        protected static readonly System.Drawing.Font FONT_100 = new Font("ＭＳ ゴシック", 10);
        protected static readonly System.Drawing.Font FONT_75 = new Font("ＭＳ ゴシック", 7.5f);

        protected static readonly System.Drawing.Pen pen04 = new Pen(Color.Black, 0.4f);

        public bool Printed { get { return printed; } }

        /// <summary>
        /// Linear search by patient number; on a miss a new entry is added and the list re-sorted
        /// ascending, so prints and CSV list patients in number order. The returned reference is
        /// the new entry wherever sorting placed it.
        /// </summary>
        protected KTItem GetKTItem(List<KTItem> aItem, int pidnum)
        {
            for (int pidnumix = 0; pidnumix < aItem.Count; pidnumix++)
            {
                if (aItem[pidnumix].Pidnum == pidnum)
                {
                    return aItem[pidnumix];
                }
            }

            KTItem ktItem = new KTItem(pidnum);

            aItem.Add(ktItem);
            aItem.Sort((l, r) => { return l.Pidnum - r.Pidnum; });

            return ktItem;
        }


        /// <summary>
        /// Example: a 297 mm clip height gives 277, so any cursorY past 277 mm asks for a new page.
        /// </summary>
        protected bool CheckNewPage(System.Drawing.Printing.PrintPageEventArgs e, float cursorY)
        {
            // True when drawing down to cursorY would enter the bottom gap of PAGEGAP_BOTTOM page
            // units.
            // Mono's printer Graphics has no clip bounds; there the page height (1/100 inch to mm)
            // stands in.
            if ((e.Graphics.VisibleClipBounds.IsEmpty ? e.PageBounds.Height * 0.254F : e.Graphics.VisibleClipBounds.Height) - PAGEGAP_BOTTOM < cursorY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Items already marked Printed are skipped, so a call on a new page continues with the
        /// first undrawn patient. The whole wrapped date block must fit before any part of the item
        /// is drawn; if it does not, false is returned and the item stays unprinted.
        /// </summary>
        protected bool PrintKTItem(System.Drawing.Printing.PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width, List<KTItem> list)
        {
            for (int itemix = 0; itemix < list.Count; itemix++)
            {
                if (list[itemix].Printed)
                {
                    continue;
                }

                string raiinbiStr = list[itemix].GetRaiinbiStr();
                // The dates wrap within the column from RAIINBI_X to the right edge, and
                // raiinbiStr comes back with line breaks inserted.
                int linescnt = CountLinesAndSepStr(e, ref raiinbiStr,',', FONT_100, width - (RAIINBI_X - cursorX));
 
                if (CheckNewPage(e, cursorY + e.Graphics.LineHeightMm(FONT_100) * linescnt))
                {
                    return false;
                }

                e.Graphics.DrawStringMm(list[itemix].Pidnum.ToString(), FONT_100, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                e.Graphics.DrawStringMm(list[itemix].Pname, FONT_100, Brushes.Black, new RectangleF(PNAME_X, cursorY, width - (PNAME_X - cursorX), FONT_100.GetHeight(e.Graphics)));
                e.Graphics.DrawStringMm(raiinbiStr, FONT_100, Brushes.Black, new RectangleF(RAIINBI_X, cursorY, width - (RAIINBI_X - cursorX), e.Graphics.LineHeightMm(FONT_100) * linescnt));
 	            cursorY = cursorY + e.Graphics.LineHeightMm(FONT_100) * linescnt;
                list[itemix].Printed = true;
            }
            return true;
        }


        /// <summary>
        /// Counts lines by growing the text one character at a time; when it gets wider than width,
        /// the overflowing character starts the next line. An empty string counts as one line.
        /// </summary>
        private int CountLines(System.Drawing.Printing.PrintPageEventArgs e,string str,System.Drawing.Font font, float width)
        {
            int linecnt = 1;
            string line = "";
            for (int strix = 0; strix < str.Length; strix++)
            {
                line += str[strix];
                if (e.Graphics.MeasureStringMm(line, font).Width > width)
                {
                    line = str[strix].ToString();
                    linecnt++;
                }
            }
            return linecnt;
        }

        /// <summary>
        /// Like CountLines, but on overflow it inserts a line break just after the last separator
        /// at or before the current character, rewrites str through ref and rescans from that
        /// break. The loop's increment steps over the inserted newline, so the new line is measured
        /// from the character after it.
        /// </summary>
        private int CountLinesAndSepStr(System.Drawing.Printing.PrintPageEventArgs e, ref string str, char sepStr, System.Drawing.Font font, float width)
        {
            int linecnt = 1;
            string line = "";
            for (int strix = 0; strix < str.Length; strix++)
            {
                line += str[strix];
                if (e.Graphics.MeasureStringMm(line, font).Width > width)
                {
                    int pixsepchar = str.LastIndexOf(sepStr, strix);
                    str = str.Insert(pixsepchar + 1 ,"\n");
                    strix = pixsepchar+1;

                    line = "";
                    linecnt++;
                }
            }
            return linecnt;
        }

        /// <summary>
        /// Draws the heading once, then patient rows, then a rule with the total (or 該当患者無し when
        /// the list is empty), then a two-line gap. The heading line is reserved on every call,
        /// even on a continuation page where its text is not redrawn. Once bFooterPrinted is set,
        /// further calls return true at once.
        /// </summary>
        protected bool PrintCounterSTD(System.Drawing.Printing.PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width, string header, ref bool bHeaderPrinted, List<KTItem> items, ref bool bFooterPrinted)
        {
            if (bFooterPrinted) { return true; }

            if (!bHeaderPrinted)
            {
                e.Graphics.DrawStringMm(header, FONT_100, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                bHeaderPrinted = true;
            }
            cursorY = cursorY + e.Graphics.LineHeightMm(FONT_100);

            // At least one row must fit below the heading.
            if (CheckNewPage(e, cursorY + e.Graphics.LineHeightMm(FONT_100))) { return false; }
            if (!PrintKTItem(e, ref page, ref cursorX, ref cursorY, width, items)) { return false; }

            // Leaves room for the two pen widths around the rule plus the total line.
            if (CheckNewPage(e, cursorY + e.Graphics.LineHeightMm(FONT_100) + pen04.Width * 2)) { return false; }
            if (!bFooterPrinted)
            {
                cursorY = cursorY + pen04.Width;
                e.Graphics.DrawLine(pen04, cursorX, cursorY, cursorX + width, cursorY);

                cursorY = cursorY + pen04.Width;
                if (items.Count == 0)
                {
                    e.Graphics.DrawStringMm("該当患者無し", FONT_100, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                }
                else
                {
                    e.Graphics.DrawStringMm("計", FONT_100, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                    e.Graphics.DrawStringMm(items.Count.ToString() + "名", FONT_100, Brushes.Black, new RectangleF(PNAME_X, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                }

                bFooterPrinted = true;
            }
            cursorY = cursorY + e.Graphics.LineHeightMm(FONT_100) * 2;
            // A false here, after the footer is done, only pushes the next section to a new page;
            // this section's next call returns true at once.
            if (CheckNewPage(e, cursorY + e.Graphics.LineHeightMm(FONT_100))) 
            {
                return false; 
            }

            return true;
        }

    }
}
