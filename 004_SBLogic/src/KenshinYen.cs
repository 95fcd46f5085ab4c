/*
 * Finds a price value for one person's insurance entry at a given visit number. Each public lookup
 * makes two passes over the shared pantb table object. First it opens hokname.dbf through its
 * index, keys it by person number and sequence, and reads HO_NO from the first hit. Then it closes
 * that table, opens dpcten.dbf and walks its rows in batches. Rows must match that HO_NO, and the
 * visit must fall between DT_START and DT_END. The three lookups differ in which DT_KIND values
 * they accept, whether they round the end value, and whether they return one price or every
 * matching row. Row text is taken apart by GetFieldValue.
 */
using System;
using System.Collections.Generic;

namespace SBLogic
{
    public class KenshinYen
    {
        /// <summary>
        /// This one table object is opened and closed inside every lookup, so calls on the same
        /// instance must not overlap.
        /// </summary>
        PantbObject pantb;

        public KenshinYen()
        {
            pantb = new PantbObject();
        }

        /// <summary>
        /// The class does not implement IDisposable, so pantb is released only when the garbage
        /// collector finalizes the instance.
        /// </summary>
        ~KenshinYen()
        {
            pantb.Dispose();
        }

        /// <summary>
        /// 検診料の定数宣言
        /// </summary>
        private static readonly string DPCTEN = "dpcten.dbf";
        /// <summary>
        /// Like the other field-name constants, this is matched by GetFieldValue against the start
        /// of each comma-separated part of a row.
        /// </summary>
        private static readonly string fHokensha = "DT_HO_NO";
        private static readonly string fStart = "DT_START";
        private static readonly string fEnd = "DT_END";
        private static readonly string fYen = "DT_TEN1";

        /// <summary>
        /// 健診機関別単価から保険別単価を得る
        /// </summary>
        /// <param name="personno"></param>
        /// <param name="ho_seq"></param>
        /// <param name="cvisit"></param>
        /// <param name="yen"></param>
        /// <returns></returns>
        public bool ReadKenshinYen(int personno, int ho_seq, uint cvisit, ref double yen)
        {
            // The method returns true only when a matching row also has a DT_TEN1 that parses. yen
            // is zeroed first, so every false result leaves it at 0.
            bool ret = false;
            yen = 0;
            // 現在の負担者番号を得る
            pantb.OpenDB(HOKNAMEDBF, HOKNAMENDX);
            pantb.AttachIndex(HOKNAMENDX);
            // {0:x6} gives at least six hex digits and {1:x2} at least two. For example, personno
            // 4660 with ho_seq 3 gives "0x00123403", whose eight digits fit the key length of 4
            // set next.
            string keyvalue = "0x" + string.Format("{0:x6}{1:x2}", personno, ho_seq);
            pantb.SetKeyValueAndKeyLength(keyvalue, 4);
            // A count of 0 means the person has no entry, so the table is closed and the method
            // returns false before dpcten.dbf is touched.
            int rec = pantb.Select(1);
            if (rec == 0)
            {
                pantb.CloseDB();
                return false;
            }
            pantb.MoveTop();
            string fields = pantb.GetFields();
            // HO_NO must be present, since the Trim calls below need a non-null string.
            string hno = GetFieldValue(fHoNo, fields);
            // Quotes and backslashes come off both ends, then whitespace. DT_HO_NO is cleaned the
            // same way, so the two compare with a plain Equals.
            hno = hno.Trim('"', '\\');
            hno = hno.Trim();
            pantb.CloseDB();
            // 変化点単価表を負担者番号で検索する
            int retVal = pantb.OpenDB(DPCTEN, null);
            if(retVal != 0) 
            {
                return false;
            }
            rec = pantb.Select(1);
            // rec holds the number of rows in the current batch. Select(1) fetches the first batch
            // and Select(2) the next, until a count of 0 or -1 ends the walk.
            while (rec != 0 && rec != -1)
            {
                pantb.MoveTop(); 
                // MoveNext sits in the loop increment, so each continue below still advances the
                // cursor to the next row.
                for (int i = 0; i < rec; i++, pantb.MoveNext())
                {
                    string retField = pantb.GetFields();
                    // Rows whose text begins with "*" are skipped.
                    if (retField.StartsWith("*"))
                        continue;
                    int kind = 0;
                    try
                    {
                        // This lookup rejects kind 2 rows, which only ReadKenshinYenKobetu
                        // collects. A missing or unreadable DT_KIND makes Parse throw, and the row
                        // is then treated as accepted.
                        kind = int.Parse(GetFieldValue(fKind, retField));
                        if (kind == 2)
                            continue;
                    }
                    catch { }       // 採用してよい
                    string hokensha = GetFieldValue(fHokensha, retField);
                    hokensha = hokensha.Trim('"', '\\');
                    hokensha = hokensha.Trim();
                    if (hokensha.Equals(hno))
                    {
                        // 来院日の判定を行う
                        uint start = 0;
                        uint end = 0;
                        try
                        {
                            // A missing or unreadable start becomes 0, so the row has no lower
                            // bound.
                            start = uint.Parse(GetFieldValue(fStart, retField));
                        }
                        catch
                        {
                            start = 0;
                        }
                        try
                        {
                            // The end value is compared exactly as read, without the rounding that
                            // the other two lookups apply.
                            end = uint.Parse(GetFieldValue(fEnd, retField));
                        }
                        catch
                        {
                            end = 0;
                        }
                        // Both bounds are inclusive, and an end of 0 leaves the range open. For
                        // example, start 100, end 0 and cvisit 150 is a match.
                        if (start <= cvisit)
                        {
                            if (end == 0 || cvisit <= end)
                            {
                                // 点数値を求める
                                try
                                {
                                    // The first matching row with a price that parses wins. If the
                                    // price cannot be parsed, the row is dropped and the search
                                    // goes on with ret still false.
                                    double yval = double.Parse(GetFieldValue(fYen, retField));
                                    yen = yval;
                                    ret = true;
                                }
                                catch
                                {
                                    ret = false;
                                    continue;
                                }
                                break;
                            }
                        }
                    }
                }
                // Once a price is found, no further batches are read.
                if (ret == true) break;
                rec = pantb.Select(2);
            }
            pantb.CloseDB();
            return ret;
        }

        /// <summary>
        /// 患者個別の保険別検診料を返す
        /// </summary>
        /// <returns></returns>
        public bool ReadKenshinYenKobetu(int personno, int ho_seq, uint cvisit, out int[] id3, out int[] ncode, out double[] yen)
        {
            // This lookup collects every kind 2 row in the batch where the first match turns up,
            // because the inner loop never breaks. Later batches are not read once something is
            // found.
            bool ret = false;
            List<int> id3list = new List<int>();
            List<int> ncodelist = new List<int>();
            List<double> yenlist = new List<double>();
            // The out arrays stay null on the two early returns. When the tables were read but
            // nothing matched, they come back as empty arrays.
            id3 = null;
            ncode = null;
            yen = null;
            // 現在の負担者番号を得る
            pantb.OpenDB(HOKNAMEDBF, HOKNAMENDX);
            pantb.AttachIndex(HOKNAMENDX);
            string keyvalue = "0x" + string.Format("{0:x6}{1:x2}", personno, ho_seq);
            pantb.SetKeyValueAndKeyLength(keyvalue, 4);
            int rec = pantb.Select(1);
            if (rec == 0)
            {
                pantb.CloseDB();
                return false;
            }
            pantb.MoveTop();
            string fields = pantb.GetFields();
            string hno = GetFieldValue(fHoNo, fields);
            hno = hno.Trim('"', '\\');
            hno = hno.Trim();
            pantb.CloseDB();
            // 変化点単価表を負担者番号で検索する
            int retVal = pantb.OpenDB(DPCTEN, null);
            if (retVal != 0)
            {
                return false;
            }
            rec = pantb.Select(1);
            while (rec != 0 && rec != -1)
            {
                pantb.MoveTop();
                for (int i = 0; i < rec; i++, pantb.MoveNext())
                {
                    string retField = pantb.GetFields();
                    if (retField.StartsWith("*"))
                        continue;
                    string hokensha = GetFieldValue(fHokensha, retField);
                    hokensha = hokensha.Trim('"', '\\');
                    hokensha = hokensha.Trim();
                    if (hokensha.Equals(hno))
                    {
                        // 来院日の判定を行う
                        uint start = 0;
                        uint end = 0;
                        // DT_KIND defaults to 0 when missing or unreadable, so such rows never
                        // pass the kind 2 test below.
                        int kind = 0;
                        try
                        {
                            start = uint.Parse(GetFieldValue(fStart, retField));
                        }
                        catch
                        {
                            start = 0;
                        }
                        try
                        {
                            // End is rounded up to the last visit of its day (the low three
                            // bits of a visit number count the visits of a day); 0 means the
                            // price has no end date.
                            end = uint.Parse(GetFieldValue(fEnd, retField));
                            // Worked example: end 1000 gives 1000 / 8 * 8 + 7 = 1007, and end 1003
                            // also gives 1007.
                            if (end != 0)
                                end = end / 8 * 8 + 7;
                        }
                        catch
                        {
                            end = 0;
                        }
                        try
                        {
                            kind = int.Parse(GetFieldValue(fKind, retField));
                        }
                        catch
                        {
                        }

                        if (start <= cvisit)
                        {
                            if (end == 0 || cvisit <= end)
                            {
                                if (kind == 2)
                                {
                                    try
                                    {
                                        double yval = double.Parse(GetFieldValue(fYen, retField));
                                        int val_id3 = 0;
                                        int val_ncode = 0;
                                        // DT_DPCCD is read as "0x" followed by two hex digits for
                                        // id3 and four for ncode. For example, "0x1A00FF" gives
                                        // id3 26 and ncode 255. If the value is missing or lacks
                                        // the "0x" prefix, both stay 0 but the price is still
                                        // recorded.
                                        string dpccd = GetFieldValue(fDpccd, retField);
                                        if (!string.IsNullOrEmpty(dpccd))
                                        {
                                            dpccd = dpccd.Trim('"', '\\');
                                            dpccd = dpccd.Trim();
                                            if (dpccd.StartsWith("0x"))
                                            {
                                                dpccd = dpccd.Substring(2);
                                                string _id3 = dpccd.Substring(0, 2);
                                                val_id3 = int.Parse(_id3, System.Globalization.NumberStyles.AllowHexSpecifier);
                                                string _ncode = dpccd.Substring(2, 4);
                                                // A code shorter than six hex digits makes Substring
                                                // throw. That happens before any list is appended,
                                                // so the row is dropped as a whole.
                                                val_ncode = int.Parse(_ncode, System.Globalization.NumberStyles.AllowHexSpecifier);
                                            }
                                        }
                                        // All three lists grow together, so index i in each of the
                                        // returned arrays describes the same row.
                                        yenlist.Add(yval);
                                        id3list.Add(val_id3);
                                        ncodelist.Add(val_ncode);
                                        ret = true;
                                    }
                                    catch
                                    {
                                        // A price or code that fails to parse skips the row
                                        // without adding to any list, which keeps the lists
                                        // aligned.
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
                if (ret == true) break;
                rec = pantb.Select(2);
            }

            pantb.CloseDB();
            // Reached only after dpcten.dbf was opened, so the arrays are never null from here,
            // only possibly empty.
            yen = yenlist.ToArray();
            id3 = id3list.ToArray();
            ncode = ncodelist.ToArray();
            return ret;
        }

        /// <summary>
        /// 文字列中の指定フィールドの値を返します。
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        private string GetFieldValue(string fieldName, string fields)
        {
            // A row is split into comma-separated parts. A part is selected when it starts with
            // the field name followed by a space.
            string[] fs = fields.Split(',');
            foreach (string f in fs)
            {
                // たまに「""    */」みたいな行があって。パースできん
                if (f.StartsWith(fieldName) && f[fieldName.Length] == ' ')
                {  // フィールド指定の有効文字数もかな？
                    string str = null;
                    // The value is every space-separated token from the fourth onward, rejoined
                    // with single spaces. For example, "DT_TEN1 a b 1500" yields "1500". Runs of
                    // spaces produce empty tokens, and each one counts as a position.
                    string[] ar = f.Split(' ');
                    for (int j = 3; j < ar.Length; j++) str += ar[j] + ' ';
                    // This drops the trailing space added by the loop. With fewer than four tokens
                    // str stays null, which makes the callers' Parse calls throw into their catch
                    // blocks.
                    if (str != null) str = str.Substring(0, str.Length - 1);
                    return str;
                }
            }

            // null also comes back when no part names the field at all.
            return null;
        }

        /// <summary>
        /// hokname.dbf is opened with the index below attached, so the person/sequence key can be
        /// used to select a row.
        /// </summary>
        private static readonly string HOKNAMEDBF = "hokname.dbf";
        private static readonly string HOKNAMENDX = "hokname.ndx";
        private static readonly string fHoNo = "HO_NO";
        private static readonly string fDpccd = "DT_DPCCD";
        private static readonly string fKind = "DT_KIND";

        /// <summary>
        /// 負担者情報から検診料を抽出します。
        /// </summary>
        /// <param name="personno"></param>
        /// <param name="cvisit"></param>
        /// <param name="yen"></param>
        /// <returns></returns>
        public bool ReadKenshinYenKind(int personno, int ho_seq, int targetKind, uint cvisit, out double yen)
        {
            // Works like ReadKenshinYen, but accepts only rows whose DT_KIND equals targetKind and
            // rounds the end value up as ReadKenshinYenKobetu does. Rows with no readable kind
            // count as 0, so a targetKind of 0 also matches them.
            bool ret = false;
            yen = 0;
            // 現在の負担者番号を得る
            pantb.OpenDB(HOKNAMEDBF, HOKNAMENDX);
            pantb.AttachIndex(HOKNAMENDX);
            string keyvalue = "0x" + string.Format("{0:x6}{1:x2}", personno, ho_seq);
            pantb.SetKeyValueAndKeyLength(keyvalue, 4);
            int rec = pantb.Select(1);
            if (rec == 0)
            {
                pantb.CloseDB();
                return false;
            }
            pantb.MoveTop();
            string fields = pantb.GetFields();
            string hno = GetFieldValue(fHoNo, fields);
            hno = hno.Trim('"', '\\');
            hno = hno.Trim();
            pantb.CloseDB();
            // 変化点単価表を負担者番号で検索する
            int retVal = pantb.OpenDB(DPCTEN, null);
            if (retVal != 0)
            {
                return false;
            }
            rec = pantb.Select(1);
            while (rec != 0 && rec != -1)
            {
                pantb.MoveTop();
                for (int i = 0; i < rec; i++, pantb.MoveNext())
                {
                    string retField = pantb.GetFields();
                    if (retField.StartsWith("*"))
                        continue;
                    string hokensha = GetFieldValue(fHokensha, retField);
                    hokensha = hokensha.Trim('"', '\\');
                    hokensha = hokensha.Trim();
                    if (hokensha.Equals(hno))
                    {
                        // 来院日の判定を行う
                        uint start = 0;
                        uint end = 0;
                        int kind = 0;
                        try
                        {
                            start = uint.Parse(GetFieldValue(fStart, retField));
                        }
                        catch
                        {
                            start = 0;
                        }
                        try
                        {
                            end = uint.Parse(GetFieldValue(fEnd, retField));
                            // Same rounding as in ReadKenshinYenKobetu, so an end of 1000 covers
                            // visits up to 1007.
                            if (end != 0)
                                end = end / 8 * 8 + 7;
                        }
                        catch
                        {
                            end = 0;
                        }
                        try
                        {
                            kind = int.Parse(GetFieldValue(fKind, retField));
                        }
                        catch
                        {
                        }
                        if (start <= cvisit)
                        {
                            if (end == 0 || cvisit <= end)
                            {
                                // Only this kind check separates this lookup from the others. Rows
                                // of any other kind are passed over without reading their price.
                                if (kind == targetKind)
                                {
                                    // 点数値を求める
                                    try
                                    {
                                        double yval = double.Parse(GetFieldValue(fYen, retField));
                                        yen = yval;
                                        ret = true;
                                    }
                                    catch
                                    {
                                        ret = false;
                                        continue;
                                    }
                                    // The break leaves the row loop, and the ret test after it
                                    // then ends the batch loop as well.
                                    break;
                                }
                            }
                        }
                    }
                }
                if (ret == true) break;
                rec = pantb.Select(2);
            }

            // The table is closed here on every path that opened dpcten.dbf, whether or not a
            // price was found.
            pantb.CloseDB();
            return ret;
        }
    }
}
