/*
 * Loads settings once, when the single shared instance is created: file.tbl is read line by line
 * into fileTblArr, then home.dat is found through GetPath and some of its key=value lines are
 * copied into fields, and last the path of hoken.ini is resolved. GetPath, IsClient and IsODBC all
 * work on the lines kept from file.tbl, so that list must be filled before any of them runs, and
 * the constructor keeps that order. Read errors are shown in a warning message box and not thrown,
 * which leaves the affected values empty or at their defaults.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace KouseishinTazaiTouyoLib
{
    public class FileTable
    {
        private string hokenIniPath;
        private int kenBango;
        private int dbhndl;
        private string iryouKikan;
        private string byoushouSuu;
        private string rousaiBango;
        private string iryokikanJyusho;
        private string hokenIshimei;
        /// <summary>
        /// Holds every line of file.tbl in file order; its initializer runs before the constructor
        /// body, so it is never null.
        /// </summary>
        private StringCollection fileTblArr = new StringCollection();
        /// <summary>
        /// Built during the type's static initialization, so file.tbl and home.dat are read once
        /// and every GetInstance caller sees the same values.
        /// </summary>
        static FileTable fileTable = new FileTable();
        private FileTable()
        {
            try
            {
                // A relative name, so it is resolved against the process's current directory, not
                // Application.StartupPath.
                using (StreamReader sr = new StreamReader("file.tbl", Encoding.GetEncoding("Shift_JIS")))
                {
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        fileTblArr.Add(line);
                        line = sr.ReadLine();
                    }
                }
            }
            catch (Exception e)
            {
                if (e is FileNotFoundException)
                {
                    MessageBox.Show("file.tbl が見つかりません", "エラー", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }


            String currentDir = Application.StartupPath;
            // Must run after file.tbl is loaded, because it finds home.dat through GetPath.
            ReadHomeDat();
            hokenIniPath = GetPath("hoken.ini");
        }
        public static FileTable GetInstance()
        {
            return fileTable;
        }

        public string HokenIniPath
        {
            get { return hokenIniPath; }
        }
        public int KenBango
        {
            get { return kenBango; }
        }
        public int DBHNDL
        {
            get { return dbhndl; }
        }
        public string IryouKikanStr
        {
            get { return iryouKikan; }
        }
        public string ByoushouSuu
        {
            get { return byoushouSuu; }
        }
        public string RousaiBango
        {
            get { return rousaiBango; }
        }
        public string IryokikanJyusho
        {
            get { return iryokikanJyusho; }
        }
        public string HokenIshimei
        {
            get { return hokenIshimei; }
        }


        /// <summary>
        /// Returns the first #define line that either names a folder with a wildcard for the file's
        /// extension or ends with the whole file name. Example: for "home.dat", ext is "dat"; the
        /// line "#define D:\x\*.dat" becomes "D:\x\*.dat", its last 5 characters ("*." plus "dat")
        /// are cut, and "home.dat" is added. With no match the bare name comes back.
        /// </summary>
        public string GetPath(string fileName)
        {
            // The extension is everything after the first dot; a name with no dot gives IndexOf
            // -1, so ext becomes the whole name.
            string ext = fileName.Substring(fileName.IndexOf(".") + 1);
            foreach (string line in fileTblArr)
            {
                if (line.StartsWith("#define"))
                {
                    if (line.EndsWith("\\*." + ext))
                    {
                        string path = RemoveDefine(line);
                        path = path.Substring(0, path.Length - 2 - ext.Length);
                        path += fileName;
                        return path;

                    }
                    else if (line.EndsWith(fileName))
                    {
                        return RemoveDefine(line);
                    }
                }
            }
            return fileName;
        }
        /// <summary>
        /// Drops the seven characters of "#define" and the ASCII or full-width spaces after them;
        /// other lines come back unchanged.
        /// </summary>
        private string RemoveDefine(string sLine)
        {
            if (!sLine.StartsWith("#define"))
            {
                return sLine;
            }
            int pos;
            for (pos = 7; (sLine[pos] == ' ' || sLine[pos] == '　') && pos < sLine.Length; pos++)
            {
            }
            return sLine.Substring(pos);

        }


        /// <summary>
        /// Keys are matched by prefix in the order listed, and the value is the text after the
        /// first '='; with no '=' the whole line is taken. A key that appears twice keeps its last
        /// value, a missing key leaves its field null or 0, and a line such as home_str30 also
        /// counts as home_str3.
        /// </summary>
        private void ReadHomeDat()
        {
            StringCollection arr = new StringCollection();
            string homeDatPath = GetPath("home.dat");
            if (homeDatPath == null)
            {
                return;
            }
            try
            {
                using (StreamReader sr = new StreamReader(homeDatPath, Encoding.GetEncoding("Shift_JIS")))
                {
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        arr.Add(line);
                        line = sr.ReadLine();
                    }
                }
            }
            catch (Exception e)
            {
                if (e is FileNotFoundException)
                {
                    MessageBox.Show("home.dat が見つかりません", "エラー", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            foreach (string line in arr)
            {
                if (line.StartsWith("home_str9"))
                {
                    // Like DRS_DBHNDL, a bad value leaves kenBango at 0.
                    int.TryParse(line.Substring(line.IndexOf("=") + 1), out kenBango);
                }
                else if (line.StartsWith("DRS_DBHNDL"))
                {
                    string tmp = line.Substring(line.IndexOf("=") + 1);
                    int.TryParse(tmp, out dbhndl);
                }
                else if (line.StartsWith("home_str3"))
                {
                    iryouKikan = line.Substring(line.IndexOf("=") + 1);
                }
                else if (line.StartsWith("home_str7"))
                {
                    byoushouSuu = line.Substring(line.IndexOf("=") + 1);
                }
                else if (line.StartsWith("home_str6"))
                {
                    rousaiBango = line.Substring(line.IndexOf("=") + 1);
                }
                else if (line.StartsWith("home_str2"))
                {
                    iryokikanJyusho = line.Substring(line.IndexOf("=") + 1);

                }
                else if (line.StartsWith("home_str0"))
                {
                    hokenIshimei = line.Substring(line.IndexOf("=") + 1);
                }
            }
        }


        /// <summary>
        /// True when any line is "#define", exactly one space, then a double backslash.
        /// </summary>
        public bool IsClient()
        {
            foreach (string line in fileTblArr)
            {
                if (line.StartsWith("#define \\\\"))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same scan as IsClient, but for "#define", one space, then a backslash and odbc.
        /// </summary>
        public bool IsODBC()
        {
            foreach (string line in fileTblArr)
            {
                if (line.StartsWith("#define \\odbc"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
