// Stand-in for RecDn2kh's RECDN2KH.Recdn, the electronic claim (レセ電) engine that GetuGamen
// loads with Assembly.Load("RecDn2kh") and calls by reflection (RecDnNetWrapper, GetuMain).
// Only the members called there. Work is done in the current (DRS) folder:
//  - settings ("MDB") are key=value lines in recdn2kh.txt;
//  - claim files are written from the calculated claims in khhd*.dbf (KANJA, PAPERID, SIMONTH,
//    SEMONTH, KIKAN), one RE line per claim, for the claim month and payer kind asked for;
//  - returned-claim (返戻) files are imported into henrei.txt, read back as a DataTable.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RECDN2KH
{
    public class Recdn
    {
        public static readonly string SETTING_FILE = "recdn2kh.txt";
        public static readonly string HENREI_FILE = "henrei.txt";
        public static readonly string ERR_FILE = "recedn.err";

        private int kensuu;
        private Label labelStatus;
        private int seMonth;
        private string lastFile;
        private List<Form> reportForms = new List<Form>();

        /// <summary>
        /// Base name of the claim files: RECEIPTC for clinics and hospitals.
        /// </summary>
        protected virtual string FileBase { get { return "RECEIPTC"; } }

        public int Kensuu { get { return kensuu; } }

        public Label LabelStatus
        {
            get { return labelStatus; }
            set { labelStatus = value; }
        }

        private Dictionary<string, string> ReadSettings()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (File.Exists(SETTING_FILE))
            {
                foreach (string line in File.ReadAllLines(SETTING_FILE, Encoding.Default))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) d[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
            return d;
        }

        public string ReadSettingFromMDB(string key, string DefVal)
        {
            string v;
            return ReadSettings().TryGetValue(key, out v) ? v : DefVal;
        }

        public int WriteSettingToMDB(string key, string value)
        {
            Dictionary<string, string> d = ReadSettings();
            d[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> p in d) lines.Add(p.Key + "=" + p.Value);
            File.WriteAllLines(SETTING_FILE, lines.ToArray(), Encoding.Default);
            return 0;
        }

        public object CompactMdb()
        {
            return true;
        }

        public Form[] GetReportForms()
        {
            return reportForms.ToArray();
        }

        private static int KhhdMonth(int year, int month)
        {
            return 40000 + (year - 1988) * 100 + month;
        }

        private static int Int(Dictionary<string, string> row, string name)
        {
            string s;
            int v;
            return row.TryGetValue(name, out s) && int.TryParse(s, out v) ? v : 0;
        }

        /// <summary>
        /// Calculated claims of the claim month for the payer kind (KIKAN), narrowed by targets.
        /// </summary>
        private List<Dictionary<string, string>> SelectClaims(int seikyuYear, int seikyuMonth, int kokuhoShaho, RecdnOutTarget[] targets)
        {
            List<Dictionary<string, string>> ret = new List<Dictionary<string, string>>();
            // The khhd tables lie where the DRS file table (file.tbl) puts khhd.dbf.
            string dir = Path.GetDirectoryName(pantb32.CPantbCtrl.FindFile("khhd.dbf"));
            foreach (string file in Directory.GetFiles(dir == "" ? "." : dir, "*"))
            {
                string name = Path.GetFileName(file).ToLower();
                if (!name.StartsWith("khhd") || !name.EndsWith(".dbf")) continue;
                foreach (Dictionary<string, string> row in pantb32.DbfTable.Read(file))
                {
                    if (Int(row, "SEMONTH") != KhhdMonth(seikyuYear, seikyuMonth)) continue;
                    if (kokuhoShaho != 0 && Int(row, "KIKAN") != kokuhoShaho) continue;
                    if (targets != null && !Array.Exists(targets, t =>
                        (t.Pidnum == 0 || t.Pidnum == Int(row, "KANJA"))
                        && (t.PaperId == 0 || t.PaperId == Int(row, "PAPERID"))
                        && (t.Year == 0 || KhhdMonth(t.Year, t.Month) == Int(row, "SIMONTH"))))
                        continue;
                    ret.Add(row);
                }
            }
            return ret;
        }

        private int WriteUKE(int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string folder, RecdnOutTarget[] targets, bool append, bool isDPC)
        {
            List<Dictionary<string, string>> claims = SelectClaims(seikyuYear, seikyuMonth, kokuhoShaho, targets);
            lastFile = Path.Combine(folder, FileBase + ".UKE");
            using (StreamWriter sw = new StreamWriter(lastFile, append, Encoding.Default))
            {
                sw.WriteLine("IR,{0},{1:D4}{2:D2},{3}", kokuhoShaho, seikyuYear, seikyuMonth, isDPC ? 1 : 0);
                foreach (Dictionary<string, string> row in claims)
                {
                    sw.WriteLine("RE,{0},{1},{2}", Int(row, "KANJA"), Int(row, "PAPERID"), Int(row, "SIMONTH"));
                }
                sw.WriteLine("GO,{0}", claims.Count);
            }
            kensuu = claims.Count;
            if (labelStatus != null) labelStatus.Text = kensuu + "件";
            if (doErrCheck) ErrorCheck(folder, FileBase + ".UKE");
            return kensuu;
        }

        public int OutputUKE(int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, bool Append)
        {
            return WriteUKE(seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, null, Append, false);
        }

        public int OutputUKE(int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, bool Append, bool isDPC)
        {
            return WriteUKE(seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, null, Append, isDPC);
        }

        public int OutputUKE_KanjaPaper(int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, RecdnOutTarget[] targetList, bool Append)
        {
            return WriteUKE(seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, targetList, Append, false);
        }

        public int OutputUKE_KanjaPaper(int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, RecdnOutTarget[] targetList, bool Append, bool isDPC)
        {
            return WriteUKE(seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, targetList, Append, isDPC);
        }

        /// <summary>
        /// Health-checkup claims (paper 136) of the claim month, one line each, in KENSHIN.XML.
        /// </summary>
        public int OutputKenshin(int seikyuYear, int seikyuMonth, bool doErrCheck, bool dateShitei, string Folder_Path)
        {
            List<Dictionary<string, string>> claims = SelectClaims(seikyuYear, seikyuMonth, 0,
                new RecdnOutTarget[] { new RecdnOutTarget(0, 0, 0, 136) });
            lastFile = Path.Combine(Folder_Path, "KENSHIN.XML");
            using (StreamWriter sw = new StreamWriter(lastFile, false, Encoding.UTF8))
            {
                sw.WriteLine("<kenshin month=\"{0:D4}{1:D2}\">", seikyuYear, seikyuMonth);
                foreach (Dictionary<string, string> row in claims)
                    sw.WriteLine("  <person pidnum=\"{0}\"/>", Int(row, "KANJA"));
                sw.WriteLine("</kenshin>");
            }
            kensuu = claims.Count;
            return kensuu;
        }

        /// <summary>
        /// Copies the last written claim file as its duplicate (副本) with the extension .FUK.
        /// </summary>
        public int OutputFukuhon(string Folder_Path)
        {
            if (lastFile == null || !File.Exists(lastFile)) return 0;
            File.Copy(lastFile, Path.Combine(Folder_Path, Path.GetFileNameWithoutExtension(lastFile) + ".FUK"), true);
            return 1;
        }

        /// <summary>
        /// Checks each line of the claim file (a known record type and its fields) and writes the
        /// faults to recedn.err; returns the number of faults, or -1 when the file is missing.
        /// </summary>
        public int ErrorCheck(string folder, string filename)
        {
            string file = Path.Combine(folder, filename);
            if (!File.Exists(file)) return -1;
            List<string> errs = new List<string>();
            string[] lines = File.ReadAllLines(file, Encoding.Default);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] f = lines[i].Split(',');
                int n;
                bool ok = (f[0] == "IR" && f.Length == 4) || (f[0] == "GO" && f.Length == 2)
                    || (f[0] == "RE" && f.Length == 4 && int.TryParse(f[1], out n) && n > 0 && int.TryParse(f[2], out n) && n > 0);
                if (!ok) errs.Add(string.Format("{0}行目: {1}", i + 1, lines[i]));
            }
            File.WriteAllLines(ERR_FILE, errs.ToArray(), Encoding.Default);
            lastFile = file;
            return errs.Count;
        }

        private void ShowText(string title, string file)
        {
            Form f = new Form();
            f.Text = title;
            TextBox tb = new TextBox();
            tb.Multiline = true;
            tb.ReadOnly = true;
            tb.ScrollBars = ScrollBars.Both;
            tb.Dock = DockStyle.Fill;
            tb.Text = file != null && File.Exists(file) ? File.ReadAllText(file, Encoding.Default) : "";
            f.Controls.Add(tb);
            reportForms.Add(f);
            f.Show();
        }

        public void ShowErrCheck()
        {
            ShowText("電算ファイルエラーチェック", ERR_FILE);
        }

        public void ShowFDdump()
        {
            ShowText("請求データ内容表示", lastFile);
        }

        public void SetSEMonth(int seMonth)
        {
            this.seMonth = seMonth;
        }

        /// <summary>
        /// Imports the RE lines of a returned-claim file for the claim month set by SetSEMonth;
        /// returns the number imported.
        /// </summary>
        public int ImportHENFile(string fileName)
        {
            int n = 0;
            using (StreamWriter sw = new StreamWriter(HENREI_FILE, true, Encoding.Default))
            {
                foreach (string line in File.ReadAllLines(fileName, Encoding.Default))
                {
                    string[] f = line.Split(',');
                    if (f[0] != "RE" || f.Length < 4) continue;
                    sw.WriteLine(string.Join("\t", new string[] { seMonth.ToString(), f[1], f[2], f[3], f.Length > 4 ? f[4] : "", Path.GetFileName(fileName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }));
                    n++;
                }
            }
            return n;
        }

        private static readonly string[] HENREI_COLUMNS = { "請求月", "患者番号", "用紙番", "診療月", "返戻事由", "ファイル", "読み込み日時" };

        /// <summary>
        /// The imported returned claims of the claim month set by SetSEMonth.
        /// </summary>
        public DataTable ReadHenreiDbf()
        {
            DataTable dt = new DataTable("henrei");
            foreach (string c in HENREI_COLUMNS) dt.Columns.Add(c);
            if (File.Exists(HENREI_FILE))
            {
                foreach (string line in File.ReadAllLines(HENREI_FILE, Encoding.Default))
                {
                    string[] f = line.Split('\t');
                    if (f.Length == HENREI_COLUMNS.Length && f[0] == seMonth.ToString()) dt.Rows.Add(f);
                }
            }
            return dt;
        }

        public object ShowHenreiFile(int seMonth)
        {
            SetSEMonth(seMonth);
            return ReadHenreiDbf();
        }

        /// <summary>
        /// Removes the given rows of the table from the table and from henrei.txt.
        /// </summary>
        public void DeleteHenreiData(DataTable dt, int[] deleteLines)
        {
            List<string> remove = new List<string>();
            foreach (int i in deleteLines)
            {
                remove.Add(string.Join("\t", Array.ConvertAll(dt.Rows[i].ItemArray, o => o.ToString())));
            }
            for (int i = deleteLines.Length - 1; i >= 0; i--) dt.Rows.RemoveAt(deleteLines[i]);
            if (File.Exists(HENREI_FILE))
            {
                List<string> keep = new List<string>(File.ReadAllLines(HENREI_FILE, Encoding.Default));
                foreach (string r in remove) keep.Remove(r);
                File.WriteAllLines(HENREI_FILE, keep.ToArray(), Encoding.Default);
            }
        }

        /// <summary>
        /// DPC file name: D (DFileOrEFFile 0) or EF (1) with the claim month.
        /// </summary>
        public string MakeDPCDataFileName(int seikyuYear, int seikyuMonth, int DFileOrEFFile)
        {
            return string.Format("{0}_{1:D4}{2:D2}.txt", DFileOrEFFile == 0 ? "D" : "EF", seikyuYear, seikyuMonth);
        }

        /// <summary>
        /// Writes the claims of the claim month to the DPC data file.
        /// </summary>
        public int OutputDPCData(int seikyuYear, int seikyuMonth, int DFileOrEFFile, string Folder_Path)
        {
            List<Dictionary<string, string>> claims = SelectClaims(seikyuYear, seikyuMonth, 0, null);
            string file = Path.Combine(Folder_Path, MakeDPCDataFileName(seikyuYear, seikyuMonth, DFileOrEFFile));
            using (StreamWriter sw = new StreamWriter(file, false, Encoding.Default))
            {
                foreach (Dictionary<string, string> row in claims)
                    sw.WriteLine("{0}\t{1}\t{2}", Int(row, "KANJA"), Int(row, "PAPERID"), Int(row, "SIMONTH"));
            }
            kensuu = claims.Count;
            return kensuu;
        }
    }

    /// <summary>
    /// The pharmacy (YAKKYOKU=1) engine: the same work with RECEIPTY claim files.
    /// </summary>
    public class RecdnC : Recdn
    {
        protected override string FileBase { get { return "RECEIPTY"; } }
    }
}
