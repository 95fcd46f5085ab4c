// Stand-in for hnmai832.exe, the DRS program that picks out the month's receipts for a getu.tmp.
//   hnmai832 getu.tmp /O /J [/C] [/T] [/E]          appends the [maisuu] section to getu.tmp: per
//       paper "paperid recekubun,slot count" (GetuTmp.ReadGetuTmpMaisuu reads it); /T also writes
//       the patients and their insurance to hoken.txt.
//   hnmai832 getu.tmp /L:create,no_display:plist.txt  writes the patient list: a heading line
//       "paper name recekubun" per paper, then "no pidnum name sex birth insurer-no" lines
//       (PersonListReader reads it).
// The receipts come from the DRS tables (DrsTables.cs); there is one receipt category (1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DrsPrograms
{
    static class Hnmai832
    {
        static int Main(string[] args)
        {
            if (args.Length == 0 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("hnmai832: getu.tmp がありません。");
                return 1;
            }
            GetuTmpFile g = new GetuTmpFile(args[0]);
            List<string> errors = new List<string>();
            List<Receipt> receipts = Drs.Receipts(g, errors);
            SortedDictionary<int, List<Receipt>> byPaper = new SortedDictionary<int, List<Receipt>>();
            foreach (Receipt r in receipts)
            {
                if (!byPaper.ContainsKey(r.PaperId)) byPaper[r.PaperId] = new List<Receipt>();
                byPaper[r.PaperId].Add(r);
            }

            string list = null;
            foreach (string a in args)
            {
                if (a.StartsWith("/L:", StringComparison.OrdinalIgnoreCase)) list = a.Substring(a.LastIndexOf(':') + 1);
            }
            if (list != null)
            {
                Dictionary<int, string> names = PaperNames(g);
                using (StreamWriter sw = new StreamWriter(list, false, Encoding.Default))
                {
                    foreach (KeyValuePair<int, List<Receipt>> p in byPaper)
                    {
                        string name;
                        sw.WriteLine("{0} 1", names.TryGetValue(p.Key, out name) ? name : p.Key.ToString());
                        sw.WriteLine(" No   患番 氏名 性別 保険 保険者番号");
                        int no = 1;
                        foreach (Receipt r in p.Value)
                        {
                            sw.WriteLine("{0,3} {1,6} {2} {3} {4} {5}", no++, r.Pidnum, r.Name, r.Sex == 2 ? "女" : "男", r.HoHdl, r.HoNo);
                        }
                    }
                }
                return 0;
            }

            using (StreamWriter sw = new StreamWriter(args[0], true, Encoding.Default))
            {
                sw.WriteLine("[maisuu]");
                foreach (KeyValuePair<int, List<Receipt>> p in byPaper)
                {
                    sw.WriteLine("{0} 1,0 {1}", p.Key, p.Value.Count);
                }
            }
            if (Array.Exists(args, a => a.Equals("/T", StringComparison.OrdinalIgnoreCase)))
            {
                using (StreamWriter sw = new StreamWriter("hoken.txt", false, Encoding.Default))
                {
                    foreach (Receipt r in receipts)
                        sw.WriteLine("{0} {1} 用紙{2} 保険{3} {4} 来院{5}日", r.Pidnum, r.Name, r.PaperId, r.HoHdl, r.HoNo, r.Visits);
                    foreach (string e in errors) sw.WriteLine(e);
                }
            }
            return 0;
        }

        /// <summary>Paper names of the month from the paper table (sbfutan.dat: "PA id same from to name").</summary>
        static Dictionary<int, string> PaperNames(GetuTmpFile g)
        {
            Dictionary<int, string> names = new Dictionary<int, string>();
            int ym = (1900 + g.ShinryoYear) * 100 + g.ShinryoMonth;
            if (!File.Exists("sbfutan.dat")) return names;
            foreach (string l in File.ReadAllLines("sbfutan.dat", Encoding.UTF8))
            {
                string[] f = l.Split(new char[] { ' ' }, 6, StringSplitOptions.RemoveEmptyEntries);
                int id, from, to;
                if (f.Length == 6 && f[0] == "PA" && int.TryParse(f[1], out id) && int.TryParse(f[3], out from)
                    && int.TryParse(f[4], out to) && from <= ym && ym <= to && !names.ContainsKey(id))
                    names[id] = f[5];
            }
            return names;
        }
    }
}
