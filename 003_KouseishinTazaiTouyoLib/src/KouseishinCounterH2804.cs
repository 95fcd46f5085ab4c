/*
 * Gathers, per patient, the visit codes of psychotropic multi-drug records into four lists, then
 * prints them or exports them as four sections. TazaiTouyoAggregate feeds every record to
 * InputRdtko, which keeps only id3 255 with the total code and sorts records by seq.
 * Antidepressant and antipsychotic records each go to their own list and also to the combined one.
 * PrintDocument draws the sections in fixed order through PrintCounterSTD and may stop mid-section
 * when the page fills. The per-section flags and each item's Printed flag let the next page resume
 * there, and ResetPrinted clears them before a new run.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace KouseishinTazaiTouyoLib
{
    public class KouseishinCounterH2804 : TazaiTouyoCounterBase, ITazaiTouyoCounter
    {
        /// <summary>
        /// A patient with both antidepressant and antipsychotic records appears here once, because
        /// GetKTItem returns the existing entry and only the visit is added.
        /// </summary>
        protected List<KTItem> kouutsuorkouseishinbyou = new List<KTItem>();
        protected List<KTItem> kouutsu = new List<KTItem>();
        protected List<KTItem> kouseishinbyou = new List<KTItem>();
        protected List<KTItem> touyo = new List<KTItem>();

        /// <summary>
        /// Indexed like header and the items array in PrintDocument; they persist across PrintPage
        /// calls so a section split over pages gets its heading and total line only once.
        /// </summary>
        private bool[] bShoukeiHeaderPrinted = new bool[4];
        private bool[] bShoukeiFooterPrinted = new bool[4];

        private string[] header = { 
	        "・①向精神薬の投与を受けている患者", 
	        "・②抗うつ薬または抗精神病薬の投与を受けている患者", 
	        "・③抗うつ薬の投与を受けている患者", 
	        "・④抗精神病薬の投与を受けている患者" };
        private bool bHeaderPrinted=false;
        private bool bFooterPrinted=false;
        private bool bNoPrint = false;

        public int NumTouyo
        {
            get
            {
                return touyo.Count;
            }
        }

        public int NumKouutsuorkouseishinbyou
        {
            get            
	        {
		        return kouutsuorkouseishinbyou.Count;
	        }
        }

        public int NumKouutsu
        {
            get
            {
                return kouutsu.Count;
            }
        }

        public int NumKouseishinbyou
        {
            get
            {
                return kouseishinbyou.Count; 
            }
        }

        /// <summary>
        /// Also sets printed, so PrintDocument returns true at once; bNoPrint is still checked
        /// there because ResetPrinted clears printed but not this flag.
        /// </summary>
        public void NoPrint()
        {
            bNoPrint = true;
            printed = true;
        }

        /// <summary>
        /// Example: a record with seq SEQ_KOUUTSU_YAKU_1 adds cvisit to the patient's entries in
        /// kouutsu and kouutsuorkouseishinbyou; seq values other than the three handled cases are
        /// ignored.
        /// </summary>
        public void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq)
        {
            if (id3 == 255 && ncode == TOTAL_KOUSEISHIN_TAZAITOUYO)
            {
                switch (seq)
                {
                    case SEQ_KOUSEISHIN_TOUYO:
                        GetKTItem(touyo, pidnum).AddCvisit(cvisit);
                        break;
        		    case SEQ_KOUUTSU_YAKU_1:
                        GetKTItem(kouutsu, pidnum).AddCvisit(cvisit);
                        GetKTItem(kouutsuorkouseishinbyou, pidnum).AddCvisit(cvisit);
        			    break;
        		    case SEQ_KOUSEISHINBYOU_YAKU_1:
                        GetKTItem(kouseishinbyou, pidnum).AddCvisit(cvisit);
                        GetKTItem(kouutsuorkouseishinbyou, pidnum).AddCvisit(cvisit);
        			    break;
                }
            }
        }

        public int Kensuu
        {
            get { return touyo.Count; }
        }

        /// <summary>
        /// Returns false when the page is full; the aggregator then starts a new page and calls
        /// again. Finished sections return true from their footer flag, and patients already drawn
        /// are skipped through their Printed flag.
        /// </summary>
        public bool PrintDocument(System.Drawing.Printing.PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width)
        {
            if (printed) { return true; }
            if (bNoPrint) { return true; }

            List<KTItem>[] items = { touyo, kouutsuorkouseishinbyou, kouutsu, kouseishinbyou };
           
            for (int itemnum = 0; itemnum < items.Length; itemnum++)
	        {
                if (!PrintCounterSTD(e, ref page, ref cursorX, ref cursorY, width,
                                    header[itemnum], ref bShoukeiHeaderPrinted[itemnum], items[itemnum], ref bShoukeiFooterPrinted[itemnum]))
    	        {
		            return false;
	            }       
	        }

            // Marks the whole counter done so later pages of the same job skip it.
            printed = true;
            return true;
        }

        /// <summary>
        /// Needed before each print run, since every flag here otherwise stays set from the
        /// previous job and nothing would be drawn.
        /// </summary>
        public void ResetPrinted()
        {
            printed = false;
            foreach (KTItem item in touyo)
            {
                item.Printed = false;
            }
            foreach (KTItem item in kouutsuorkouseishinbyou)
            {
                item.Printed = false;
            }
            foreach (KTItem item in kouutsu)
            {
                item.Printed = false;
            }
            foreach (KTItem item in kouseishinbyou)
            {
                item.Printed = false;
            }

            bHeaderPrinted = false;
            bFooterPrinted = false;
            for (int printedix = 0; printedix < bShoukeiHeaderPrinted.Length; printedix++)
            { bShoukeiHeaderPrinted[printedix] = false; }
            for (int printedix = 0; printedix < bShoukeiFooterPrinted.Length; printedix++)
            { bShoukeiFooterPrinted[printedix] = false; }

        }

        /// <summary>
        /// Overwrites fName. Each section's label, minus its leading bullet character, appears only
        /// on that section's first row; a section with no patients writes no rows at all, unlike
        /// the printed report.
        /// </summary>
        public void CsvOut(string fName)
        {
            using (StreamWriter writer = new StreamWriter(fName, false, System.Text.Encoding.GetEncoding("Shift-JIS")))
            {
                writer.WriteLine("項目,患者番号,患者名,来院日");
                List<KTItem>[] items = { touyo, kouutsuorkouseishinbyou, kouutsu, kouseishinbyou };
                for (int itemnum = 0; itemnum < 4; itemnum++)
                {
                    List<KTItem> wItems = items[itemnum];
                    bool firstRecode = true;
                    string lineStr;
                    foreach (KTItem item in wItems)
                    {
                        lineStr = string.Format("{0},{1},{2},{3}",
                                            firstRecode ? header[itemnum].Substring(1) : "",
                                            item.Pidnum,
                                            item.Pname,
                                            item.GetRaiinbiStr());
                        writer.WriteLine(lineStr);
                        firstRecode = false;
                    }
                }
            }
        }
    }
}
