// Stand-in for getusb.exe, the DRS month-end calculation (Funcs.StartGetu):
//   getusb getu.tmp /Zz /Zq [options]
// For each receipt of the month in getu.tmp (DrsTables.cs; narrowed by its patient range and its
// [personno] and [paperid] sections) it books the result in seisan.dbf (one monthly row: SE_KIND's low byte the
// paper, SE_SYUBETU 0x0A00, SE_FROM/SE_TO the month, SE_SEI9BI the claim month, SE_ORGSEI9 the
// insurer handle, SE_TIME, points, SE_DATA2 byte 35 the claim kind and byte 61 the paper) and, with
// /Z3 (electronic claim), in khhd.dbf (KANJA, PAPERID, SIMONTH, SEMONTH, BATCH_NO for /Z4
// difference claims, KIKAN the payer, HOHDL) and its intermediate file khms.dbf (a row per visit day
// with its points), replacing the rows of an earlier run. The points are the visits times
// the revisit fee (75). The receipts are listed in the output file (/P<file>, else gout.txt, as
// there is no printer here). Options read: /Z3, /Z4, /Fu (copies: list only), /K (already
// calculated receipts are kept), /Z15 (count check: lists the month's receipts against seisan.dbf,
// books nothing), /L (hoken.txt). Patients without insurance go to getu832.err.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pantb32;

namespace DrsPrograms
{
    static class Getusb
    {
        const int REVISIT_FEE = 75;

        static int Main(string[] args)
        {
            if (args.Length == 0 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("getusb: getu.tmp がありません。");
                return 1;
            }
            GetuTmpFile g = new GetuTmpFile(args[0]);
            string opts = " " + string.Join(" ", args) + " ";
            bool fdmo = opts.Contains(" /Z3 "), sabun = opts.Contains(" /Z4 "), copies = opts.Contains(" /Fu ");
            bool keep = opts.Contains(" /K "), shougou = opts.Contains(" /Z15 ");
            string output = "gout.txt";
            foreach (string a in args)
            {
                if (a.StartsWith("/P/")) output = a.Substring(3);
            }

            List<string> errors = new List<string>();
            List<Receipt> receipts = Drs.Receipts(g, errors);
            int from = Drs.Cvisit(g.ShinryoIndex, 1), to = Drs.Cvisit(g.ShinryoIndex, 31) + 7;
            // The claim month: the one given, else the treatment month; none (0) for a forwarded
            // claim whose month is undecided (ER 4).
            int seikyuIndex = g.SeikyuYear != 0 ? (g.SeikyuYear - 85) * 12 + g.SeikyuMonth - 1 : g.ShinryoIndex;
            int sei9bi = g.SeikyuMode == 4 ? 0 : Drs.Cvisit(seikyuIndex, 31) + 7;
            // SE_DATA2 byte 35, hex characters 72-73 of the control's "0x.." text (Funcs.GetSeikyuMethod): 0 this month, 1 late, 2 returned, 3/4 forwarded
            int kind = g.SeikyuMode == 2 ? 1 : g.SeikyuMode == 1 ? 2 : g.SeikyuMode == 5 ? 3 : g.SeikyuMode == 4 ? 4 : 0;

            HashSet<string> booked = new HashSet<string>();
            DbfTable seisan = Drs.Open("seisan.dbf");
            foreach (byte[] rec in seisan.Records)
            {
                if (!DbfTable.IsDeleted(rec) && seisan.Num(rec, "SE_FROM") == from)
                    booked.Add(seisan.Num(rec, "SE_PIDNUM") + "-" + (seisan.Num(rec, "SE_KIND") & 0xff));
            }

            StringBuilder list = new StringBuilder();
            list.AppendFormat("{0}年{1}月診療分 {2}", 1900 + g.ShinryoYear, g.ShinryoMonth, shougou ? "件数照合" : copies ? "複写レセプト" : "レセプト").AppendLine();
            if (shougou)
            {
                int found = 0;
                foreach (Receipt r in receipts)
                {
                    bool b = booked.Contains(r.Pidnum + "-" + r.PaperId);
                    if (b) found++;
                    list.AppendFormat("{0,6} {1} 用紙{2} {3}", r.Pidnum, r.Name, r.PaperId, b ? "計算済み" : "未計算").AppendLine();
                }
                list.AppendFormat("レセプト {0}件 計算済み {1}件 未計算 {2}件", receipts.Count, found, receipts.Count - found).AppendLine();
            }
            else
            {
                List<Dictionary<string, object>> seisanRows = new List<Dictionary<string, object>>();
                List<Dictionary<string, object>> khhdRows = new List<Dictionary<string, object>>();
                List<Dictionary<string, object>> khmsRows = new List<Dictionary<string, object>>();
                int simonth = KhhdMonth(g.ShinryoIndex), semonth = sei9bi == 0 ? 0 : KhhdMonth(seikyuIndex + 1);
                uint now = (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                foreach (Receipt r in receipts)
                {
                    int points = r.Visits * REVISIT_FEE;
                    list.AppendFormat("{0,6} {1} 用紙{2} 保険者{3} 実日数{4} {5}点", r.Pidnum, r.Name, r.PaperId, r.HoNo, r.Visits, points).AppendLine();
                    if (copies || (keep && booked.Contains(r.Pidnum + "-" + r.PaperId))) continue;
                    Receipt c = r;
                    Drs.Delete("seisan.dbf", (t, rec) => t.Num(rec, "SE_PIDNUM") == c.Pidnum
                        && (t.Num(rec, "SE_KIND") & 0xff) == c.PaperId && t.Num(rec, "SE_FROM") == from);
                    byte[] data2 = new byte[64];
                    data2[35] = (byte)kind;
                    data2[61] = (byte)r.PaperId;
                    seisanRows.Add(new Dictionary<string, object> {
                        { "SE_PIDNUM", r.Pidnum }, { "SE_KIND", r.PaperId }, { "SE_SYUBETU", 0x0A00 },
                        { "SE_FROM", from }, { "SE_TO", to }, { "SE_SEI9BI", sei9bi },
                        { "SE_ORGSEI9", (r.HoHdl << 16) | (r.HoHdl << 8) }, { "SE_TIME", now },
                        { "SE_HOTEN", points }, { "SE_TOTAL", points * 10 }, { "SE_DATA2", data2 } });
                    if (fdmo)
                    {
                        Drs.Delete("khhd.dbf", (t, rec) => t.Num(rec, "KANJA") == c.Pidnum
                            && t.Num(rec, "PAPERID") == c.PaperId && t.Num(rec, "SIMONTH") == simonth);
                        Drs.Delete("khms.dbf", (t, rec) => t.Num(rec, "KANJA") == c.Pidnum
                            && t.Num(rec, "PAPERID") == c.PaperId && t.Num(rec, "SIMONTH") == simonth);
                        foreach (int day in r.Days)
                        {
                            khmsRows.Add(new Dictionary<string, object> {
                                { "KANJA", r.Pidnum }, { "PAPERID", r.PaperId }, { "SIMONTH", simonth },
                                { "KIKAN", Kikan(r.PaperId) }, { "DAY", day }, { "TEN", REVISIT_FEE } });
                        }
                        khhdRows.Add(new Dictionary<string, object> {
                            { "KANJA", r.Pidnum }, { "PAPERID", r.PaperId }, { "SIMONTH", simonth }, { "SEMONTH", semonth },
                            { "BATCH_NO", sabun ? "0001" : "" }, { "KIKAN", Kikan(r.PaperId) }, { "HOHDL", r.HoHdl }, { "KO1HDL", 0 }, { "KO2HDL", 0 } });
                    }
                }
                Drs.Append("seisan.dbf", seisanRows, "seisan.ndx", "se_to.ndx", "sei9bi.ndx");
                if (fdmo) Drs.Append("khhd.dbf", khhdRows, "khhd.ndx");
                if (fdmo) Drs.Append("khms.dbf", khmsRows, "khms.ndx");
                list.AppendFormat("{0}件", receipts.Count).AppendLine();
            }
            File.WriteAllText(output, list.ToString(), Encoding.Default);
            if (opts.Contains(" /L "))
            {
                File.WriteAllText("hoken.txt", list.ToString(), Encoding.Default);
            }
            if (errors.Count > 0)
            {
                File.WriteAllLines("getu832.err", errors.ToArray(), Encoding.Default);
            }
            return 0;
        }

        /// <summary>
        /// khhd's KIKAN, the payer of the paper: 2 国保連合会, 1 支払基金, 3 労災 (the papers of each as
        /// the screen sorts them, Funcs.GetPaperIdList); 0 for others.
        /// </summary>
        static int Kikan(int paperId)
        {
            int[] kokuho = { 1, 2, 7, 8, 17, 18, 23, 24, 25, 26, 37, 38, 39, 40, 41, 42, 43, 44, 47, 48, 49, 50, 51, 52 };
            int[] shaho = { 3, 4, 5, 6, 9, 10, 15, 16, 19, 20, 21, 22, 53, 54 };
            if (Array.IndexOf(kokuho, paperId) >= 0) return 2;
            if (Array.IndexOf(shaho, paperId) >= 0) return 1;
            return 31 <= paperId && paperId <= 34 ? 3 : 0;
        }

        /// <summary>khhd's month: 40000 + Heisei year * 100 + month (months since 1985-01 in).</summary>
        static int KhhdMonth(int monthIndex)
        {
            return 40000 + (monthIndex / 12 + 1985 - 1988) * 100 + monthIndex % 12 + 1;
        }
    }
}
