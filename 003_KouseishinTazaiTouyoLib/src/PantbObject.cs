/*
 * Wraps the pantb32.CPantbCtrl COM control through late binding, exposing its table, index, cursor
 * and record calls as typed methods, plus static helpers that parse and rebuild its field strings.
 * A record string is a comma-separated list of entries, each with the field name, two more
 * space-separated parts and then the value, where commas inside double quotes stay in the value.
 * PantbObjectSingle shares one wrapper across the library, and the shown callers use it in the
 * order OpenDB, AttachIndex, SetKeyValueAndKeyLength, Select, MoveTop, GetFields and MoveNext,
 * then CloseDB.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace KouseishinTazaiTouyoLib
{
    public class PantbObject : IDisposable
    {
        /// <summary>
        /// Late-bound instance; every wrapper call goes through tPantb.InvokeMember with the method
        /// name as a string, so a misspelt name fails only at run time.
        /// </summary>
        object pantb = null;    //COMオブジェクト
        Type tPantb;
        public PantbObject()
        {
            if (pantb == null)
            {
                // CreateObject makes the class registered under the ProgID, and throws when
                // none is registered.
                pantb = Microsoft.VisualBasic.Interaction.CreateObject("pantb32.CPantbCtrl");
                tPantb = pantb.GetType();
            }
        }

        public short OpenDB(String tablename, String indexnames)
        {
            // The result is unboxed with (short), so the COM method has to return a 16-bit integer
            // or the cast throws InvalidCastException.
            return (short)tPantb.InvokeMember("OpenDB", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new string[] { tablename, indexnames });
        }
        public short AttachIndex(String indexname)
        {
            return (short)tPantb.InvokeMember("AttachIndex", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new string[] { indexname });
        }

        public short Select(short mode)
        {
            return (short)tPantb.InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new object[] { mode });
        }

        public short MoveTop()
        {
            return (short)tPantb.InvokeMember("MoveTop", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public short MoveNext()
        {
            return (short)tPantb.InvokeMember("MoveNext", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public String GetFields()
        {
            return (string)tPantb.InvokeMember("GetFields", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public String GetFieldInfo()
        {
            return (string)tPantb.InvokeMember("GetFieldInfo", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public short SetFields(string dataString)
        {
            return (short)tPantb.InvokeMember("SetFields", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new string[] { dataString });
        }

        public short StoreToDB(short mode)
        {
            return (short)tPantb.InvokeMember("StoreToDB", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new object[] { mode });
        }

        public short CloseDB()
        {
            return (short)tPantb.InvokeMember("CloseDB", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public short DeleteObject()
        {
            return (short)tPantb.InvokeMember("DeleteObject", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public short SetKeyValueAndKeyLength(string keyValue, short keyLength)
        {
            return (short)tPantb.InvokeMember("SetKeyValueAndKeyLength", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new object[] { keyValue, keyLength });
        }

        public short Zap()
        {
            return (short)tPantb.InvokeMember("Zap", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public int GetRecordNumInTable()
        {
            return (int)tPantb.InvokeMember("GetRecordNumInTable", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public void SetfReadDeletedRecord(bool value)
        {
            // Sets the control's fReadDeletedRecord property rather than calling a method.
            tPantb.InvokeMember("fReadDeletedRecord", System.Reflection.BindingFlags.SetProperty,
                null, pantb, new object[] { value });

        }
        public short CreateTable2(string szDbfName, string szFieldData)
        {
            return (short)tPantb.InvokeMember("CreateTable2", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new object[] { szDbfName, szFieldData });
        }
        public short Add()
        {
            return (short)tPantb.InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public short CreateIndexEx(string szNdxName, string szFieldNames, string command)
        {
            return (short)tPantb.InvokeMember("CreateIndexEx", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new object[] { szNdxName, szFieldNames, command });
        }

        public int GetM16ReadBuf()
        {
            return (int)tPantb.InvokeMember("GetM16ReadBuf", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, null);
        }

        public short SetM16ReadBuf(int in_ptr)
        {
            return (short)tPantb.InvokeMember("SetM16ReadBuf", System.Reflection.BindingFlags.InvokeMethod,
                null, pantb, new object[] { in_ptr });
        }

        public void Dispose()
        {
            // Releases the object only when pantb is a COM wrapper; calls made after this cannot
            // use it.
            if (Marshal.IsComObject(pantb)) Marshal.ReleaseComObject(pantb);
        }
        /// <summary>
        /// Takes the first entry that starts with fieldName followed by a space, so PNAME does not
        /// match PNAMEX. The entry is split on spaces and the parts from index 3 on are joined
        /// again with single spaces, which restores the value's own spacing because empty parts
        /// from repeated spaces are kept. Example: PNAME X 1 "AB CD" gives "AB CD" with its quotes.
        /// Returns null when no entry matches; a matching entry needs at least four parts.
        /// </summary>
        public static string GetFieldValue(string fieldName, ref string fields)
        {
            string[] arr = SplitOutsideQuotes(fields);
            foreach (string f in arr)
            {
                if (f.StartsWith(fieldName) && f[fieldName.Length] == ' ')  //名前の後に空白が入っていること
                {
                    string val = null;
                    string[] arr2 = f.Split(' ');
                    for (int i = 3; i < arr2.Length; i++) val += arr2[i] + ' ';
                    val = val.Substring(0, val.Length - 1);
                    return val;
                }
            }
            return null;
        }

        /// <summary>
        /// Splits at commas outside double quotes, toggling the quote state on each quote; an empty
        /// string gives one empty part. Example: A X 1 "p,q",B X 1 2 gives two parts.
        /// </summary>
        private static string[] SplitOutsideQuotes(string s)
        {
            System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
            bool inQuote = false;
            int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\"')
                    inQuote = !inQuote;
                else if (s[i] == ',' && !inQuote)
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start));
            return parts.ToArray();
        }

        /// <summary>
        /// Removes the two parts after each field name, turning NAME X 1 value entries into NAME
        /// value; quoted values are stepped over so their commas do not start a new entry, and a
        /// trailing comma is trimmed.
        /// </summary>
        public static string MakeStringForSetFields_old(ref string fields)
        {
            string str = fields;
            for (int p = 0; p != -1; )
            {
                int spcIdx = str.IndexOf(' ', p);
                if (spcIdx == -1)
                {
                    if (str.EndsWith(","))
                    {
                        str = str.TrimEnd(',');
                    }
                    break;
                }
                int spc2Idx = str.IndexOf(' ', spcIdx + 1);
                int spc3Idx = str.IndexOf(' ', spc2Idx + 1);
                str = str.Substring(0, spcIdx) + str.Substring(spc3Idx);

                int dquIdx = str.IndexOf('\"', p + 1);
                p = str.IndexOf(',', p + 1);
                if (dquIdx != -1 && dquIdx < p)
                {
                    if (dquIdx + 1 == p && dquIdx != spcIdx + 1)
                        dquIdx = spcIdx + 1;
                    int endDquIdx = str.IndexOf('\"', dquIdx + 1);
                    p = str.IndexOf(',', endDquIdx + 1);
                }
            }
            return str;
        }

        /// <summary>
        /// SetFields 用の文字列作る
        /// </summary>
        /// <param name="fields">システム上でのレイアウト</param>
        /// <param name="retFields">SetFieldの戻り値</param>
        public static void MakeStringForSetFields(ref string fields, ref string retFields)
        {
            // Builds comma-joined NAME value entries into retFields, leaving out the two middle
            // parts of each entry. Example: for A X 2 5,B X 3 "x,y" the first pass appends A and "
            // 5,"; the second finds a quote before the next comma, moves to the comma after the
            // closing quote, finds none, and appends the rest, giving A 5,B "x,y".
            System.Text.StringBuilder sb = new System.Text.StringBuilder(fields.Length + 1);
            for (int p = 0; p != -1; )
            {
                // After the first entry p points at the previous comma, so it is moved one past
                // it.
                if (p != 0)
                    p++;

                // Despite its name this is the first space, which ends the field name; with no
                // space left the loop stops.
                int commaIdx = fields.IndexOf(' ', p);
                if (commaIdx == -1)
                    if (fields.EndsWith(","))
                    {
                        break;
                    }
                    else
                    {
                        break;
                    }
                int spcIdx = fields.IndexOf(' ', commaIdx + 1);

                int spc2Idx = fields.IndexOf(' ', spcIdx + 1);

                sb.Append(fields.Substring(p, commaIdx - p));//フィールド名

                int dquIdx = fields.IndexOf('\"', p + 1);
                p = fields.IndexOf(',', p + 1);
                if (dquIdx != -1 && dquIdx < p)
                {
                    // If the first quote found sits just before the comma and is not the value's
                    // first character, the closing-quote search starts from the value's first
                    // character instead.
                    if (dquIdx + 1 == p && dquIdx != spc2Idx + 1)
                        dquIdx = spc2Idx + 1;
                    int endDquIdx = fields.IndexOf('\"', dquIdx + 1);
                        p = fields.IndexOf(',', endDquIdx + 1);

                }
                // p is -1 for the last entry, so its value runs to the end of the string and gets
                // no trailing comma.
                if (p != -1)
                {
                    sb.Append(fields.Substring(spc2Idx, p - spc2Idx));//値
                    sb.Append(',');
                }
                else
                {
                    sb.Append(fields.Substring(spc2Idx));//値
                }



            }
            retFields = sb.ToString();
        }
        /// <summary>
        /// After building NAME value entries, right-aligns the value of every entry whose second
        /// part is I: width 5 when the next part is 2, width 8 when it is 3, else 0, which leaves
        /// the value unchanged. Example: CNT I 2 7 gives retFields "CNT 7", whose value becomes
        /// four spaces and 7.
        /// </summary>
        public static string MakeStringForSetFields_Template(ref string fields)
        {
            string retFields = null;
            MakeStringForSetFields(ref fields, ref retFields);

            for (int pos = fields.IndexOf("I "); pos != -1; pos = fields.IndexOf("I ", pos + 1))
            {
                int commaIdx = fields.LastIndexOf(',', pos);
                string fName = fields.Substring(commaIdx + 1, pos - 1 - commaIdx - 1);
                string d = fields.Substring(pos + 2, 1);
                int fmt = 0;
                if (d == "2")
                    fmt = 5;
                else if (d == "3")
                    fmt = 8;
                // The name is looked for at the very start or after a comma; IndexOf returns the
                // comma's position, so nIdx is moved one on to the name.
                int nIdx = retFields.StartsWith(fName + " ") ? 0 : retFields.IndexOf("," + fName + " ");
                if (nIdx > 0) nIdx++;
                int valIdx = nIdx + fName.Length + 1;
                int lastComma = retFields.IndexOf(',', nIdx);
                if (lastComma == -1)
                {
                    string org = retFields.Substring(valIdx);
                    string fmtStr = "{0, " + fmt + "}";
                    org = string.Format(fmtStr, org);
                    retFields = retFields.Substring(0, valIdx) + org;
                }
                else
                {
                    string org = retFields.Substring(valIdx, lastComma - valIdx);
                    string fmtStr = "{0, " + fmt + "}";
                    org = string.Format(fmtStr, org);
                    retFields = retFields.Substring(0, valIdx) + org + retFields.Substring(lastComma);
                }
            }
            return retFields;
        }
    }
    public class PantbObjectSingle : PantbObject
    {
        /// <summary>
        /// Created at type initialization; the private constructor leaves this as the only
        /// instance, so every caller shares one COM object and whatever table it has open.
        /// </summary>
        static PantbObjectSingle pantb = new PantbObjectSingle();
        private PantbObjectSingle() { }
        public static PantbObjectSingle GetInstance()
        {
            return pantb;
        }
    }
}
