/*
 * Collects patients with seq 1 to 4 records into four lists, one per seq value, and also into one
 * overall list. It prints the overall list first, followed by the four seq lists. The count it
 * reports is the size of the overall list. Print progress is kept in separate header and footer
 * flags for the overall list and for each seq list, so a call that runs out of page can be resumed
 * by the next call.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace KouseishinTazaiTouyoLib
{
    public class KouseishinTazaiTouyoCounter : TazaiTouyoCounterBase,ITazaiTouyoCounter
    {
        protected List<KTItem> koufuan = new List<KTItem>();
        protected List<KTItem> suimin = new List<KTItem>();
        protected List<KTItem> kouutsu = new List<KTItem>();
        protected List<KTItem> kouseishinbyou = new List<KTItem>();
        protected List<KTItem> tazaitouyo = new List<KTItem>();
        bool bHeaderPrinted = false;
        bool bFooterPrinted = false;
        /// <summary>
        /// One flag per seq list, indexed like header and like the array in PrintDocument.
        /// </summary>
        bool[] bShoukeiHeaderPrinted = new bool[4];
        bool[] bShoukeiFooterPrinted = new bool[4];

        string[] header = new string[] { "・抗不安薬３種類以上の投与を受けている患者", "・睡眠薬３種類以上の投与を受けている患者", "・抗うつ薬４種類以上の投与を受けている患者", "・抗精神病薬４種類以上の投与を受けている患者" };

        public void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq)
        {
            if (id3 == 0xff && 
                ncode == TOTAL_KOUSEISHIN_TAZAITOUYO)
            {
                // Every handled seq also goes into tazaitouyo, so that list gathers the patients
                // of all four lists; other seq values are ignored.
                switch (seq)
                {
                    case 1:
                        GetKTItem(koufuan, pidnum).AddCvisit(cvisit);
                        GetKTItem(tazaitouyo, pidnum).AddCvisit(cvisit);
                        break;
                    case 2:
                        GetKTItem(suimin, pidnum).AddCvisit(cvisit);
                        GetKTItem(tazaitouyo, pidnum).AddCvisit(cvisit);
                        break;
                    case 3:
                        GetKTItem(kouutsu, pidnum).AddCvisit(cvisit);
                        GetKTItem(tazaitouyo, pidnum).AddCvisit(cvisit);
                        break;
                    case 4:
                        GetKTItem(kouseishinbyou, pidnum).AddCvisit(cvisit);
                        GetKTItem(tazaitouyo, pidnum).AddCvisit(cvisit);
                        break;
                }
            }
        }

        public int Kensuu
        {
            get { return tazaitouyo.Count; }
        }

        public bool PrintDocument(PrintPageEventArgs e ,ref int page,ref float cursorX,ref float cursorY,float width)
        {
            if (printed == true)
            {
                return true;
            }
            // The overall list is printed first; until it is finished, no seq list is started in
            // this call.
            if (!PrintCounterSTD(e, ref page, ref cursorX, ref cursorY, width, "・向精神薬多剤投与を受けている患者", ref bHeaderPrinted, tazaitouyo, ref bFooterPrinted))
            {
                return false;
            }
            // This order must match header: koufuan, suimin, kouutsu, kouseishinbyou.
            List<KTItem>[] ktis = new List<KTItem>[] 
            {
                koufuan,suimin,kouutsu,kouseishinbyou
            };
            for (int i = 0; i < 4; i++)
            {
                // False ends the call on a full page. Because printed stays false, the next call
                // begins again at the overall list, using its saved flags.
                if (!PrintCounterSTD(e, ref page, ref cursorX, ref cursorY, width, header[i], ref bShoukeiHeaderPrinted[i], ktis[i], ref bShoukeiFooterPrinted[i]))
                {
                    return false;
                }
            }
            printed = true;
            return true;
        }
        /// <summary>
        /// Clears the printed marks in all five lists and every header and footer flag, for a fresh
        /// run.
        /// </summary>
        public void ResetPrinted()
        {
            printed = false;
            foreach (KTItem item in koufuan)
            {
                item.Printed = false;
            }
            foreach (KTItem item in suimin)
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
            foreach (KTItem item in tazaitouyo)
            {
                item.Printed = false;
            }
            bHeaderPrinted = false;
            bFooterPrinted = false;
            for (int i = 0; i < bShoukeiHeaderPrinted.Length; i++)
            {
                bShoukeiHeaderPrinted[i] = false;
            }
            for (int i = 0; i < bShoukeiFooterPrinted.Length; i++)
            {
                bShoukeiFooterPrinted[i] = false;
            }
            
        }
    }
}
