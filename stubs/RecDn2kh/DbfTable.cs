// Part of the RecDn2kh stand-in: reads the records of a dBase III table (.dbf) as
// field-name -> text dictionaries, so the stand-in can take its claims from the DRS tables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RECDN2KH
{
    static class DbfTable
    {
        /// <summary>
        /// Live (not deleted) records of the table; an empty list when the file is missing.
        /// </summary>
        public static List<Dictionary<string, string>> Read(string file)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            if (!File.Exists(file))
            {
                return rows;
            }
            byte[] b = File.ReadAllBytes(file);
            int count = BitConverter.ToInt32(b, 4);
            int headerLen = BitConverter.ToInt16(b, 8);
            int recordLen = BitConverter.ToInt16(b, 10);
            List<string> names = new List<string>();
            List<int> lengths = new List<int>();
            for (int p = 32; p + 32 <= headerLen && b[p] != 0x0d; p += 32)
            {
                names.Add(Encoding.ASCII.GetString(b, p, 11).TrimEnd('\0', ' '));
                lengths.Add(b[p + 16]);
            }
            Encoding enc = Encoding.Default;
            for (int r = 0; r < count; r++)
            {
                int pos = headerLen + r * recordLen;
                if (pos + recordLen > b.Length || b[pos] == (byte)'*')
                {
                    continue;
                }
                Dictionary<string, string> row = new Dictionary<string, string>();
                int f = pos + 1;
                for (int i = 0; i < names.Count; i++)
                {
                    row[names[i]] = enc.GetString(b, f, lengths[i]).Trim();
                    f += lengths[i];
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}
