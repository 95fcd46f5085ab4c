/*
 * Sorts patients with seq 1 to 4 records into depression, schizophrenia, anxiety and other groups
 * by their diagnoses, then prints each group under its heading. InputRdtko first puts every such
 * patient in the other list. ReadByoumei must then be called to look up each patient's diagnoses
 * that are active in a month range and move the patient into the matching groups. The lookups all
 * go through the single pantb instance, which has one table open at a time: first the progress
 * table for each patient, then the disease masters for each code. A patient with several matching
 * diagnoses is copied into each group that matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;

namespace KouseishinTazaiTouyoLib
{
    public class KouseishinShikkanCounter : TazaiTouyoCounterBase, ITazaiTouyoCounter
    {
        List<KTItem> utsu = new List<KTItem>();
        List<KTItem> tougou = new List<KTItem>();
        List<KTItem> fuan = new List<KTItem>();
        List<KTItem> other = new List<KTItem>();
        /// <summary>
        /// ICD-10 prefixes. A code belongs to a group when it starts with one of that group's
        /// entries, e.g. F321 matches F32.
        /// </summary>
        readonly string[] utsuICD10 = new string[]{"F31","F32","F33"};
        readonly string[] tougouICD10 = new string[] { "F20" };
        readonly string[] fuanICD10 = new string[] { "F40", "F41" };

        bool[] bHeaderPrinted = new bool[4];
        bool[] bFooterPrinted = new bool[4];
        string[] header = new string[] { "・うつ病の患者", "・統合失調症の患者", "・不安障害の患者", "・その他の疾患の患者" };

        public void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq)
        {
            if (id3 == 0xff &&
                ncode == TOTAL_KOUSEISHIN_TAZAITOUYO)
            {
                // All four seq values land in other; the diagnosis groups are filled only later,
                // by ReadByoumei.
                if (seq == 1 || seq == 2 || seq == 3 || seq == 4)
                {
                    GetKTItem(other, pidnum).AddCvisit(cvisit);
                }
            }
        }
        public int Kensuu
        {
            // ReadByoumei clones a patient into every group it matches, so one patient can add
            // more than one to this sum.
            get { return utsu.Count + tougou.Count + fuan.Count + other.Count; }
        }
        public bool PrintDocument(PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width)
        {
            if (printed == true)
            {
                return true;
            }
            List<KTItem>[] ktis = new List<KTItem>[]
            {
                utsu,tougou,fuan,other
            };
            for (int i = 0; i < 4; i++)
            {
                if (!PrintCounterSTD(e, ref page, ref cursorX, ref cursorY, width, header[i], ref bHeaderPrinted[i], ktis[i], ref bFooterPrinted[i]))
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
            foreach (KTItem item in utsu)
            {
                item.Printed = false;
            }
            foreach (KTItem item in tougou)
            {
                item.Printed = false;
            }
            foreach (KTItem item in fuan)
            {
                item.Printed = false;
            }
            foreach (KTItem item in other)
            {
                item.Printed = false;
            }
            for (int i = 0; i < bHeaderPrinted.Length; i++)
            {
                bHeaderPrinted[i] = false;
            }
            for (int i = 0; i < bFooterPrinted.Length; i++)
            {
                bFooterPrinted[i] = false;
            }
        }

        public void ReadByoumei(int YYYYMM, int YYYYMMEnd)
        {
            // An end of 0 means a single month: the range becomes YYYYMM to YYYYMM.
            if (YYYYMMEnd == 0)
            {
                YYYYMMEnd = YYYYMM;
            }
            LogPrinter.OutputLog("ReadByoumei 1");

            PantbObjectSingle pantb = PantbObjectSingle.GetInstance();

            // An index loop is used instead of foreach because matched items are removed from
            // other inside the loop.
            for (int i = 0; i < other.Count; i++)
            {
                KTItem item = other[i];

                LogPrinter.OutputLog("ReadByoumei table=keika.dbf");

                pantb.OpenDB("keika.dbf", "ke_kanno.ndx");
                pantb.AttachIndex("ke_kanno.ndx");
                // The key is the patient number as six hex digits, e.g. 1234 gives 0x0004D2,
                // matched on 3 bytes.
                string keiKanNo = "0x" + String.Format("{0:X6}", item.Pidnum);
                pantb.SetKeyValueAndKeyLength(keiKanNo, 3);
                int recs = pantb.Select(1);
                LogPrinter.OutputLog("ReadByoumei ke_kanno=" + item.Pidnum.ToString() + " recs=" + recs.ToString());
                pantb.MoveTop();
                // All matching rows are copied out and the table is closed before any code lookup,
                // because CheckICD10Core reopens the same pantb on another table.
                string[] table = new string[recs];
                int j = 0;
                while (j < recs)
                {
                    table[j] = pantb.GetFields();
                    j++;
                    pantb.MoveNext();
                }
                pantb.CloseDB();
                // Starts with no bits set; each active diagnosis ORs in its groups.
                BYOUMEI_TYPE type = BYOUMEI_TYPE.OTHER;

                for (int r = 0; r < recs; r++)
                {
                    string fields = table[r];
                    // 開始日
                    string kaishi = PantbObject.GetFieldValue("KE_KAISHI", ref fields);
                    // 0x000000 means there is no start date, so the diagnosis counts as already
                    // begun.
                    if (kaishi != "0x000000")
                    {
                        // The hex byte pairs are year - 1900 and month, e.g. "0x7404.." gives
                        // (116+1900)*100+4 = 201604, comparable with YYYYMM in the same form.
                        int kaishiYYYYMM = (Convert.ToInt16(kaishi.Substring(2, 2), 16) + 1900) * 100 + Convert.ToInt16(kaishi.Substring(4, 2), 16);
                        // The diagnosis starts after the range ends, so it is not active and is
                        // skipped.
                        if (kaishiYYYYMM > YYYYMMEnd)
                        {
                            continue;
                        }
                    }
                    // 終了日
                    string shuryo = PantbObject.GetFieldValue("KE_SHURYO", ref fields);
                    if (shuryo != "0x000000")
                    {
                        int shuryoYYYYMM = (Convert.ToInt16(shuryo.Substring(2, 2), 16) + 1900) * 100 + Convert.ToInt16(shuryo.Substring(4, 2), 16);
                        // The diagnosis ended before the range starts, so it is skipped. Any
                        // diagnosis overlapping the range is kept: for 201604 to 201606, one from
                        // 201605 with no end is kept and one ended 201603 is not.
                        if (shuryoYYYYMM < YYYYMM)
                        {
                            continue;
                        }
                    }

                    // 傷病名コード
                    string ke_bycode = PantbObject.GetFieldValue("KE_BYCODE", ref fields);
                    // If neither master has the code, NOT_FOUND (8) is ORed in. That bit lies
                    // outside the mask tested below, so on its own it leaves the patient in other.
                    type |= CheckICD10(pantb, ke_bycode);
                }
                if ((type & BYOUMEI_TYPE.TOUGOU) != 0)
                {
                    // Clones are added so that each group holds its own item with its own Printed
                    // flag.
                    tougou.Add((KTItem)item.Clone());
                }
                if ((type & BYOUMEI_TYPE.UTSU) != 0)
                {
                    utsu.Add((KTItem)item.Clone());
                }
                if ((type & BYOUMEI_TYPE.FUAN) != 0)
                {
                    fuan.Add((KTItem)item.Clone());
                }
                // The patient leaves other only when at least one of the three diagnosis groups
                // matched. The i-- keeps the next item from being skipped after RemoveAt shifts
                // the list down.
                if ((type & (BYOUMEI_TYPE.UTSU | BYOUMEI_TYPE.TOUGOU | BYOUMEI_TYPE.FUAN)) != 0)
                {
                    other.RemoveAt(i);
                    i--;
                }                
            }
            LogPrinter.OutputLog("ReadByoumei 2");
        }

        // bycode は傷病名コード(6桁)
        public BYOUMEI_TYPE CheckICD10(PantbObject pantb, string ke_bycode)
        {
            // Builds a 3-byte key from byte 01 followed by the first four hex digits of the code,
            // e.g. "0xABCDEF" gives "0x01ABCD".
            string key = "0x01" + ke_bycode.Substring(2, 4);

            // 傷病名マスターから探す
            BYOUMEI_TYPE type = CheckICD10Core(pantb, key, "byoumei.dbf", "by_idcod.ndx");
            if (type == BYOUMEI_TYPE.NOT_FOUND)
            {
                // 見つからなければ短縮傷病名マスターから探す
                type = CheckICD10Core(pantb, key, "by_maste.dbf", "bymidcod.ndx");
            }
            return type;
        }
        public BYOUMEI_TYPE CheckICD10Core(PantbObject pantb, string key, string dbfName,string ndxName)
        {
            LogPrinter.OutputLog("CheckICD10Core table=" + dbfName + " key=" + key);

            pantb.OpenDB(dbfName, ndxName);
            pantb.AttachIndex(ndxName);
            pantb.SetKeyValueAndKeyLength(key, 3);
            int recs = pantb.Select(1);
            LogPrinter.OutputLog("CheckICD10Core recs=" + recs);
            // When there is no row, the table is still closed, and NOT_FOUND tells CheckICD10 to
            // try the next master.
            if (recs == 0)
            {
                pantb.CloseDB();
                return BYOUMEI_TYPE.NOT_FOUND;
            }

            // Only the first selected row is read.
            string fields = pantb.GetFields();

            // Quotes and spaces are trimmed so the prefix test sees the bare code.
            string by_icd = PantbObject.GetFieldValue("BY_ICD", ref fields).Trim(new char[] { '"', ' ' });

            string[][] icd10s = new string[][] { utsuICD10, tougouICD10, fuanICD10 };
            BYOUMEI_TYPE[] byouTypes = new BYOUMEI_TYPE[] { 
                BYOUMEI_TYPE.UTSU,BYOUMEI_TYPE.TOUGOU,BYOUMEI_TYPE.FUAN};

            BYOUMEI_TYPE type = BYOUMEI_TYPE.OTHER;
            // The prefixes of the three groups do not overlap, so one code sets at most one bit; a
            // code that matches none returns OTHER (0).
            for (int i = 0; i < icd10s.Length; i++)
            {
                if (CheckBYICD(by_icd, icd10s[i]))
                {
                    type |= byouTypes[i];
                }
            }
            pantb.CloseDB();
            LogPrinter.OutputLog("CheckICD10Core out");
            return type;
        }
        public bool CheckBYICD(string by_icd, string[] arr)
        {
            // Returns true at the first prefix the code starts with; an empty array gives false.
            for (int i = 0; i < arr.Length; i++)
            {
                if (by_icd.StartsWith(arr[i]))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Bit flags that are ORed together for each patient. OTHER is the empty value, and
        /// NOT_FOUND is a bit that the grouping in ReadByoumei never tests.
        /// </summary>
        public enum BYOUMEI_TYPE
        {
            UTSU = 1,
            TOUGOU = 2,
            FUAN = 4,
            OTHER = 0,
            NOT_FOUND = 8
        }
    }
}
