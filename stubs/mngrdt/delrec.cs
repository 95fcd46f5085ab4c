// Stand-in for the DRS COM class mngrdt.delrec, which removes a patient's month-end results: it
// marks deleted the rows of khhd.dbf (receipt headers), seisan.dbf (billing rows) and the rdt
// tables (rdtyou40.dbf, rdtko.dbf, rdtko001.dbf ...) that the arguments name. Only the members the
// code calls are here; each returns 0 when done (also when nothing matched).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using pantb32;

namespace mngrdt
{
    [ProgId("mngrdt.delrec")]
    public class delrec
    {
        /// <summary>tuki: months since 1985-01 (cvisit / 256). khhd's SIMONTH holds 40000 + (year - 1988) * 100 + month.</summary>
        public int DeleteKHDBFWPaperId2(int pidnum, int tuki, int paperid)
        {
            int simonth = 40000 + (tuki / 12 + 1985 - 1988) * 100 + tuki % 12 + 1;
            return Delete("khhd.dbf", (t, r) => t.Num(r, "KANJA") == pidnum && t.Num(r, "PAPERID") == paperid
                && t.Num(r, "SIMONTH") == simonth);
        }

        /// <summary>seisan.dbf rows of the patient whose SE_KIND's low byte is the paper and whose SE_FROM lies in the month.</summary>
        public int DeleteSeisanDBF(int pidnum, int tuki, int paperid)
        {
            return Delete("seisan.dbf", (t, r) => t.Num(r, "SE_PIDNUM") == pidnum && (t.Num(r, "SE_KIND") & 0xff) == paperid
                && t.Num(r, "SE_FROM") >> 8 == tuki);
        }

        /// <summary>The patient's rdt rows with a CVISIT from FromCvisit to ToCvisit.</summary>
        public int DeleteRDTRecord(int pidnum, int FromCvisit, int ToCvisit, int mode)
        {
            for (int i = -1; i < 256; i++)
            {
                string name = i == -1 ? "rdtyou40.dbf" : i == 0 ? "rdtko.dbf" : string.Format("rdtko{0:D3}.dbf", i);
                if (!File.Exists(CPantbCtrl.FindFile(name))) continue;
                Delete(name, (t, r) => t.Num(r, "PIDNUM") == pidnum && FromCvisit <= t.Num(r, "CVISIT") && t.Num(r, "CVISIT") <= ToCvisit);
            }
            return 0;
        }

        static int Delete(string name, Func<DbfTable, byte[], bool> match)
        {
            string path = CPantbCtrl.FindFile(name);
            if (!File.Exists(path)) return 0;
            DbfTable t = new DbfTable(path);
            List<int> recnos = new List<int>();
            for (int i = 0; i < t.Records.Count; i++)
            {
                if (!DbfTable.IsDeleted(t.Records[i]) && match(t, t.Records[i])) recnos.Add(i + 1);
            }
            t.Delete(recnos);
            return 0;
        }
    }
}
