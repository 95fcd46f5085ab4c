// Stand-in for the table part of the DRS control pantb32.CPantbCtrl: reads dBase III .dbf tables
// and the B-tree of their .ndx indexes, and marks records deleted. Field types: C (text, Shift-JIS),
// N, D, L (dBase III) and the two binary kinds the DRS tables keep: I (unsigned integer, high byte
// first, shown in decimal) and X (bytes shown as "0x" and hex).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace pantb32
{
    public class DbfField
    {
        public string Name;
        public char Type;
        public int Length;
        public int Offset;
    }

    public class DbfTable
    {
        static readonly Encoding SJIS = Encoding.GetEncoding(932);

        public string Path;
        public List<DbfField> Fields = new List<DbfField>();
        public List<byte[]> Records = new List<byte[]>();
        int headerLength;
        int recordLength;

        /// <summary>Reads the whole table; throws when the file is missing.</summary>
        public DbfTable(string path) : this(path, false) { }

        // wholeRecordsOnly: the records are read up to the first one that the file cuts short.
        DbfTable(string path, bool wholeRecordsOnly)
        {
            Path = path;
            byte[] b = File.ReadAllBytes(path);
            int count = BitConverter.ToInt32(b, 4);
            headerLength = BitConverter.ToUInt16(b, 8);
            recordLength = BitConverter.ToUInt16(b, 10);
            int offset = 1;
            for (int p = 32; p + 32 <= headerLength && b[p] != 0x0D; p += 32)
            {
                DbfField f = new DbfField();
                f.Name = Encoding.ASCII.GetString(b, p, 11).TrimEnd('\0', ' ');
                f.Type = (char)b[p + 11];
                f.Length = b[p + 16];
                f.Offset = offset;
                offset += f.Length;
                Fields.Add(f);
            }
            for (int i = 0; i < count; i++)
            {
                if (wholeRecordsOnly && headerLength + (i + 1) * recordLength > b.Length) break;
                byte[] rec = new byte[recordLength];
                Array.Copy(b, headerLength + i * recordLength, rec, 0, recordLength);
                Records.Add(rec);
            }
        }

        /// <summary>
        /// Live (not deleted) records of the table as field name -> text (in the system encoding,
        /// trimmed); an empty list when the file is missing.
        /// </summary>
        public static List<Dictionary<string, string>> Read(string file)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            if (!File.Exists(file)) return rows;
            DbfTable t = new DbfTable(file, true);
            foreach (byte[] rec in t.Records)
            {
                if (IsDeleted(rec)) continue;
                Dictionary<string, string> row = new Dictionary<string, string>();
                foreach (DbfField f in t.Fields) row[f.Name] = Encoding.Default.GetString(rec, f.Offset, f.Length).Trim();
                rows.Add(row);
            }
            return rows;
        }

        public static bool IsDeleted(byte[] rec) { return rec[0] == (byte)'*'; }

        public DbfField Field(string name)
        {
            foreach (DbfField f in Fields)
            {
                if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
            }
            return null;
        }

        /// <summary>The raw bytes of a field of a record.</summary>
        public byte[] Raw(byte[] rec, DbfField f)
        {
            byte[] r = new byte[f.Length];
            Array.Copy(rec, f.Offset, r, 0, f.Length);
            return r;
        }

        /// <summary>The value as the control shows it: text in quotes, I in decimal, X in hex.</summary>
        public string Value(byte[] rec, DbfField f)
        {
            switch (f.Type)
            {
                case 'I':
                    ulong v = 0;
                    for (int i = 0; i < f.Length; i++) v = (v << 8) | rec[f.Offset + i];
                    return v.ToString();
                case 'X':
                    StringBuilder sb = new StringBuilder("0x");
                    for (int i = 0; i < f.Length; i++) sb.Append(rec[f.Offset + i].ToString("X2"));
                    return sb.ToString();
                case 'C':
                    return "\"" + SJIS.GetString(rec, f.Offset, f.Length).TrimEnd(' ', '\0') + "\"";
                default:
                    return SJIS.GetString(rec, f.Offset, f.Length).Trim();
            }
        }

        /// <summary>A field's value as a number (decimal or 0x hex as Value shows it); -1 when the
        /// table has no such field or the value is not a number.</summary>
        public long Num(byte[] rec, string name)
        {
            DbfField f = Field(name);
            if (f == null) return -1;
            string v = Value(rec, f).Trim('"', ' ');
            long n;
            if (v.StartsWith("0x")) return Convert.ToInt64(v.Substring(2), 16);
            return long.TryParse(v, out n) ? n : -1;
        }

        /// <summary>Leaves the header alone with a record count of 0 (dBase ZAP).</summary>
        public void Zap()
        {
            byte[] head = new byte[headerLength + 1];
            using (FileStream fs = new FileStream(Path, FileMode.Open, FileAccess.Read)) fs.Read(head, 0, headerLength);
            Array.Clear(head, 4, 4);
            head[headerLength] = 0x1A;
            File.WriteAllBytes(Path, head);
            Records.Clear();
        }

        /// <summary>Marks the records deleted ('*'), as dBase does, and writes them back.</summary>
        public void Delete(IEnumerable<int> recnos)
        {
            using (FileStream fs = new FileStream(Path, FileMode.Open, FileAccess.Write))
            {
                foreach (int recno in recnos)
                {
                    Records[recno - 1][0] = (byte)'*';
                    fs.Position = headerLength + (long)(recno - 1) * recordLength;
                    fs.WriteByte((byte)'*');
                }
            }
        }
    }

    /// <summary>A dBase III .ndx index: its key expression and its keys in order.</summary>
    public class NdxIndex
    {
        public string Expression;
        public int KeyLength;
        public List<KeyValuePair<byte[], int>> Entries = new List<KeyValuePair<byte[], int>>();
        byte[] b;
        int recordSize;

        public NdxIndex(string path)
        {
            b = File.ReadAllBytes(path);
            int root = BitConverter.ToInt32(b, 0);
            KeyLength = BitConverter.ToUInt16(b, 12);
            recordSize = BitConverter.ToUInt16(b, 18);
            int end = Array.IndexOf(b, (byte)0, 24);
            Expression = Encoding.ASCII.GetString(b, 24, end - 24).Trim();
            Walk(root);
        }

        // A node holds its key count, then entries of (child block, record number, key); a leaf's
        // child blocks are 0, and a branch has one more child block after its last key.
        void Walk(int block)
        {
            int p = block * 512;
            int n = BitConverter.ToInt32(b, p);
            bool leaf = BitConverter.ToInt32(b, p + 4) == 0;
            for (int i = 0; i < n + (leaf ? 0 : 1); i++)
            {
                int e = p + 4 + i * recordSize;
                if (leaf)
                {
                    byte[] key = new byte[KeyLength];
                    Array.Copy(b, e + 8, key, 0, KeyLength);
                    Entries.Add(new KeyValuePair<byte[], int>(key, BitConverter.ToInt32(b, e + 4)));
                }
                else
                {
                    Walk(BitConverter.ToInt32(b, e));
                }
            }
        }
    }
}
