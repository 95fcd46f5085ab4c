/*
 * Searches HKEY_LOCAL_MACHINE below a given key for registry values whose text contains a file
 * path, and collects the folder part in front of that path. Both public methods run the same
 * search, and the first also stores its result in mdlCom.gstrDrsDirAry. Results go into the shared
 * array mdlCom.gstrRegSearchAry, which is reset to null first, so null means nothing was found or
 * the start key could not be opened. Exceptions other than unreadable subkeys are shown in a
 * message box, and whatever was collected up to then is returned.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Installer
{
    /// <summary>
    /// システムI/O用クラス（レジストリ検索）
    /// </summary>
    public partial class clsSystemIO
    {

        /// <summary>
        ///<para>引　数：strSubKey ⇒ HKEY_LOCAL_MACHINE 以下の検索開始キー</para>
        ///<para>引　数：strCheckFile ⇒ 値に含まれるファイル（例. WIN3\SB.DLL）</para>
        ///<para>引　数：strMulti ⇒ 0 = 最初の1件 / 1 = 全件</para>
        ///<para>関　数：値に strCheckFile を持つ登録を探し、その手前のフォルダ（drsフォルダ）を返す。なければ NULL</para>
        ///</summary>
        public string[] GetRegistryValueLocalMachine(string strSubKey, string strCheckFile, string strMulti)
        {
            // The result also stays in the shared gstrDrsDirAry for later readers;
            // GetRegistryValueLocalMachine2 runs the same search without setting it.
            mdlCom.gstrDrsDirAry = SearchRegistryLocalMachine(strSubKey, strCheckFile, strMulti);
            return mdlCom.gstrDrsDirAry;
        }

        /// <summary>
        ///<para>関　数：値に strCheckFile を持つ登録を探し、そのファイルのあるフォルダを返す。なければ NULL</para>
        ///</summary>
        public string[] GetRegistryValueLocalMachine2(string strSubKey, string strCheckFile, string strMulti)
        {
            return SearchRegistryLocalMachine(strSubKey, strCheckFile, strMulti);
        }

        private string[] SearchRegistryLocalMachine(string strSubKey, string strCheckFile, string strMulti)
        {
            // SearchRegistryKey appends to this array, so without this reset the folders from an
            // earlier call would stay in the result.
            mdlCom.gstrRegSearchAry = null;
            try {
                // Trailing backslashes are removed, so a start key given with a final backslash
                // opens the same key. The key is opened read-only.
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(strSubKey.TrimEnd('\\'), false))
                {
                    if (regKey != null)
                    {
                        SearchRegistryKey(regKey, strCheckFile, strMulti);
                    }
                }
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.GetRegistryValueLocalMachine()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
            }

            return mdlCom.gstrRegSearchAry;
        }

        // 見つかったフォルダを gstrRegSearchAry に重複なしで追加する。strMulti が "0" なら最初の1件で終了
        private bool SearchRegistryKey(RegistryKey regKey, string strCheckFile, string strMulti)
        {
            // A key's own values are checked before its subkeys, so the walk is depth-first with
            // values first.
            foreach (string strValueName in regKey.GetValueNames())
            {
                string strValue = Convert.ToString(regKey.GetValue(strValueName, ""));
                int intPos = strValue.IndexOf(strCheckFile, StringComparison.OrdinalIgnoreCase);
                // Position 0 is rejected along with -1, because a match needs at least one
                // character in front of it to form a folder. Example: for the value
                // "C:\DRS\WIN3\SB.DLL" and the search text WIN3\SB.DLL, intPos is 7 and strDir is
                // C:\DRS. If the value starts with a quote, the quote is trimmed before the
                // trailing backslash.
                if (intPos > 0)
                {
                    string strDir = strValue.Substring(0, intPos).Trim('"').TrimEnd('\\');
                    if (mdlCom.gstrRegSearchAry == null)
                    {
                        mdlCom.gstrRegSearchAry = new string[] { strDir };
                    }
                    else if (Array.IndexOf(mdlCom.gstrRegSearchAry, strDir) < 0)
                    {
                        // The array grows by one element for each new folder. A folder already
                        // present is skipped, compared by exact string equality.
                        Array.Resize(ref mdlCom.gstrRegSearchAry, mdlCom.gstrRegSearchAry.Length + 1);
                        mdlCom.gstrRegSearchAry[mdlCom.gstrRegSearchAry.Length - 1] = strDir;
                    }
                    // When strMulti is "0", the search stops at the first matching value even if
                    // its folder was already stored. Any other value of strMulti goes on through
                    // all values and subkeys.
                    if (strMulti == "0") return true;
                }
            }

            foreach (string strKeyName in regKey.GetSubKeyNames())
            {
                try {
                    using (RegistryKey subKey = regKey.OpenSubKey(strKeyName, false))
                    {
                        // A true result from a subkey only arises in first-only mode, and it
                        // unwinds every level of the recursion at once.
                        if (subKey != null && SearchRegistryKey(subKey, strCheckFile, strMulti)) return true;
                    }
                }
                catch (System.Security.SecurityException) {
                    // 読めないキーは飛ばす
                }
            }
            // In all-matches mode every call returns false, and the results exist only in the
            // shared array.
            return false;
        }
    }
}
