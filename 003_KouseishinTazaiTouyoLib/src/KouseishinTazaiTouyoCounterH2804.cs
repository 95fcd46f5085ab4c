/*
 * Collects patients into six groups: the four seq lists, an overall list for seq 1 to 4, and a
 * combined list for seq 3 or 4. It prints the six groups in a fixed order under numbered headings,
 * exposes the size of each list, can suppress printing entirely, and can append the same groups as
 * CSV rows. PrintDocument and CsvOut walk the groups in the same order, and that order matches the
 * header array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Printing;

namespace KouseishinTazaiTouyoLib
{
    public class KouseishinTazaiTouyoCounterH2804 : TazaiTouyoCounterBase, ITazaiTouyoCounter
    {
        protected List<KTItem> koufuan = new List<KTItem>();
        protected List<KTItem> suimin = new List<KTItem>();
        protected List<KTItem> kouutsu = new List<KTItem>();
        protected List<KTItem> kouseishinbyou = new List<KTItem>();
        protected List<KTItem> kouutsuorkouseishinbyou = new List<KTItem>();
        protected List<KTItem> tazaitouyo = new List<KTItem>();
        bool bHeaderPrinted = false;
        bool bFooterPrinted = false;
        /// <summary>
        /// Set only by NoPrint; ResetPrinted leaves it unchanged, so suppression survives a reset.
        /// </summary>
        bool bNoPrint = false;
        /// <summary>
        /// One flag per printed group, indexed like header.
        /// </summary>
        bool[] bShoukeiHeaderPrinted = new bool[6];
        bool[] bShoukeiFooterPrinted = new bool[6];

        string[] header = new string[] { "・⑤向精神薬多剤投与を受けている患者", "・⑥抗不安薬３種類以上の投与を受けている患者", "・⑦睡眠薬３種類以上の投与を受けている患者", "・⑧抗うつ薬３種類以上または抗精神病薬３種類以上の投与を受けている患者", "・⑨抗うつ薬３種類以上の投与を受けている患者", "・⑩抗精神病薬３種類以上の投与を受けている患者" };

        /// <summary>
        /// Marks the counter as done, so PrintDocument returns true without drawing anything.
        /// </summary>
        public void NoPrint()
        {
            bNoPrint = true;
            printed = true;
        }

        /// <summary>
        /// List sizes for callers; NumTazaitouyo returns the same value as Kensuu.
        /// </summary>
        public int NumKoufuan
        {
            get { return koufuan.Count; }
        }
        public int NumSuimin
        {
            get { return suimin.Count; }
        }
        public int NumKouutsu
        {
            get { return kouutsu.Count; }
        }
        public int NumKouseishinbyou
        {
            get { return kouseishinbyou.Count; }
        }
        public int NumKouutsuorkouseishinbyou
        {
            get { return kouutsuorkouseishinbyou.Count; }
        }
        public int NumTazaitouyo
        {
            get { return tazaitouyo.Count; }
        }
        public void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq)
        {
            if (id3 == 0xff && 
                ncode == TOTAL_KOUSEISHIN_TAZAITOUYO)
            {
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
                        // Both seq 3 and seq 4 feed the combined list, so a patient with either
                        // appears there.
                        GetKTItem(kouutsuorkouseishinbyou, pidnum).AddCvisit(cvisit);
                        break;
                    case 4:
                        GetKTItem(kouseishinbyou, pidnum).AddCvisit(cvisit);
                        GetKTItem(tazaitouyo, pidnum).AddCvisit(cvisit);
                        GetKTItem(kouutsuorkouseishinbyou, pidnum).AddCvisit(cvisit);
                        break;
                }
            }
        }

        public int Kensuu
        {
            get { return tazaitouyo.Count; }
        }

        public bool PrintDocument(PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width)
        {
            if (printed == true)
            {
                return true;
            }
            // This check is needed because ResetPrinted clears printed but not bNoPrint.
            if (bNoPrint)
            {
                return true;
            }
            // This order must match header: overall, seq 1, seq 2, combined 3 or 4, seq 3, seq 4.
            List<KTItem>[] ktis = new List<KTItem>[]
            {
                tazaitouyo, koufuan, suimin, kouutsuorkouseishinbyou, kouutsu, kouseishinbyou
            };
            for (int i = 0; i < 6; i++)
            {
                // A false return leaves printed unset. The next call restarts at group 0, and the
                // saved flags carry each group's progress.
                if (!PrintCounterSTD(e, ref page, ref cursorX, ref cursorY, width, header[i], ref bShoukeiHeaderPrinted[i], ktis[i], ref bShoukeiFooterPrinted[i]))
                {
                    return false;
                }
            }
            printed = true;
            return true;
        }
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
            foreach (KTItem item in kouutsuorkouseishinbyou)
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

        public void CsvOut(string fName)
        {
            // Opens the file in append mode with Shift-JIS, so repeated calls add to the same file
            // instead of replacing it.
            using (System.IO.StreamWriter output = new System.IO.StreamWriter(fName,true,
                Encoding.GetEncoding("Shift-JIS")))
            {
                List<KTItem>[] ktis = new List<KTItem>[]
                {

                    tazaitouyo, koufuan, suimin, kouutsuorkouseishinbyou, kouutsu, kouseishinbyou
                };
                for (int i = 0; i < 6; i++)
                {
                    List<KTItem> kti = ktis[i];
                    // The heading goes only on the first row of each group; an empty group writes
                    // no rows at all.
                    bool header = true;
                    foreach (KTItem item in kti)
                    {
                        // Substring(1) drops the leading bullet mark of the heading. Each row
                        // holds the heading or an empty field, the patient number, the name and
                        // the string from GetRaiinbiStr.
                        string fields = String.Format("{0},{1},{2},{3}", header ? this.header[i].Substring(1) : "", item.Pidnum, item.Pname, item.GetRaiinbiStr());
                        output.WriteLine(fields);
                        header = false;
                    }
                }
            }
        }
    }
}
