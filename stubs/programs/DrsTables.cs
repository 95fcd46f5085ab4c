// Shared part of the stand-ins for the DRS programs getusb.exe and hnmai832.exe: reads the run
// file getu.tmp that GetuGamen writes (GetuTmp.MakeGetuTmp and the sections appended to it), finds
// the month's receipts in the DRS tables (visits in comeh.dbf, names in person.dbf, insurance in
// hokname.dbf) and appends records to a dBase table, rebuilding its .ndx indexes. Tables are found
// through file.tbl as the table control finds them (pantb32).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pantb32;

namespace DrsPrograms
{
    /// <summary>getu.tmp: the lines GetuTmp.MakeGetuTmp writes, then its [..] sections.</summary>
    class GetuTmpFile
    {
        public int Mode;
        public int ShinryoYear, ShinryoMonth;   // year - 1900, month
        public int SeikyuYear, SeikyuMonth;     // 0, 0 when the claim month is undecided
        public int SeikyuMode;                  // ER: 3 this month, 2 late, 1 returned, 5/4 forwarded, 0 none given
        public int PidnumStart, PidnumEnd;      // the patient range; an end of -1 for none
        public List<int> Persons = new List<int>();
        public List<int> PaperIds = new List<int>();
        public List<string> Lines = new List<string>();

        public GetuTmpFile(string path)
        {
            Lines.AddRange(File.ReadAllLines(path, Encoding.Default));
            Mode = Int(0);
            ShinryoYear = Int(1);
            ShinryoMonth = Int(2);
            PidnumStart = Int(6);
            PidnumEnd = Int(13);
            SeikyuYear = Int(19);
            SeikyuMonth = Int(20);
            SeikyuMode = Int(22);
            string section = null;
            foreach (string l in Lines)
            {
                string s = l.Trim();
                if (s.StartsWith("[")) { section = s.ToLower(); continue; }
                int v;
                if (!int.TryParse(s, out v)) continue;
                if (section == "[personno]") Persons.Add(v);
                if (section == "[paperid]") PaperIds.Add(v);
            }
        }

        int Int(int line)
        {
            int v;
            return line < Lines.Count && int.TryParse(Lines[line].Trim(), out v) ? v : 0;
        }

        /// <summary>Months since 1985-01, as a cvisit holds them from bit 8.</summary>
        public int ShinryoIndex { get { return (ShinryoYear - 85) * 12 + ShinryoMonth - 1; } }
    }

    /// <summary>One patient's receipt of the month: who, which paper (from the insurance), how many visits.</summary>
    class Receipt
    {
        public int Pidnum;
        public string Name = "";
        public int Sex;
        public int PaperId;
        public int HoHdl;
        public string HoNo = "";
        public int Visits;
        public List<int> Days = new List<int>();
    }

    static class Drs
    {
        public static DbfTable Open(string name)
        {
            return new DbfTable(CPantbCtrl.FindFile(name));
        }

        public static string Text(DbfTable t, byte[] rec, string name)
        {
            DbfField f = t.Field(name);
            return f == null ? "" : t.Value(rec, f).Trim('"', ' ');
        }

        /// <summary>cvisit of a day: months since 1985 from bit 8, the day in bits 3-7.</summary>
        public static int Cvisit(int monthIndex, int day)
        {
            return (monthIndex << 8) + (day << 3);
        }

        /// <summary>
        /// The month's receipts: every patient of the range with a visit in the month (only those
        /// of the [personno] list when there is one), on the paper of the insurance valid in the month
        /// (its kind HO_SHURUI / 2, as GetuGamen reads it). A patient without one is written to
        /// errors and gets no receipt.
        /// </summary>
        public static List<Receipt> Receipts(GetuTmpFile g, List<string> errors)
        {
            SortedDictionary<int, Receipt> byPid = new SortedDictionary<int, Receipt>();
            DbfTable comeh = Open("comeh.dbf");
            foreach (byte[] rec in comeh.Records)
            {
                if (DbfTable.IsDeleted(rec)) continue;
                int pid = (int)comeh.Num(rec, "CIDNUM");
                if ((comeh.Num(rec, "CVISIT") >> 8) != g.ShinryoIndex) continue;
                if (pid < g.PidnumStart || (g.PidnumEnd >= 0 && pid > g.PidnumEnd)) continue;
                if (g.Persons.Count > 0 && !g.Persons.Contains(pid)) continue;
                Receipt r;
                if (!byPid.TryGetValue(pid, out r)) byPid[pid] = r = new Receipt { Pidnum = pid };
                r.Visits++;
                r.Days.Add((int)(comeh.Num(rec, "CVISIT") & 0xff) >> 3);
            }
            DbfTable person = Open("person.dbf");
            foreach (byte[] rec in person.Records)
            {
                Receipt r;
                if (!DbfTable.IsDeleted(rec) && byPid.TryGetValue((int)person.Num(rec, "PIDNUM"), out r))
                {
                    r.Name = Text(person, rec, "PNAME");
                    r.Sex = (int)person.Num(rec, "PSEX");
                }
            }
            // HO_KAISHI / HO_SHUURYO: 0x yy mm dd (year - 1900), 0 for none.
            int first = ((1900 + g.ShinryoYear) * 100 + g.ShinryoMonth) * 100 + 1;
            int last = first + 30;
            DbfTable hok = Open("hokname.dbf");
            foreach (byte[] rec in hok.Records)
            {
                Receipt r;
                if (DbfTable.IsDeleted(rec) || !byPid.TryGetValue((int)hok.Num(rec, "HO_PIDNUM"), out r) || r.PaperId != 0) continue;
                long from = hok.Num(rec, "HO_KAISHI"), to = hok.Num(rec, "HO_SHUURYO");
                if (from != 0 && Ymd(from) > last) continue;
                if (to != 0 && Ymd(to) < first) continue;
                r.PaperId = (int)hok.Num(rec, "HO_SHURUI") / 2;
                r.HoHdl = (int)hok.Num(rec, "HO_HDL");
                r.HoNo = Text(hok, rec, "HO_NO");
            }
            List<Receipt> ret = new List<Receipt>();
            foreach (Receipt r in byPid.Values)
            {
                if (r.PaperId == 0)
                {
                    errors.Add(string.Format("患者番号{0} {1}: {2}年{3}月に有効な保険がありません。", r.Pidnum, r.Name, 1900 + g.ShinryoYear, g.ShinryoMonth));
                    continue;
                }
                if (g.PaperIds.Count > 0 && !g.PaperIds.Contains(r.PaperId)) continue;
                ret.Add(r);
            }
            return ret;
        }

        static int Ymd(long packed)
        {
            return (int)((1900 + (packed >> 16)) * 10000 + ((packed >> 8) & 0xff) * 100 + (packed & 0xff));
        }

        /// <summary>
        /// Appends records (field name to value: a number for I, X and N fields, bytes for X, text for C) to
        /// the table and rebuilds the named indexes from all its live records; nothing when the DRS
        /// folder has no such table.
        /// </summary>
        public static void Append(string table, List<Dictionary<string, object>> rows, params string[] indexes)
        {
            string path = CPantbCtrl.FindFile(table);
            if (!File.Exists(path)) return;
            DbfTable t = new DbfTable(path);
            byte[] file = File.ReadAllBytes(path);
            int headerLength = BitConverter.ToUInt16(file, 8);
            int recordLength = BitConverter.ToUInt16(file, 10);
            Encoding sjis = Encoding.GetEncoding(932);
            foreach (Dictionary<string, object> row in rows)
            {
                byte[] rec = new byte[recordLength];
                for (int i = 0; i < rec.Length; i++) rec[i] = (byte)' ';
                foreach (DbfField f in t.Fields)
                {
                    object v;
                    row.TryGetValue(f.Name, out v);
                    byte[] bytes = new byte[f.Length];
                    if (v is byte[])
                    {
                        Array.Copy((byte[])v, bytes, Math.Min(f.Length, ((byte[])v).Length));
                    }
                    else if (f.Type == 'I' || f.Type == 'X')
                    {
                        ulong n = v == null ? 0 : Convert.ToUInt64(v);
                        for (int i = f.Length - 1; i >= 0; i--) { bytes[i] = (byte)(n & 0xff); n >>= 8; }
                    }
                    else if (f.Type == 'C')
                    {
                        byte[] s = sjis.GetBytes(v == null ? "" : v.ToString());
                        for (int i = 0; i < f.Length; i++) bytes[i] = i < s.Length ? s[i] : (byte)' ';
                    }
                    else
                    {
                        string s = (v == null ? "" : v.ToString()).PadLeft(f.Length);
                        bytes = Encoding.ASCII.GetBytes(s.Substring(s.Length - f.Length));
                    }
                    Array.Copy(bytes, 0, rec, f.Offset, f.Length);
                }
                t.Records.Add(rec);
            }
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                byte[] head = new byte[headerLength];
                Array.Copy(file, head, headerLength);
                DateTime now = DateTime.Now;
                head[1] = (byte)(now.Year - 1900); head[2] = (byte)now.Month; head[3] = (byte)now.Day;
                Array.Copy(BitConverter.GetBytes(t.Records.Count), 0, head, 4, 4);
                fs.Write(head, 0, head.Length);
                foreach (byte[] rec in t.Records) fs.Write(rec, 0, rec.Length);
                fs.WriteByte(0x1A);
            }
            foreach (string ndx in indexes) RebuildIndex(t, CPantbCtrl.FindFile(ndx));
        }

        /// <summary>
        /// Writes the .ndx again from the table: its key expression (fields joined by '+') gives
        /// each live record's key, the raw bytes of those fields; leaves in key order, then branch
        /// levels up to one root, in the layout pantb32's NdxIndex reads.
        /// </summary>
        static void RebuildIndex(DbfTable t, string ndxPath)
        {
            byte[] old = File.ReadAllBytes(ndxPath);
            int keyLength = BitConverter.ToUInt16(old, 12);
            int recordSize = BitConverter.ToUInt16(old, 18);
            int maxKeys = (512 - 8) / recordSize;
            int end = Array.IndexOf(old, (byte)0, 24);
            string[] names = Encoding.ASCII.GetString(old, 24, end - 24).Trim().Split('+');
            List<KeyValuePair<byte[], int>> entries = new List<KeyValuePair<byte[], int>>();
            for (int i = 0; i < t.Records.Count; i++)
            {
                if (DbfTable.IsDeleted(t.Records[i])) continue;
                List<byte> key = new List<byte>();
                foreach (string n in names) key.AddRange(t.Raw(t.Records[i], t.Field(n.Trim())));
                byte[] k = new byte[keyLength];
                for (int j = 0; j < keyLength && j < key.Count; j++) k[j] = key[j];
                entries.Add(new KeyValuePair<byte[], int>(k, i + 1));
            }
            entries.Sort((a, b) =>
            {
                for (int j = 0; j < keyLength; j++) if (a.Key[j] != b.Key[j]) return a.Key[j].CompareTo(b.Key[j]);
                return a.Value.CompareTo(b.Value);
            });
            List<byte[]> blocks = new List<byte[]>();
            // (block, highest key) of the nodes of the level being built
            List<KeyValuePair<int, byte[]>> level = new List<KeyValuePair<int, byte[]>>();
            for (int s = 0; s == 0 || s < entries.Count; s += maxKeys)
            {
                byte[] node = new byte[512];
                int n = Math.Min(maxKeys, entries.Count - s);
                Array.Copy(BitConverter.GetBytes(n), 0, node, 0, 4);
                for (int j = 0; j < n; j++)
                {
                    int e = 4 + j * recordSize;
                    Array.Copy(BitConverter.GetBytes(entries[s + j].Value), 0, node, e + 4, 4);
                    Array.Copy(entries[s + j].Key, 0, node, e + 8, keyLength);
                }
                blocks.Add(node);
                level.Add(new KeyValuePair<int, byte[]>(blocks.Count, n > 0 ? entries[s + n - 1].Key : new byte[keyLength]));
            }
            while (level.Count > 1)
            {
                List<KeyValuePair<int, byte[]>> up = new List<KeyValuePair<int, byte[]>>();
                for (int s = 0; s < level.Count; s += maxKeys + 1)
                {
                    byte[] node = new byte[512];
                    int c = Math.Min(maxKeys + 1, level.Count - s);
                    Array.Copy(BitConverter.GetBytes(c - 1), 0, node, 0, 4);
                    for (int j = 0; j < c; j++)
                    {
                        int e = 4 + j * recordSize;
                        Array.Copy(BitConverter.GetBytes(level[s + j].Key), 0, node, e, 4);
                        if (j < c - 1) Array.Copy(level[s + j].Value, 0, node, e + 8, keyLength);
                    }
                    blocks.Add(node);
                    up.Add(new KeyValuePair<int, byte[]>(blocks.Count, level[s + c - 1].Value));
                }
                level = up;
            }
            using (FileStream fs = new FileStream(ndxPath, FileMode.Create))
            {
                byte[] head = new byte[512];
                Array.Copy(old, head, Math.Min(512, old.Length));
                Array.Copy(BitConverter.GetBytes(level[0].Key), 0, head, 0, 4);
                Array.Copy(BitConverter.GetBytes(blocks.Count + 1), 0, head, 4, 4);
                fs.Write(head, 0, 512);
                foreach (byte[] b in blocks) fs.Write(b, 0, 512);
            }
        }

        /// <summary>Marks deleted ('*') the records that match (none when the table is missing).</summary>
        public static int Delete(string table, Func<DbfTable, byte[], bool> match)
        {
            if (!File.Exists(CPantbCtrl.FindFile(table))) return 0;
            DbfTable t = Open(table);
            List<int> recnos = new List<int>();
            for (int i = 0; i < t.Records.Count; i++)
            {
                if (!DbfTable.IsDeleted(t.Records[i]) && match(t, t.Records[i])) recnos.Add(i + 1);
            }
            t.Delete(recnos);
            return recnos.Count;
        }
    }
}
