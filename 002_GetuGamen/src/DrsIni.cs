/*
 * Reads and writes the application's settings in drs.ini and position.ini through a native profile
 * library, and exposes each setting as a property of one shared instance obtained from Settings.
 * Each native call runs with the working directory switched to the executable's folder and
 * restored afterwards. Read-only properties go back to the file on every access. Read-write ones
 * cache the first value read and write through to the file on each set. A -P option on the command
 * line fixes the printer and print mode for the run and keeps them out of the files, and changing
 * either refreshes the main form's title.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Reflection;

namespace GetuGamen {
    class DrsIni {
        /// <summary>
        /// Single shared instance, created on first access to Settings and kept for the rest of the
        /// process.
        /// </summary>
        static DrsIni instance = null;
        /// <summary>
        /// Form whose caption SetTitle updates; while it is null, SetTitle computes the title but
        /// changes nothing.
        /// </summary>
        GetuGamen.Forms.GetuMain mainForm;

        /// <summary>
        /// Set by Init when a -P/-p argument is present; from then on the printer name and print
        /// mode come from the command line and are neither read from nor written to position.ini.
        /// </summary>
        bool UseOptionPrinterName = false;

        /// <summary>
        /// Cached string values; null means not yet read, so the next getter loads them from the
        /// file.
        /// </summary>
        string _WinAPIPrinterName = null;
        string _WindowPos = null;
        string _HenreiFilePath = null;
        string _DPCDataPath = null;

        [DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileInt")]
        private static extern int GetProfileInt(
            string lpFileName, // 初期化ファイル名(絶対パス指定)
            string lpAppName,  // セクション名
            string Key,        // キー名
            int defaultval);   // 指定したキーが見つからないときに返す値

        [DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileString")]
        private extern static int GetProfileString(
            string lpFileName,
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder ReturnedString,
            int nSize);

        [DllImport("cdrs_ini.dll", EntryPoint = "DRS_WriteProfileString")]
        private extern static int WriteProfileString(
            string lpFileName,
            string lpAppName,
            string lpKeyName,
            string lpString);

        /// <summary>
        /// Reads a key as an integer by fetching its text and parsing it, so a value that is not a
        /// whole number falls back to defaultval; a stored "12a", for example, returns defaultval.
        /// </summary>
        private static int DRSGetProfileInt(string lpFileName, // 初期化ファイル名
                                     string lpAppName,  // セクション名
                                     string Key ,        // キー名
                                     int defaultval)    // 指定したキーが見つからないときに返す値
        {
            string oldPath = Directory.GetCurrentDirectory();
            // The working directory points at the executing assembly's folder only for the
            // duration of the native call and is put back right after, so callers see their own
            // directory unchanged.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            StringBuilder sb = new StringBuilder(256);
            // The default is passed as text so that a missing key yields the same default through
            // the parse below; 256 is handed to the native call as the buffer's capacity.
            GetProfileString(lpFileName, lpAppName, Key, defaultval.ToString(), sb, 256);
            Directory.SetCurrentDirectory(oldPath);
            int result;
            if (Int32.TryParse(sb.ToString(), out result))
            {
                return result;
            }
            return defaultval;
        }

        /// <summary>
        /// Same directory switch as DRSGetProfileInt, but returns the raw text without parsing.
        /// </summary>
        private static string DRSGetProfileString(string lpFileName, /* 初期化ファイル名 */
                                    string lpAppName,  /* セクション名 */
                                    string Key,        /* キー名 */
                                    string defStr)    /* 指定したキーが見つからないときに返す値 */
        {
            string oldPath = System.IO.Directory.GetCurrentDirectory();
            StringBuilder sb = new StringBuilder(256);
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            GetProfileString(lpFileName, lpAppName, Key, defStr, sb, 256);
            Directory.SetCurrentDirectory(oldPath);
            return sb.ToString();
        }

        /// <summary>
        /// Writes one key with the working directory switched the same way and returns the native
        /// call's result unchanged.
        /// </summary>
        private static int DRSWriteProfileString(string lpFileName, /* 初期化ファイル名 */
                                          string lpAppName,  /* セクション名 */
                                          string lpKeyName,  /* キー名 */
                                          string lpString)   /* 値データ */
        {
            string oldPath = System.IO.Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            int result = WriteProfileString(lpFileName,
                lpAppName,
                lpKeyName,
                lpString);

            Directory.SetCurrentDirectory(oldPath);

            return result;
        }

        /// <summary>
        /// Instances come only from Settings, and Init runs once on creation.
        /// </summary>
        DrsIni() {
            Init();
        }

        /// <summary>
        /// Creates the instance on first access; every later call returns the same object.
        /// </summary>
        public static DrsIni Settings {
            get {
                if (instance == null) {
                    instance = new DrsIni();
                }

                return instance;
            }
        }

        public GetuGamen.Forms.GetuMain MainForm {
            get { return mainForm; }
            set { mainForm = value; }
        }

        /// <summary>
        /// Scans the process arguments for ones starting with -P or -p. Each match forces receipt
        /// printing on and takes the text after the two-character prefix as the printer name, so
        /// "-PPrinter1" selects "Printer1". A later match overrides an earlier one.
        /// </summary>
        public void Init() {
            String[] sa = Environment.GetCommandLineArgs();
            foreach (string s in sa) {
                if (s.StartsWith("-P") || s.StartsWith("-p")) {
                    // The backing field is set directly so the PrintRecept setter and its file
                    // write are bypassed.
                    _PrintRecept = 1;
                    // Must be set before the printer assignment below, otherwise the setter would
                    // write the command-line printer into both INI files.
                    UseOptionPrinterName = true;
                    // The setter also calls SetTitle, but no form is attached during construction,
                    // so the caption is untouched.
                    WinAPIPrinterName = s.Substring(2);
                }
            }
        }


        /// <summary>
        /// Settings without a backing field read drs.ini again on every access, so edits to the
        /// file take effect on the next read; the last argument is used when the key is missing or
        /// not an integer.
        /// </summary>
        public int IntegrateRecedn { get { return DRSGetProfileInt("drs.ini", "getu", "Integrate_ReceDN", 1); } }
        public int UseReceDNShahoChokusetsu { get { return DRSGetProfileInt("drs.ini", "getu", "UseReceDNShahoChokusetsu", 0); } }
        public int UseRousaiRecedn { get { return DRSGetProfileInt("drs.ini", "getu", "UseRousaiReceDN", 0); } }
        public int ReceDN_format_dbase3 { get { return DRSGetProfileInt("drs.ini", "getu", "ReceDN_format_dbase3", 1); } }
        public int UseMngRdt { get { return DRSGetProfileInt("drs.ini", "nb1", "UseMngRdt", 1); } }
        public int SOUGOU_BYOUIN { get { return DRSGetProfileInt("drs.ini", "madoguchi", "SOUGOU_BYOUIN", 0); } }

        /// <summary>
        /// The value is packed as YYYYMM: 201007 gives year 2010 (201007 / 100) and month 7 (201007
        /// % 100), while 0 or a missing key yields MITEI_TSUKI.
        /// </summary>
        public DRSTsuki GetuGamenCutTsukiokuriMiteiRecept {
            get {
                DRSTsuki tsuki = DRSTsuki.MITEI_TSUKI;
                int tsukiRaw = DRSGetProfileInt("drs.ini", "getu", "GetuGamenCutTsukiokuriMiteiRecept", 0);
                if (tsukiRaw != 0) {
                    tsuki = new DRSTsuki(tsukiRaw / 100, tsukiRaw % 100);
                }
                return tsuki;
            }
        }

        /// <summary>
        /// In command-line mode the getter never consults position.ini and returns the name given
        /// on the command line.
        /// </summary>
        public string WinAPIPrinterName {
            get {
                if (!UseOptionPrinterName && _WinAPIPrinterName == null) {
                    _WinAPIPrinterName = DRSGetProfileString("position.ini", "GetuGamen", "WinAPIPrinterName", "");
                }
                return _WinAPIPrinterName;
            }
            // Outside command-line mode the name is stored in both position.ini and drs.ini,
            // though the getter reads only position.ini; the title is refreshed in either mode.
            set {
                _WinAPIPrinterName = value;
                if (!UseOptionPrinterName) {
                    DRSWriteProfileString("position.ini", "GetuGamen", "WinAPIPrinterName", value);
                    DRSWriteProfileString("drs.ini", "getu", "WinAPIPrinterName", value);
                }
                SetTitle();
            }
        }

        /// <summary>
        /// The value read is cached on first access, including an empty one, so the file is not
        /// read again in this process.
        /// </summary>
        public string WindowPos {
            get {
                if (null == _WindowPos) {
                    _WindowPos = DRSGetProfileString("position.ini", "GetuGamen", "WindowPos", "");
                }
                return _WindowPos;
            }
            set {
                _WindowPos = value;
                DRSWriteProfileString("position.ini", "GetuGamen", "WindowPos", value);
            }
        }

        /// <summary>
        /// Null until first read; in command-line mode Init has already set it to 1, so the file is
        /// never consulted and the (int) cast has a value.
        /// </summary>
        int? _PrintRecept = null;
        public int PrintRecept {
            get {
                if (!UseOptionPrinterName && !_PrintRecept.HasValue) {
                    _PrintRecept = DRSGetProfileInt("position.ini", "GetuGamen", "GetuGamenPrintRecept", 1);
                }
                return (int)_PrintRecept;
            }
            // In command-line mode only the cached value changes; in every mode the title is
            // refreshed to show printing or file output.
            set {
                _PrintRecept = value;
                if (!UseOptionPrinterName) {
                    DRSWriteProfileString("position.ini", "GetuGamen", "GetuGamenPrintRecept", value.ToString());
                }
                SetTitle();
            }
        }

        /// <summary>
        /// The message settings below share one pattern: read position.ini once, cache the value,
        /// and write it back on each set.
        /// </summary>
        int? _NoShowSeikyuMsg = null;
        public int NoShowSeikyuMsg {
            get {
                if (!_NoShowSeikyuMsg.HasValue) {
                    _NoShowSeikyuMsg = DRSGetProfileInt("position.ini", "GetuGamen", "NoShowSeikyuMsg", 0);
                }
                return (int)_NoShowSeikyuMsg;
            }
            set {
                _NoShowSeikyuMsg = value;
                DRSWriteProfileString("position.ini", "GetuGamen", "NoShowSeikyuMsg", value.ToString());
            }
        }

        int? _NoShowSeikyuMsg2 = null;
        public int NoShowSeikyuMsg2 {
            get {
                if (!_NoShowSeikyuMsg2.HasValue) {
                    _NoShowSeikyuMsg2 = DRSGetProfileInt("position.ini", "GetuGamen", "NoShowSeikyuMsg2", 0);
                }
                return (int)_NoShowSeikyuMsg2;
            }
            set {
                _NoShowSeikyuMsg2 = value;
                DRSWriteProfileString("position.ini", "GetuGamen", "NoShowSeikyuMsg2", value.ToString());
            }
        }

        int? _NoShowRenkiMsg = null;
        public int NoShowRenkiMsg {
            get {
                if (!_NoShowRenkiMsg.HasValue) {
                    _NoShowRenkiMsg = DRSGetProfileInt("position.ini", "GetuGamen", "NoShowRenkiMsg", 0);
                }
                return (int)_NoShowRenkiMsg;
            }
            set {
                _NoShowRenkiMsg = value;
                DRSWriteProfileString("position.ini", "GetuGamen", "NoShowRenkiMsg", value.ToString());
            }
        }

        /// <summary>
        /// Changes the cached value without writing position.ini, so the choice lasts only until
        /// the process exits. Because the cache is now filled, the getter returns this value
        /// instead of the file's.
        /// </summary>
        public void SetNoShowRenkiMsgThisTime(int val) {
            _NoShowRenkiMsg = val;
        }

        /// <summary>
        /// Cached on first read; setting it writes the new path to position.ini at once.
        /// </summary>
        public String HenreiFilePath {
            get {
                if (_HenreiFilePath == null) {
                    _HenreiFilePath = DRSGetProfileString("position.ini", "GetuGamen", "HenreiFilePath", "");
                }
                return _HenreiFilePath;
            }
            set {
                _HenreiFilePath = value;
                DRSWriteProfileString("position.ini", "GetuGamen", "HenreiFilePath", value.ToString());
            }
        }

        public String DPCDataPath {
            get {
                if (_DPCDataPath == null) {
                    _DPCDataPath = DRSGetProfileString("position.ini", "GetuGamen", "DPCDataPath", "");
                }
                return _DPCDataPath;
            }
            set {
                _DPCDataPath = value;
                DRSWriteProfileString("position.ini", "GetuGamen", "DPCDataPath", value.ToString());
            }
        }

        public int UseSoukatuCustomize { get { return DRSGetProfileInt("drs.ini", "GetuGamen", "SoukatuCustomize", 0); } }

        /// <summary>
        /// Reads GetuGamenScript0, GetuGamenScript1 and so on up to GetuGamenScript100 in order,
        /// stopping at the first empty value. A gap therefore ends the list: with keys 0 and 1 set,
        /// 2 empty and 3 set, only two entries come back. The file is read again on every access.
        /// </summary>
        public List<String> Scripts {
            get {
                List<String> ret = new List<String>();
                for (int i = 0; i <= 100; i++) {
                    string s = DRSGetProfileString("drs.ini", "getu", "GetuGamenScript" + i, "");
                    if (s.Equals("")) break;
                    ret.Add(s);
                }
                return ret;
            }
        }

        /// <summary>
        /// The last argument is the caption used when no value is configured.
        /// </summary>
        public string ScriptMenu {
            get {
                return DRSGetProfileString("drs.ini", "getu", "GetuGamenScriptMenu", "スクリプトメニュー");
            }
        }

        public int UseKaigo { get { return DRSGetProfileInt("drs.ini", "nb1", "UseKaigo", 0); } }
        public int IsNyuinAri { get { return DRSGetProfileInt("drs.ini", "nb1", "nyuin_ari", 0); } }
        public int YAKKYOKU { get { return DRSGetProfileInt("drs.ini", "madoguchi", "YAKKYOKU", 0); } }
        public int UseTokuteiKenshin { get { return DRSGetProfileInt("drs.ini", "nb1", "Use_TokuteiKenshin", 0); } }
        public int IsDPC { get { return DRSGetProfileInt("drs.ini", "madoguchi", "ShowDPCPaper", 1); } }
        public int CheckKoukiSoukatsuShichouson { get { return DRSGetProfileInt("drs.ini", "getu", "CheckKoukiSoukatsuShichouson", 0); } }
        public int CheckKanjaSeikyuGairai { get { return DRSGetProfileInt("drs.ini", "getu", "CheckKanjaSeikyuGairai", 0); } }
        public int IsHideFurikomi { get { return DRSGetProfileInt("drs.ini", "getu", "HideFurikomi", 0); } }
        public int SeikyushoTsukimatagi { get { return DRSGetProfileInt("drs.ini", "getu", "SeikyushoTsukimatagi", 0); } }


        /// <summary>
        /// Connection settings from the dbman section, read fresh on each access with the literal
        /// defaults shown.
        /// </summary>
        public int UseODBC { get { return DRSGetProfileInt("drs.ini", "dbman", "UseODBC", 0); } }
        public String OdbcDrv {
            get {
                return DRSGetProfileString("drs.ini", "dbman", "OdbcDrv", "default");
            }
        }
        public String OdbcUID {
            get {
                return DRSGetProfileString("drs.ini", "dbman", "OdbcUID", "user");
            }
        }
        public String OdbcPass {
            get {
                return DRSGetProfileString("drs.ini", "dbman", "OdbcPass", "pass");
            }
        }
        public int NetID {
            get {
                return DRSGetProfileInt("drs.ini", "dbman", "NetID", 0);
            }
        }
        public int TouchLastDayAtNyuGaiSeikyuSho {
            get {
                return DRSGetProfileInt("drs.ini", "getu", "TouchLastDayAtNyuGaiSeikyuSho", 0);
            }
        }
        /// <summary>
        /// Defaults to -1 when the key is absent, which lets callers tell a missing key from a
        /// stored 0; kept in drs.ini rather than position.ini.
        /// </summary>
        int? _KaigoRecednGetuGamen = null;
        public int KaigoRecednGetuGamen {
            get {
                if (!_KaigoRecednGetuGamen.HasValue) {
                    _KaigoRecednGetuGamen = DRSGetProfileInt("drs.ini", "getu", "KaigoRecednGetuGamen", -1);
                }
                return (int)_KaigoRecednGetuGamen;
            }
            set {
                _KaigoRecednGetuGamen = value;
                DRSWriteProfileString("drs.ini", "getu", "KaigoRecednGetuGamen", value.ToString());
            }
        }

        int? _KariReceiptFormat = null;
        public int KariReceiptFormat {
            get {
                if (!_KariReceiptFormat.HasValue) {
                    _KariReceiptFormat = DRSGetProfileInt("position.ini", "GetuGamen", "KariReceiptFormat", 0);
                }
                return (int)_KariReceiptFormat;
            }
            set {
                _KariReceiptFormat = value;
                DRSWriteProfileString("position.ini", "GetuGamen", "KariReceiptFormat", value.ToString());
            }
        }

        /// <summary>
        /// The four JoukenMode values are cached per process and written back to the GetuGamen
        /// section of drs.ini.
        /// </summary>
        int? _JoukenModeDoctor = null;
        public int JoukenModeDoctor {
            get {
                if (!_JoukenModeDoctor.HasValue) {
                    _JoukenModeDoctor = DRSGetProfileInt("drs.ini", "GetuGamen", "JoukenModeDoctor", 0);
                }
                return (int)_JoukenModeDoctor;
            }
            set {
                _JoukenModeDoctor = value;
                DRSWriteProfileString("drs.ini", "GetuGamen", "JoukenModeDoctor", value.ToString());
            }
        }

        int? _JoukenModeByoutou = null;
        public int JoukenModeByoutou {
            get {
                if (!_JoukenModeByoutou.HasValue) {
                    _JoukenModeByoutou = DRSGetProfileInt("drs.ini", "GetuGamen", "JoukenModeByoutou", 0);
                }
                return (int)_JoukenModeByoutou;
            }
            set {
                _JoukenModeByoutou = value;
                DRSWriteProfileString("drs.ini", "GetuGamen", "JoukenModeByoutou", value.ToString());
            }
        }

        int? _JoukenModeShinryoka = null;
        public int JoukenModeShinryoka {
            get {
                if (!_JoukenModeShinryoka.HasValue) {
                    _JoukenModeShinryoka = DRSGetProfileInt("drs.ini", "GetuGamen", "JoukenModeShinryoka", 0);
                }
                return (int)_JoukenModeShinryoka;
            }
            set {
                _JoukenModeShinryoka = value;
                DRSWriteProfileString("drs.ini", "GetuGamen", "JoukenModeShinryoka", value.ToString());
            }
        }

        int? _JoukenModeSkip = null;
        public int JoukenModeSkip {
            get {
                if (!_JoukenModeSkip.HasValue) {
                    _JoukenModeSkip = DRSGetProfileInt("drs.ini", "GetuGamen", "JoukenModeSkip", 0);
                }
                return (int)_JoukenModeSkip;
            }
            set {
                _JoukenModeSkip = value;
                DRSWriteProfileString("drs.ini", "GetuGamen", "JoukenModeSkip", value.ToString());
            }
        }

        /// <summary>
        /// Builds the caption from PrintRecept and WinAPIPrinterName, and reading them can trigger
        /// their first INI load. With PrintRecept 1 and printer P1 the text is "月末計算 | 印刷あり|P1";
        /// any other PrintRecept value gives the file-output caption.
        /// </summary>
        public void SetTitle() {
            String title = "月末計算 | " + (PrintRecept == 1 ? "印刷あり|" + WinAPIPrinterName : "ファイル出力");
            // The provisional-receipt suffix is added only when a form is attached and GetuMain.IJ
            // exists with bKarirece set; the null checks keep IJ from being touched before it is
            // created.
            if (MainForm != null && GetuGamen.Forms.GetuMain.IJ != null && GetuGamen.Forms.GetuMain.IJ.bKarirece) {
                title += " | 仮レセプトモード";
            }
            // Without an attached form the computed title is discarded.
            if (MainForm != null) {
                MainForm.Text = title;
            }
        }
    }
}
