/*
 * Wraps a COM control created from its ProgID and calls each member by name through late-bound
 * reflection, casting the result to the declared type. Callers open a table with OpenDB and
 * AttachIndex and set a key with SetKeyValueAndKeyLength. They then walk the matching records with
 * Select, MoveTop, GetFields and MoveNext. GetFieldValue pulls single values out of the string
 * that GetFields returns. Dispose releases the COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace GetuGamen
{
    /// <summary>
    /// ActiveXのDLLへのアクセスクラス
    /// </summary>
    public class PantbObject : IDisposable
    {
        /// <summary>
        /// The COM object; every call goes through its runtime type, held in tPantb.
        /// </summary>
        object pantb;
        System.Type tPantb;
        public PantbObject()
        {
            this.pantb = Microsoft.VisualBasic.Interaction.CreateObject("pantb32.CPantbCtrl");
            this.tPantb = this.pantb.GetType();
        }
        public short OpenDB(string tablename, string indexnames)
        {
            // The result is unboxed to short, so the COM method must return a 16-bit integer or an
            // InvalidCastException is thrown; the same holds for the other members that return
            // short.
            return (short)this.tPantb.InvokeMember("OpenDB",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { tablename, indexnames });
        }
        public short CreateTable(string tablename, string fieldInfo)
        {
            return (short)this.tPantb.InvokeMember("CreateTable",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { tablename, fieldInfo });
        }
        public short CreateIndex(string indexname, string fieldInfo)
        {
            return (short)this.tPantb.InvokeMember("CreateIndex",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { indexname, fieldInfo });
        }
        public short AttachIndex(string indexname)
        {
            return (short)this.tPantb.InvokeMember("AttachIndex",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { indexname });
        }
        /// <summary>
        /// SelectRecept calls this with 1 to start a key search and with 2 for the following
        /// batches, and treats the result as a record count.
        /// </summary>
        public short Select(short mode)
        {
            return (short)this.tPantb.InvokeMember("Select",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { mode });
        }
        public short MoveTop()
        {
            return (short)this.tPantb.InvokeMember("MoveTop",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }
        public short MoveNext()
        {
            return (short)this.tPantb.InvokeMember("MoveNext",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }
        public string GetFields()
        {
            return (string)this.tPantb.InvokeMember("GetFields",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }
        public short SetFields(string dataString)
        {
            return (short)this.tPantb.InvokeMember("SetFields",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { dataString });
        }
        public short StoreToDB(short mode)
        {
            return (short)this.tPantb.InvokeMember("StoreToDB",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { mode });
        }
        public short CloseDB()
        {
            return (short)this.tPantb.InvokeMember("CloseDB",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }
        public short DeleteObject()
        {
            return (short)this.tPantb.InvokeMember("DeleteObject",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }
        public short SetKeyValueAndKeyLength(string keyValue, short keyLength)
        {
            return (short)this.tPantb.InvokeMember("SetKeyValueAndKeyLength",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                new object[] { keyValue, keyLength });
        }
        public short Add()
        {
            return (short)this.tPantb.InvokeMember("Add",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }
        public string GetFieldInfo()
        {
            return (string)this.tPantb.InvokeMember("GetFieldInfo",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }
        public int GetRecno()
        {
            return (int)this.tPantb.InvokeMember("GetRecno",
                System.Reflection.BindingFlags.InvokeMethod, null,
                this.pantb,
                null);
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            // Releases the wrapper only when pantb is a COM object; the field itself is not
            // cleared.
            if (Marshal.IsComObject(this.pantb)) Marshal.ReleaseComObject(this.pantb);
        }

        #endregion

        /// <summary>
        /// GetFieldsした結果からフィールドの値だけを取得
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static string GetFieldValue(string fieldName, string fields)
        {
            // GetFields returns comma-separated fields whose parts are space-separated, and the
            // value starts at the fourth part.
            // A comma inside a quoted value (a name such as "Smith, John") does not split it.
            string[] splitFields = System.Text.RegularExpressions.Regex.Split(fields, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
            for(int i=0; i<splitFields.GetLength(0); i++)
            {
                string field = splitFields[i];
                // The name must be followed by a space, so a field named CKIND2 does not match
                // CKIND.
                if (field.StartsWith(fieldName) && field[fieldName.Length] == ' ')
                {
                    //見つかった
                    string retStr = null;
                    // Parts from index 3 on are joined back with single spaces, so runs of spaces
                    // inside the value survive as empty parts; for example, "A b c x y" gives "x
                    // y".
                    string[] splitField = field.Split(' ');
                    for (int j = 3; j < splitField.Length; j++)
                    {
                        retStr += splitField[j] + ' ';
                    }
                    // With fewer than four parts, retStr stays null and null is returned.
                    if (retStr != null) retStr = retStr.Substring(0, retStr.Length - 1);

                    if (fieldName == "STR")
                    {
                        //コメントの時は、replaceで[,]が[、]に置き換わっているので、[,]を複数含む
                        //events.a_strから取得する必要がある。
                        for (int j = i + 1; j < splitFields.GetLength(0); j++)
                        {
                            field = splitFields[j];
                            if(field.StartsWith("COMMENT"))
                            {
                                break;
                            }
                            // Each piece before the COMMENT field is rejoined with its comma
                            // restored.
                            retStr = retStr + "," +  field;
                        }
                    }
                    return retStr;
                }
            }
            // Null when no field has the given name.
            return null;
        }
    }
}
