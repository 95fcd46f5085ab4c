/*
 * Reads settings from a profile file through the native routines of cdrs_ini.dll and exposes one
 * cached integer from drs.ini on a lazily created shared instance. Each wrapper switches the
 * process-wide current directory to the folder holding the executing assembly, calls the native
 * routine, then switches back. This matters because a relative file name such as drs.ini is
 * resolved against the current directory. Integer reads go through the string routine and parse
 * its text, so any value that does not parse yields the caller's default.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace KouseishinTazaiTouyoLib
{
    class DrsIni
    {
        private static DrsIni instance;
        private DrsIni() { }
        /// <summary>
        /// Created on first access and kept for the process lifetime; every later read returns the
        /// same object, so the cached values below are read from the file at most once.
        /// </summary>
        public static DrsIni Settings
        {
            get
            {
                if (instance == null)
                {
                    instance = new DrsIni();
                }
                return instance;
            }
        }

        //getu
        private int? _Youshiki40CountRousai = null;
        /// <summary>
        /// Loads key Youshiki40CountRousai of section getu on first use, defaulting to 0, and
        /// stores it in the nullable field, whose null marks it as not yet loaded.
        /// TazaiTouyoAggregate.ReadRdtko skips records whose YOUSHI is 31 to 34 only while this is
        /// 0.
        /// </summary>
        public int Youshiki40CountRousai
        {
            get
            {
                if (_Youshiki40CountRousai == null)
                {
                    _Youshiki40CountRousai = DRSGetProfileInt("drs.ini", "getu", "Youshiki40CountRousai", 0);
                }

                return (int)_Youshiki40CountRousai;
            }
        }

        [System.Runtime.InteropServices.DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileInt")]
        private static extern int GetProfileInt(string lpFileName,
                                                string lpAppName,
                                                string Key,
                                                int defaultval);
        [System.Runtime.InteropServices.DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileString")]
        private static extern int GetProfileString(string lpFileName,
                                                   string lpAppName,
                                                   string lpKeyName,
                                                   string lpDefault,
                                                   System.Text.StringBuilder ReturnedString,
                                                   int nSize
                                                  );
        [System.Runtime.InteropServices.DllImport("cdrs_ini.dll", EntryPoint = "DRS_WriteProfileString")]
        extern static int WriteProfileString(string lpFileName,
                                                    string lpAppName,
                                                    string lpKeyName,
                                                    string lpString
                                                   );
        /// <summary>
        /// Example: a stored "12" returns 12, while "abc" fails TryParse and returns defaultval.
        /// The default is also handed to the native call as text, so a missing key yields that
        /// text, which parses back to the same number.
        /// </summary>
        private static int DRSGetProfileInt(string lpFileName, string lpAppName, string Key, int defaultval)
        {
            //カレントディレクトリを一時変更
            string curDir = System.IO.Directory.GetCurrentDirectory();
            System.IO.Directory.SetCurrentDirectory(
                System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

            // The same 256 sizes the builder and is passed as nSize, so the two have to change
            // together.
            System.Text.StringBuilder rs = new System.Text.StringBuilder(256);
            int pint = GetProfileString(lpFileName, lpAppName, Key, defaultval.ToString(), rs, 256);

            //カレントディレクトリを元に戻す
            System.IO.Directory.SetCurrentDirectory(curDir);

            int rint;
            if (int.TryParse(rs.ToString(), out rint))
            {
                return rint;
            }
            else
            {
                return defaultval;
            }
        }

        private static string DRSGetProfileString(string lpFileName, string lpAppName, string Key, string defStr)
        {
            //カレントディレクトリを一時変更
            string curDir = System.IO.Directory.GetCurrentDirectory();
            System.Text.StringBuilder rs = new System.Text.StringBuilder(256);
            System.IO.Directory.SetCurrentDirectory(
                System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
            int pint = GetProfileString(lpFileName, lpAppName, Key, defStr, rs, 256);

            //カレントディレクトリを元に戻す
            System.IO.Directory.SetCurrentDirectory(curDir);
            return rs.ToString();
        }

        /// <summary>
        /// Writes lpString under the given section and key and returns the native routine's result
        /// unchanged, using the same directory switch as the readers.
        /// </summary>
        private static int DRSWriteProfileString(string lpFileName, string lpAppName, string lpKeyName, string lpString)
        {
            //カレントディレクトリを一時変更
            string curDir = System.IO.Directory.GetCurrentDirectory();
            System.IO.Directory.SetCurrentDirectory(
                 System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

            int ret = WriteProfileString(lpFileName, lpAppName, lpKeyName, lpString);

            //カレントディレクトリを元に戻す
            System.IO.Directory.SetCurrentDirectory(curDir);

            return ret;
        }

    }
}
