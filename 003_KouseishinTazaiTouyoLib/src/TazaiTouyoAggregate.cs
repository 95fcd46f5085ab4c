/*
 * Builds the report for a month or month range: ReadRdtko finds patients with visits in the range,
 * reads their records and hands each one to every registered counter. The two print methods then
 * lay the counters' lists out on A4 pages. Counters are added with AddCounter before reading;
 * their order is the print order, and the H2804 layout requires counters[0] to be a
 * KouseishinSummary. A print run resets the page number and each counter's printed state. The
 * PrintPage handler then redraws the title, asks each counter to print and requests another page
 * whenever one reports that the page filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace KouseishinTazaiTouyoLib
{
    public class TazaiTouyoAggregate
    {
        /// <summary>
        /// Base year of the visit code: make_cvisit counts years from 1985, which is 85 once 1900
        /// is taken off.
        /// </summary>
        public static readonly int STD_YEAR = 85;

        private List<ITazaiTouyoCounter> counters = new List<ITazaiTouyoCounter>();
        private int page = 1;

        private float cursorX;
        private float cursorY;
        private float width;

        /// <summary>
        /// Year times 100 plus month, e.g. 201604; a YYYYMMEnd of 0 or less means a single month.
        /// </summary>
        private int YYYYMM;
        private int YYYYMMEnd;

        /// <summary>
        /// Column x positions in millimetres, as the PrintPage handlers switch the page unit to
        /// millimetres.
        /// </summary>
        protected const float PNAME_X = 40;
        protected const float RAIINBI_X = 100;
        
        /// <summary>
        /// Margins in millimetres, added to the printable area's origin and taken off its width.
        /// </summary>
        private static readonly float TOP_YOHAKU = 5;
        private static readonly float LEFT_YOHAKU = 5;
        private static readonly float RIGHT_YOHAKU = 15;

        private static readonly System.Drawing.Font FONT_130 = new Font("ＭＳ ゴシック", 13);
        private static readonly System.Drawing.Font FONT_100 = new Font("ＭＳ ゴシック", 10);
        private static readonly System.Drawing.Font FONT_75 = new Font("ＭＳ ゴシック", 7.5f);

        public TazaiTouyoAggregate(int YYYYMM, int YYYYMMEnd)
        {
            this.YYYYMM = YYYYMM;
            this.YYYYMMEnd = YYYYMMEnd;
        }

        public void AddCounter(ITazaiTouyoCounter counter)
        {
            counters.Add(counter);
        }


        /// <summary>
        /// Uses its own month arguments, which may differ from the constructor's values that the
        /// titles use. Example for 201604: make_cvisit(2016,4,1) is 96008 and
        /// make_cvisit(2016,4,31) is 96248. Adding 7 gives 96255, one below 96256 where the next
        /// month starts, so day 31 and its low three bits are all inside the range.
        /// </summary>
        public void ReadRdtko(int YYYYMM, int YYYYMMEnd)
        {
            LogPrinter.OutputLog("ReadRdtko 1 table=comeh.dbf");
            int minCvisit = make_cvisit(YYYYMM / 100, YYYYMM % 100, 1);
            int maxCvisit = make_cvisit(YYYYMM / 100, YYYYMM % 100, 31) + 7;
            if (YYYYMMEnd > 0)
            {
                maxCvisit = make_cvisit(YYYYMMEnd / 100, YYYYMMEnd % 100, 31) + 7;
            }

            //cvisit(3byte)+00000000
            PantbObjectSingle pantb = PantbObjectSingle.GetInstance();
            pantb.OpenDB("comeh.dbf", "cvisitp.ndx");
            pantb.AttachIndex("cvisitp.ndx");

            // The index key is the 3-byte visit code followed by three more bytes, so the range
            // spans every record of the period: for 201604 it reads 0x017708000000-0x0177FFFFFFFF.
            string key = string.Format("0x{0:X6}000000-0x{1:X6}FFFFFF", minCvisit, maxCvisit);

            pantb.SetKeyValueAndKeyLength(key, 6);

            LogPrinter.OutputLog("ReadRdtko 2");

            int recs = pantb.Select(1);
            List<int> personList = new List<int>();

            // The loop keeps calling Select(2) while it reports a positive record count, reading
            // that many records from the top each time.
            while (recs > 0)
            {
                pantb.MoveTop();

                for (int recsix = 0; recsix < recs; recsix++)
                {
                    string result = pantb.GetFields();
                    string cidnum = PantbObject.GetFieldValue("CIDNUM", ref result);
                    // A CIDNUM that is not a number throws here and ends the whole read. Each
                    // patient is kept once, in order of first appearance.
                    int pidnum = int.Parse(cidnum);

                    if (!personList.Contains(pidnum))
                    {
                        personList.Add(pidnum);
                    }
                    pantb.MoveNext();
                }

                recs = pantb.Select(2);
            }
            pantb.CloseDB();

            LogPrinter.OutputLog("ReadRdtko 3 personList.Count=" + personList.Count.ToString());

            // dbix -1 opens rdtyou40, 0 opens rdtko, and 1 to 255 open rdtko001 to rdtko255; a
            // table that fails to open is skipped.
            for (int dbix = -1; dbix < 256; dbix++)
            {
                string dbtable = "rdtko";
                if (dbix == -1)
                {
                    dbtable = "rdtyou40";
                }
                else if (dbix > 0)
                {
                    dbtable = dbtable + string.Format("{0:D3}", dbix);
                }

                int ret = pantb.OpenDB(dbtable + ".dbf", dbtable + ".ndx");
                if (ret != 0)
                {
                    continue;
                }
                LogPrinter.OutputLog("ReadRdtko " + dbtable);

                pantb.AttachIndex(dbtable + ".ndx");
                // Tables with a KEY1 field are keyed by the patient number as 8 space-padded
                // characters: 123 becomes "     123" and the key 0x2020202020313233. Otherwise the
                // key is the 4-byte number, 0x0000007B.
                bool _ADDfieldValid = (pantb.GetFieldInfo().IndexOf("KEY1") != -1);
                for (int pix = 0; pix < personList.Count; pix++)
                {
                    int pidnum = personList[pix];

                    if (_ADDfieldValid)
                    {
                        key = "0x";
                        string str = pidnum.ToString();
                        str = str.PadLeft(8, ' ');
                        for (int strix = 0; strix < str.Length; strix++)
                        {
                            int wk2 = (int)(char)str[strix];
                            key = key + string.Format("{0:X2}", wk2);
                        }
                        pantb.SetKeyValueAndKeyLength(key, 8);
                    }
                    else
                    {
                        key = string.Format("0x{0:X8}", pidnum);
                        pantb.SetKeyValueAndKeyLength(key, 4);
                    }



                    recs = pantb.Select(1);

                    while (recs > 0)
                    {
                        LogPrinter.OutputLog("ReadRdtko pidnum=" + pidnum.ToString() + " recs=" + recs.ToString());
                        pantb.MoveTop();

                        for (int recsix = 0; recsix < recs; recsix++)
                        {
                            string result = pantb.GetFields();

                            // With the setting at 0, records with YOUSHI 31 to 34 are passed over;
                            // MoveNext runs before continue so the cursor still advances.
                            if (DrsIni.Settings.Youshiki40CountRousai == 0)
                            {
                                string youshiki = PantbObject.GetFieldValue("YOUSHI", ref result);
                                int youshikiNo = int.Parse(youshiki);
                                if (youshikiNo == 31
                                    || youshikiNo == 32
                                    || youshikiNo == 33
                                    || youshikiNo == 34)
                                {
                                    pantb.MoveNext();
                                    continue;
                                }
                            }

                            string cvisit = PantbObject.GetFieldValue("CVISIT", ref result);
                            int cVisit = int.Parse(cvisit);

                            // The patient key alone selects all of a patient's records, so the
                            // visit range is checked again here.
                            if (minCvisit <= cVisit && cVisit <= maxCvisit)
                            {
                                string id3 = PantbObject.GetFieldValue("ID3", ref result);
                                string ncode = PantbObject.GetFieldValue("NCODE", ref result);
                                string seq = PantbObject.GetFieldValue("SEQ", ref result);
                                int id3int = int.Parse(id3);
                                int ncodeint = int.Parse(ncode);
                                int seqint = int.Parse(seq);
                                // Every counter sees every record and filters it itself, as
                                // KouseishinCounterH2804.InputRdtko does.
                                foreach (ITazaiTouyoCounter counter in counters)
                                {
                                    counter.InputRdtko(pidnum, cVisit, id3int, ncodeint, seqint);
                                }
                            }
                            pantb.MoveNext();
                        }
                        recs = pantb.Select(2);
                    }
                }

                pantb.CloseDB();

                pantb.Zap();

                // So the rdtko tables are read only when rdtyou40 cannot be opened; once it opens,
                // no other table is read.
                if(dbix == -1)
                {
                    //rdtyou40をreadしたらループを抜ける
                    break;
                }

            }

            LogPrinter.OutputLog("ReadRdtko 4");
        }

        /// <summary>
        /// Each run starts at page 1 with all counters reset. pd.Print raises pd_PrintPage once per
        /// page for as long as the handler sets HasMorePages.
        /// </summary>
        public void PrintDocument()
        {
            PrintDocument pd = new PrintDocument();

            page = 1;
            for (int counterix = 0; counterix < counters.Count; counterix++)
            {
                counters[counterix].ResetPrinted();
            }

            // A null or empty name leaves the default printer in place.
            if (Main.PrinterNameS != null && Main.PrinterNameS != "")
            {
                pd.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                pd.PrinterSettings.PrinterName = Main.PrinterNameS;
            }

            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);


            //用紙設定
            foreach (PaperSize paper in pd.PrinterSettings.PaperSizes)
            {
                // Mono lists the CUPS sizes as Custom (its A4 is 826x1169): there the name tells A4.
                if (paper.Kind == PaperKind.A4 || paper.PaperName == "A4")
                {
                    // Setting RawKind makes a size matched only by its name report Kind A4, so the
                    // check below accepts it.
                    paper.RawKind = (int)PaperKind.A4;
                    pd.DefaultPageSettings.PaperSize = paper;
                    break;
                }
            }
            // The exception is not handled here and reaches the caller before anything is printed.
            if (pd.DefaultPageSettings.PaperSize.Kind != PaperKind.A4)
            {
                throw new Exception("A4が印刷できないプリンタです。");
            }

            pd.DefaultPageSettings.Landscape = false;

            //印刷
            pd.Print();

        }

        /// <summary>
        /// Same setup as PrintDocument, with the summary-and-breakdown page handler.
        /// </summary>
        public void PrintDocumentH2804()
        {
            PrintDocument pd = new PrintDocument();

            page = 1;
            for (int counterix = 0; counterix < counters.Count; counterix++)
            {
                counters[counterix].ResetPrinted();
            }

            if (Main.PrinterNameS != null && Main.PrinterNameS != "")
            {
                pd.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                pd.PrinterSettings.PrinterName = Main.PrinterNameS;
            }

            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPageH2804);

            //用紙設定
            foreach (PaperSize paper in pd.PrinterSettings.PaperSizes)
            {
                // Mono lists the CUPS sizes as Custom (its A4 is 826x1169): there the name tells A4.
                if (paper.Kind == PaperKind.A4 || paper.PaperName == "A4")
                {
                    paper.RawKind = (int)PaperKind.A4;
                    pd.DefaultPageSettings.PaperSize = paper;
                    break;
                }
            }
            if (pd.DefaultPageSettings.PaperSize.Kind != PaperKind.A4)
            {
                throw new Exception("A4が印刷できないプリンタです。");
            }

            pd.DefaultPageSettings.Landscape = false;

            //印刷
            pd.Print();

        }

        /// <summary>
        /// Handles one page. The printable area is in 1/100 inch, so 0.254 turns it into
        /// millimetres: an X of 25 becomes 6.35 mm, and the 5 mm margin makes it 11.35. The title
        /// is drawn on every page, and counters already done return true at once from their printed
        /// state.
        /// </summary>
        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //単位をmmに設定
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            //印刷
            bool navi = true;

            cursorX = PrintableArea(e).X * 0.254F + LEFT_YOHAKU;
            cursorY = PrintableArea(e).Y * 0.254F + TOP_YOHAKU; ;
            width = PrintableArea(e).Width * 0.254F - RIGHT_YOHAKU;

            //タイトル等
            PrintTitle(e, ref page, ref cursorX, ref cursorY);

            for (int counterix = 0; counterix < counters.Count; counterix++)
            {
                navi = navi && counters[counterix].PrintDocument(e, ref page, ref cursorX, ref cursorY, width);
                if (!navi) { break; }
            }

            // If every counter finished, HasMorePages stays false and the job ends.
            if (!navi)
            {
                KaiPage(e, ref page, ref cursorX, ref cursorY);
                e.HasMorePages = true;
                return;
            }
        }


        /// <summary>
        /// While counters[0] has not finished, the page gets the summary title without column
        /// headings; later pages get the breakdown title with them. counters[0] is cast to
        /// KouseishinSummary, so any other type there throws.
        /// </summary>
        private void pd_PrintPageH2804(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //単位をmmに設定
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            //印刷
            bool navi = true;

            cursorX = PrintableArea(e).X * 0.254F + LEFT_YOHAKU;
            cursorY = PrintableArea(e).Y * 0.254F + TOP_YOHAKU; ;
            width = PrintableArea(e).Width * 0.254F - RIGHT_YOHAKU;

            //タイトル等
            if (counters[0].Printed)
            {
                PrintTitleH2804(e, ref page, ref cursorX, ref cursorY, false);
            }
            else
            {
                PrintTitleH2804(e, ref page, ref cursorX, ref cursorY, true);
            }

            for (int counterix = 0; counterix < counters.Count; counterix++)
            {
                navi = navi && counters[counterix].PrintDocument(e, ref page, ref cursorX, ref cursorY, width);

                if (counterix == 0)
                {
                    // When the summary reports NoDetailPrint, the job ends after the first counter
                    // and the others are never drawn.
                    KouseishinSummary summary = (KouseishinSummary)counters[0];
                    if (summary.NoDetailPrint)
                    { e.HasMorePages = false;
                      return;
                    }
                }

                if (!navi) { break; }
            }

            if (!navi)
            {
                KaiPage(e, ref page, ref cursorX, ref cursorY);
                e.HasMorePages = true;
                return;
            }
        }

        /// <summary>
        /// The printable area in 1/100 inch. Mono gives an empty one, so there the whole page stands in.
        /// </summary>
        private static RectangleF PrintableArea(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // PageBounds is also in 1/100 inch, so callers apply the same 0.254 factor either way.
            return e.PageSettings.PrintableArea.IsEmpty ? (RectangleF)e.PageBounds : e.PageSettings.PrintableArea;
        }

        /// <summary>
        /// Moves to the next page: bumps the page number, asks for another page and puts the cursor
        /// back at the top-left margin.
        /// </summary>
        protected void KaiPage(System.Drawing.Printing.PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY)
        {
            page = page + 1;
            e.HasMorePages = true;

            cursorX = PrintableArea(e).X * 0.254F + LEFT_YOHAKU;
            cursorY = PrintableArea(e).Y * 0.254F + TOP_YOHAKU;
            width = PrintableArea(e).Width * 0.254F - RIGHT_YOHAKU;

        }
        /// <summary>
        /// Example: YYYYMM 201604 gives the suffix "(2016年4月)", and adding YYYYMMEnd 201606 gives
        /// "(2016年4月～2016年6月)". The heading takes two title lines and the column row two body lines
        /// of height, which sets where the counters start.
        /// </summary>
        protected void PrintTitle(System.Drawing.Printing.PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY)
        {
            using (StringFormat  sf = new StringFormat())
            {

                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;

                string titleStart; 

                titleStart = string.Format("({0}年{1}月)", YYYYMM / 100 , YYYYMM % 100);
                if(YYYYMMEnd > 0)
                {
                    titleStart = string.Format("({0}年{1}月～{2}年{3}月)", YYYYMM / 100, YYYYMM % 100, YYYYMMEnd / 100, YYYYMMEnd % 100);
                }

                e.Graphics.DrawStringMm("向精神薬多剤投与に係る報告書" + titleStart,
                                        FONT_130, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_130.GetHeight(e.Graphics)), sf);

                cursorY = cursorY + FONT_130.GetHeight(e.Graphics) * 2;

                e.Graphics.DrawStringMm("患者番号", FONT_100, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                // Name and date columns start at fixed x positions, so their widths are cut by how
                // far those lie right of cursorX.
                e.Graphics.DrawStringMm("患者氏名", FONT_100, Brushes.Black, new RectangleF(PNAME_X, cursorY, width - (PNAME_X - cursorX), FONT_100.GetHeight(e.Graphics)));
                e.Graphics.DrawStringMm("該当する来院日", FONT_100, Brushes.Black, new RectangleF(RAIINBI_X, cursorY, width - (RAIINBI_X - cursorX), FONT_100.GetHeight(e.Graphics)));

                cursorY = cursorY + FONT_100.GetHeight(e.Graphics) * 2;
            }
        }
        /// <summary>
        /// isHeader true draws the summary title and omits the column row, but the cursor still
        /// moves down by that row's two lines.
        /// </summary>
        protected void PrintTitleH2804(System.Drawing.Printing.PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, bool isHeader)
        {
            using (StringFormat sf = new StringFormat())
            {

                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;

                string titleStart;

                titleStart = string.Format("({0}年{1}月)", YYYYMM / 100, YYYYMM % 100);
                string title = "内訳";
                if (isHeader)
                {
                    title = "サマリ";
                }

                if (YYYYMMEnd > 0)
                {
                    titleStart = string.Format("({0}年{1}月～{2}年{3}月)", YYYYMM / 100, YYYYMM % 100, YYYYMMEnd / 100, YYYYMMEnd % 100);
                }

                e.Graphics.DrawStringMm("向精神薬多剤投与に係る報告書・" + title + titleStart,
                                        FONT_130, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_130.GetHeight(e.Graphics)), sf);

                cursorY = cursorY + FONT_130.GetHeight(e.Graphics) * 2;

                if (!isHeader)
                {
                    e.Graphics.DrawStringMm("患者番号", FONT_100, Brushes.Black, new RectangleF(cursorX, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                    e.Graphics.DrawStringMm("患者氏名", FONT_100, Brushes.Black, new RectangleF(PNAME_X, cursorY, width - (PNAME_X - cursorX), FONT_100.GetHeight(e.Graphics)));
                    e.Graphics.DrawStringMm("該当する来院日", FONT_100, Brushes.Black, new RectangleF(RAIINBI_X, cursorY, width - (RAIINBI_X - cursorX), FONT_100.GetHeight(e.Graphics)));
                }

                cursorY = cursorY + FONT_100.GetHeight(e.Graphics) * 2;
            }
        }


        /// <summary>
        /// Packs a date into one integer: months since January 1985 times 256, plus day times 8,
        /// leaving the low three bits free. year may be full (2016) or already less 1900 (116).
        /// Example: 2016-04-01 gives 31 years and (31*12+3)*256+8 = 96008.
        /// </summary>
        public static int make_cvisit(int year, int month, int day)
        {
            if (year > 1900)
            {
                year = year - 1900;
            }
            year = year - STD_YEAR;
            return ((year * 12 + (month - 1)) * 256) + (day * 8);
        }
    }
}
