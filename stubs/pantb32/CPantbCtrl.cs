// Stand-in for the DRS table control pantb32.CPantbCtrl (a COM class that the code creates by
// ProgID): opens a .dbf table with an .ndx index, selects the records whose key lies in a range,
// and hands them out in batches as "NAME type length value" strings. Only the members the code
// calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace pantb32
{
    [ProgId("pantb32.CPantbCtrl")]
    public class CPantbCtrl
    {
        /// <summary>Records handed out per Select.</summary>
        const int BATCH = 100;

        DbfTable table;
        NdxIndex index;
        byte[] keyLow, keyHigh;
        int keyLength;
        List<int> selected = new List<int>();
        int selectPos;
        List<int> batch = new List<int>();
        int current;

        /// <summary>
        /// Finds a DRS file the way file.tbl in the working directory names it: a line
        /// "#define dir\*.ext" puts every file of that extension in dir, a line
        /// "#define path\name" names one file; otherwise the name is taken as it is. Case is
        /// ignored, as on Windows.
        /// </summary>
        public static string FindFile(string name)
        {
            string path = name;
            if (File.Exists("file.tbl"))
            {
                string ext = name.Substring(name.IndexOf('.') + 1);
                foreach (string l in File.ReadAllLines("file.tbl"))
                {
                    string line = l.Trim();
                    if (!line.StartsWith("#define")) continue;
                    string def = line.Substring(7).Trim(' ', '\t', '\u3000');
                    if (def.EndsWith("\\*." + ext, StringComparison.OrdinalIgnoreCase))
                    {
                        path = def.Substring(0, def.Length - 2 - ext.Length) + name;
                        break;
                    }
                    if (def.EndsWith(name, StringComparison.OrdinalIgnoreCase))
                    {
                        path = def;
                        break;
                    }
                }
            }
            path = path.Replace('\\', '/');
            string dir = Path.GetDirectoryName(path);
            if (dir == "") dir = ".";
            if (!File.Exists(path) && Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    if (string.Equals(Path.GetFileName(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase)) return f;
                }
            }
            return path;
        }

        /// <summary>Opens the table and, when named, its index; 0 when both open.</summary>
        public short OpenDB(string tablename, string indexnames)
        {
            CloseDB();
            try
            {
                table = new DbfTable(FindFile(tablename));
                if (!string.IsNullOrEmpty(indexnames)) index = new NdxIndex(FindFile(indexnames));
            }
            catch (Exception)
            {
                table = null;
                index = null;
                return -1;
            }
            return 0;
        }

        public short AttachIndex(string indexname)
        {
            if (table == null) return -1;
            try
            {
                index = new NdxIndex(FindFile(indexname));
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// "0xHEX" or "0xHEX-0xHEX" (both ends included): the first keyLength bytes of an index
        /// key must lie in that range.
        /// </summary>
        public short SetKeyValueAndKeyLength(string keyValue, short keyLength)
        {
            string[] ends = keyValue.Split('-');
            keyLow = Hex(ends[0]);
            keyHigh = Hex(ends[ends.Length - 1]);
            this.keyLength = keyLength;
            return 0;
        }

        static byte[] Hex(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x") || s.StartsWith("0X")) s = s.Substring(2);
            byte[] r = new byte[s.Length / 2];
            for (int i = 0; i < r.Length; i++) r[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return r;
        }

        static int Compare(byte[] key, byte[] bound, int length)
        {
            for (int i = 0; i < length && i < bound.Length; i++)
            {
                if (key[i] != bound[i]) return key[i] < bound[i] ? -1 : 1;
            }
            return 0;
        }

        /// <summary>
        /// Mode 1 selects again from the start and returns the first batch, mode 2 the next batch;
        /// the count handed out, 0 at the end. Without an index, records come in table order;
        /// without a key, all records come.
        /// </summary>
        public short Select(short mode)
        {
            if (table == null) return -1;
            if (mode == 1)
            {
                selected.Clear();
                selectPos = 0;
                if (index == null)
                {
                    for (int i = 1; i <= table.Records.Count; i++) selected.Add(i);
                }
                else
                {
                    foreach (KeyValuePair<byte[], int> e in index.Entries)
                    {
                        if (keyLow != null && (Compare(e.Key, keyLow, keyLength) < 0 || Compare(e.Key, keyHigh, keyLength) > 0)) continue;
                        selected.Add(e.Value);
                    }
                }
                selected.RemoveAll(r => r < 1 || r > table.Records.Count || DbfTable.IsDeleted(table.Records[r - 1]));
            }
            batch = selected.GetRange(selectPos, Math.Min(BATCH, selected.Count - selectPos));
            selectPos += batch.Count;
            current = 0;
            return (short)batch.Count;
        }

        public short MoveTop()
        {
            current = 0;
            return 0;
        }

        public short MoveNext()
        {
            current++;
            return (short)(current < batch.Count ? 0 : -1);
        }

        /// <summary>The current record as "NAME type length value" entries joined by commas.</summary>
        public string GetFields()
        {
            if (table == null || current >= batch.Count) return "";
            byte[] rec = table.Records[batch[current] - 1];
            List<string> parts = new List<string>();
            foreach (DbfField f in table.Fields)
            {
                parts.Add(f.Name + " " + f.Type + " " + f.Length + " " + table.Value(rec, f));
            }
            return string.Join(",", parts.ToArray());
        }

        /// <summary>The layout as "NAME type length" entries joined by commas.</summary>
        public string GetFieldInfo()
        {
            if (table == null) return "";
            List<string> parts = new List<string>();
            foreach (DbfField f in table.Fields) parts.Add(f.Name + " " + f.Type + " " + f.Length);
            return string.Join(",", parts.ToArray());
        }

        public short CloseDB()
        {
            table = null;
            index = null;
            keyLow = keyHigh = null;
            selected.Clear();
            batch.Clear();
            return 0;
        }

        /// <summary>Marks the current record deleted ('*'); -1 when there is none.</summary>
        public short DeleteObject()
        {
            if (table == null || current >= batch.Count) return -1;
            table.Delete(new int[] { batch[current] });
            return 0;
        }

        /// <summary>Removes every record of the open table (dBase ZAP); -1 when none is open.</summary>
        public short Zap()
        {
            if (table == null) return -1;
            table.Zap();
            selected.Clear();
            batch.Clear();
            return 0;
        }
    }
}
