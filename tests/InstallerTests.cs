/*
 * Tests drive the Installer program on copies of sample DRS and CD folders, mostly by calling its
 * modules in this test process and sometimes by starting it as a separate Mono process clicked
 * through with xdotool. Each test first calls NewRun, which copies the samples into a new
 * temporary root, writes a trimmed Installer.xml there and resets the static mdlCom globals that
 * all the program's steps read. Code that opens modal message boxes runs inside AnsweringDialogs,
 * whose Windows Forms timer presses each dialog's OK or Yes button. Tests that start the program
 * outside this process share one log file at the file system's root, so they take turns through
 * MachineGate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Installer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001_Installer: the update window and the update run on copies of the sample DRS and CD
    /// folders (stubs/installer). Runs under xvfb-run; message boxes are answered as a user would.
    /// </summary>
    public class InstallerTests
    {
        /// <summary>
        /// Shift_JIS is used for every ini, file.tbl, xml and log read or written here, so Japanese
        /// text round-trips as the same bytes the program writes.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// The test assembly's folder; the helper executables and the sample Installer.xml are
        /// copied from here.
        /// </summary>
        static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Three levels above the bin folder; its drs and cd subfolders are the trees that NewRun
        /// copies for each test.
        /// </summary>
        static readonly string SampleDir = Path.GetFullPath(Path.Combine(BinDir, "..", "..", "..", "stubs", "installer"));

        /// <summary>
        /// libdl's dlopen, used only to preload a shared library before any Installer code is
        /// called.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        /// <summary>
        /// Mode 2 | 0x100 is RTLD_NOW | RTLD_GLOBAL, so the library's symbols are resolved at once
        /// and visible to libraries loaded later.
        /// </summary>
        static InstallerTests()
        {
            // The test runner loads Installer.exe from a shadow copy, away from the KERNEL32 ini
            // stand-in beside it; loaded here first, its [DllImport]s find it by name.
            dlopen(Path.Combine(BinDir, "libKERNEL32.so"), 2 | 0x100);
        }

        /// <summary>
        /// Main blocks in its message loop, so the window is checked from a timer tick that runs
        /// inside that loop.
        /// </summary>
        [Fact]
        public void Start_ShowsWindowWithButtonsAndEmptyLog_EndClosesIt()
        {
            bool shown = false;
            // 300 ms gives the window time to appear before the first tick.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Stopping first makes the check and the click run once only.
                timer.Stop();
                // The My.Forms default instance, the same window that Main shows.
                frmMain frm = Installer.My.MyProject.Forms.frmMain;
                // Captured in a flag, so the assertion runs after Main returns instead of inside
                // the message loop.
                shown = frm.Visible && frm.btnStart.Enabled && frm.btnEnd.Enabled && frm.txtLog.Text == "";
                // Clicking End closes the window, which lets Main return.
                frm.btnEnd.PerformClick();
            };
            timer.Start();

            // Main returns only when the window has closed.
            Installer.My.MyApplication.Main();

            Assert.True(shown);
            // The title is set while the program starts.
            Assert.Equal("Installer", mdlCom.gstrAppTitle);
        }

        [Fact]
        public void UpdateRun_BacksUpCopiesCleansDrsIniEditsInisAddsDefinesAndLogs()
        {
            // No overrides: the run uses only NewRun's trimmed settings.
            string root = NewRun(out string drs, out string cd, null);
            var dialogs = new List<string>();

            // MainCheck returns true when the whole update went through; any dialogs it raises are
            // answered and their captions recorded.
            bool done = AnsweringDialogs(dialogs, () => mdlMain.MainCheck());

            Assert.True(done);
            // Exactly one dialog means no warning or error box was raised along the way.
            Assert.Single(dialogs);                                  // 更新は完了しました。
            // The backup folder is the drs path with today's date appended as eight digits, in
            // yyyyMMdd form.
            string backup = drs + DateTime.Now.ToString("yyyyMMdd");
            Assert.True(File.Exists(Path.Combine(backup, "win3", "File.tbl")));
            Assert.True(File.Exists(Path.Combine(backup, "win3", "position.ini")));
            Assert.True(File.Exists(Path.Combine(drs, "win3", "drsmenu.ini")));          // copied from the CD
            Assert.True(File.Exists(Path.Combine(drs, "dbf", "HOKENINI.DBF")));          // common master
            // The work file is gone after a completed run.
            Assert.False(File.Exists(Path.Combine(drs, "win3", "$work.tmp")));

            // drs.ini: the DRSSS marker line stays only after the DRSLGON line; INI_* edits applied.
            string[] ini = File.ReadAllLines(Path.Combine(drs, "win3", "drs.ini"), Sjis);
            // Index of the logon section marker line.
            int logon = Array.FindIndex(ini, l => l.StartsWith(";SECTION#11,DRSLGON"));
            // Comparing the list of every DRSSS marker index with a one-element array proves that
            // there is exactly one DRSSS line, three lines after DRSLGON.
            Assert.Equal(new[] { logon + 3 }, Enumerable.Range(0, ini.Length).Where(i => ini[i].StartsWith(";SECTION#12,DRSSS")));
            // These three checks come from the INI_* edits in the sample settings.
            Assert.Contains("Port=3020", ini);
            Assert.Contains("byoinshurui=kikan", ini);
            Assert.DoesNotContain("[oldsection]", ini);

            // The run writes the lower-case file.tbl; the backup keeps the File.tbl name.
            string tbl = File.ReadAllText(Path.Combine(drs, "win3", "file.tbl"), Sjis);
            // The share's rdtyou40 dbf and ndx defines come first, then a blank line, then the
            // existing local define.
            Assert.Contains("#define \\\\SV01\\drs1\\dbf\\rdtyou40.dbf\r\n#define \\\\SV01\\drs1\\dbf\\rdtyou40.ndx\r\n\r\n#define \\drs\\dbf\\*.dbf", tbl);

            string log = Path.Combine(drs, "Installer20261201.log");
            // A set ReadOnly bit marks the log as closed by the run.
            Assert.True((File.GetAttributes(log) & FileAttributes.ReadOnly) != 0);
            Assert.Contains("[E N D]", File.ReadAllText(log, Sjis));
            Directory.Delete(root, true);
        }

        /// <summary>
        /// With UseODBC=1 the File.tbl in the backup must equal the one that existed before the
        /// run, byte for byte.
        /// </summary>
        [Fact]
        public void UpdateRun_OnAnOdbcInstall_BackupKeepsTheFileTblAsItWas()
        {
            // UseODBC=1: ExecFiletbl adds its defines before the rdtyou40 step adds its own. The
            // share that File.tbl names is this run's drs folder.
            string root = NewRun(out string drs, out string cd, new Dictionary<string, string> { { "CHECK_PROCESS", "0" } });
            // drs.ini is read and written again in Shift_JIS, so only the UseODBC value changes.
            string ini = Path.Combine(drs, "win3", "drs.ini");
            File.WriteAllText(ini, File.ReadAllText(ini, Sjis).Replace("UseODBC=0", "UseODBC=1"), Sjis);
            // For example, a drs path of /tmp/x/drs becomes \\tmp\x\drs: a leading backslash plus
            // the path with '/' turned to '\'.
            string share = "\\" + drs.Replace('/', '\\');
            // The defines name the drs share, an odbc folder and the local drs folder.
            File.WriteAllText(Path.Combine(drs, "win3", "file.tbl"), "#define " + share + "\\dbf\\kusuri.dbf\r\n#define \\odbc\\*.dbf\r\n#define \\drs\\dbf\\*.dbf\r\n", Sjis);
            // The run finds an empty tool\dbf folder on the CD.
            Directory.CreateDirectory(Path.Combine(cd, "tool", "dbf"));
            // Bytes taken before the run, compared with the backup afterwards.
            byte[] tbl = File.ReadAllBytes(Path.Combine(drs, "win3", "file.tbl"));

            Assert.True(AnsweringDialogs(new List<string>(), () => mdlMain.MainCheck()));

            string now = File.ReadAllText(Path.Combine(drs, "win3", "file.tbl"), Sjis);
            // Both the ODBC step's kum_exya define and the rdtyou40 define are written under the
            // same share.
            Assert.Contains("#define " + share + "\\dbf\\kum_exya.dbf", now);
            Assert.Contains("#define " + share + "\\dbf\\rdtyou40.dbf", now);
            Assert.Equal(tbl, File.ReadAllBytes(Path.Combine(drs + DateTime.Now.ToString("yyyyMMdd"), "win3", "File.tbl")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void CopyFromCd_NewSbp2FolderKeepsItsNameWithItsSubfolders()
        {
            string root = NewRun(out string drs, out string cd, null);
            // NewRun leaves gstrBackupDir null; this copy is given a backup folder beside drs.
            mdlCom.gstrBackupDir = drs + "_bak";
            // sbp2 and its rules subfolder exist only on the CD, so the drs folder has no copy of
            // them yet.
            Directory.CreateDirectory(Path.Combine(cd, "Files", "sbp2", "rules"));
            File.WriteAllText(Path.Combine(cd, "Files", "sbp2", "sbp.ini"), "[sbp]");
            File.WriteAllText(Path.Combine(cd, "Files", "sbp2", "rules", "rule1.dat"), "1");
            var dialogs = new List<string>();

            // The lambda returns 0 only because AnsweringDialogs needs a Func<T>; gstrCdDrive
            // already ends in "/", so "Files" is joined directly.
            AnsweringDialogs(dialogs, () => { mdlCom.clsSystemIO.ExecCopyFile(mdlCom.gstrCdDrive + "Files"); return 0; });

            // No dialog means the copy ran without asking or reporting anything.
            Assert.Empty(dialogs);
            Assert.True(File.Exists(Path.Combine(drs, "sbp2", "sbp.ini")));
            Assert.True(File.Exists(Path.Combine(drs, "sbp2", "rules", "rule1.dat")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void FailedRun_StopsThroughRecoveryWithItsMessageAndAReadOnlyLog()
        {
            // Run as a user runs it: Installer.exe from the CD's tool folder, its buttons and
            // dialogs worked with xdotool. The CD lacks its Files folder, so the copy fails
            // after gblnRecovery is set, and Recovery ends the program.
            string root = NewRun(out string drs, out string cd, new Dictionary<string, string> { { "EXIST_DRS_DRIVE", "1" } });
            // The program runs from the CD's tool folder, so its files are placed there.
            string tool = Path.Combine(cd, "tool");
            foreach (string f in new[] { "Installer.exe", "Installer.exe.config", "libKERNEL32.so", "cmd.exe" })
                File.Copy(Path.Combine(BinDir, f), Path.Combine(tool, f));
            // This run's settings, with EXIST_DRS_DRIVE=1, sit next to the exe as Installer.xml.
            File.Copy(mdlCom.gstrInstallerIniPath, Path.Combine(tool, "Installer.xml"));
            // Without Files, the copy step fails.
            Directory.Delete(Path.Combine(cd, "Files"), true);
            // The program writes its log at the root of the file system.
            string log = "/Installer.log";
            // The gate is held until the log has been checked and removed, so no other run writes
            // the same file meanwhile.
            using (MachineGate())
            {
                // A log left read-only by an earlier run cannot be deleted until its attribute is
                // cleared.
                if (File.Exists(log)) { File.SetAttributes(log, FileAttributes.Normal); File.Delete(log); }

                var psi = new System.Diagnostics.ProcessStartInfo("mono", Path.Combine(tool, "Installer.exe")) { UseShellExecute = false };
                // MONO_IOMAP=all makes Mono accept the program's Windows-style paths, with
                // backslashes and case-insensitive names.
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (var p = System.Diagnostics.Process.Start(psi))
                {
                    // The main window's title is exactly "Installer"; the wait is up to 30
                    // seconds.
                    string main = WaitForWindow("^Installer$", 30);
                    // A click at 408,375 inside the main window lands on its start button (更新開始).
                    Xdotool("mousemove --window " + main + " 408 375 click 1");           // 更新開始
                    WaitForWindow("C:.DRS", 30);                                          // the DRS folder InputBox
                    // The drs path is typed 20 ms per key into the InputBox.
                    Xdotool("type --delay 20 " + drs);
                    Xdotool("mousemove --window " + WaitForWindow("^OK$", 10) + " 5 5 click 1");
                    int answered = 0;
                    // For up to 60 seconds, until the program exits, each second clicks the last
                    // visible OK window found.
                    for (int i = 0; i < 60 && !p.WaitForExit(1000); i++)
                    {
                        string ok = Xdotool("search --onlyvisible --name ^OK$").Split('\n').LastOrDefault(l => l != "");
                        if (ok != null) { Xdotool("mousemove --window " + ok + " 5 5 click 1"); answered++; }
                    }
                    // Killed after 60 seconds, so the assertion reports a hang and not a stuck
                    // test.
                    if (!p.HasExited) p.Kill();
                    Assert.True(p.HasExited && answered >= 2, "answered " + answered);   // the copy error, then Recovery's message (a closing box may be clicked twice)
                }

                // Even a failed run leaves its log read-only.
                Assert.True((File.GetAttributes(log) & FileAttributes.ReadOnly) != 0);
                string text = File.ReadAllText(log, Sjis);
                // The copy failure is logged under the CopyDirectory method's name.
                Assert.Contains("clsSystemIO.CopyDirectory()", text);
                Assert.DoesNotContain("[E N D]", text);
                // A failed run copies no dated log into the drs folder.
                Assert.False(File.Exists(Path.Combine(drs, "Installer20261201.log")));
                // The attribute is cleared so the file can be deleted and the next run starts
                // clean.
                File.SetAttributes(log, FileAttributes.Normal);
                File.Delete(log);
            }
            Directory.Delete(root, true);
        }

        [Fact]
        public void RunningProgramChecks_SeeAndEndAProgramThatMonoRuns()
        {
            // A windowed program run as "mono GetuGamen.exe" (Mono lists it as mono-sgen), as the
            // checks before an update look for it and the server update ends DBMAN32.
            string root = NewRun(out string drs, out string cd, null);
            // A windowed program from the bin folder is copied into the run's root as
            // GetuGamen.exe.
            File.Copy(Path.Combine(BinDir, "Notepad.exe"), Path.Combine(root, "GetuGamen.exe"));
            // It starts in the run's root with running.log as its argument, so its window title
            // begins with that name.
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "GetuGamen.exe running.log") { WorkingDirectory = root, UseShellExecute = false }))
            {
                // The process is searched for only once its window is up.
                WaitForWindow("^running.log", 30);
                System.Diagnostics.Process found = null;

                // The name is given with ".exe"; the matching process comes back through the ref
                // argument.
                Assert.True(mdlCom.clsSystemDiagnostics.GetProcessesByName("GetuGamen.exe", ref found));
                Assert.Equal(p.Id, found.Id);
                Assert.True(mdlCom.clsSystemDiagnostics.ProcessEnd("GetuGamen.exe"));
                // Ending it must make the process exit within 10 seconds.
                Assert.True(p.WaitForExit(10000));
            }
            Directory.Delete(root, true);
        }

        [Fact]
        public void CdFolderFromTheExeFolder_KeepsTheCaseOfItsPath()
        {
            // No drive holds the check file: the CD is the folder above the exe's "tool".
            string root = NewRun(out string drs, out string cd, null);
            // Only the path is set; these folders are not created.
            mdlCom.gstrAppPath = Path.Combine(root, "Run", "CD", "tool");

            // The result is the folder above tool, with the case of Run and CD kept, plus a
            // trailing "/", the same form NewRun gives gstrCdDrive.
            Assert.Equal(Path.Combine(root, "Run", "CD") + "/", mdlCom.clsSystemIO.CheckCdDrive());
            Directory.Delete(root, true);
        }

        /// <summary>
        /// The program's log starts at the file system's root (/Installer.log), one for the whole
        /// machine: test runs that start the program wait their turn.
        /// </summary>
        static IDisposable MachineGate()
        {
            // The gate is a file in the temporary folder; whoever creates it holds the turn.
            string gate = Path.Combine(Path.GetTempPath(), "Installer.log.gate");
            // i counts failed tries, at most 120 a second apart, about two minutes.
            for (int i = 0; ; i++)
            {
                // CreateNew fails while the file exists; DeleteOnClose removes it when the
                // returned stream is disposed, which ends the turn.
                try { return new FileStream(gate, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose); }
                catch (IOException) when (i < 120)
                {
                    // A gate older than three minutes is taken as left by a run that ended without
                    // closing it, and is deleted.
                    if (File.Exists(gate) && File.GetLastWriteTime(gate) < DateTime.Now.AddMinutes(-3)) File.Delete(gate);
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        [Fact]
        public void ServerUpdate_OldGenerationIsBackedUpAndCopiedByTheCdBatch()
        {
            string root = NewRun(out string drs, out string cd, null);
            // The old generation is also written under this backup folder.
            mdlCom.gstrBackupDir = drs + "_bak";

            mdlCom.clsUpdateServer.M16CreateOldDbf("kusuri");

            // The pre-update copy goes into a dated backup folder under dbf, in a subfolder 0_更新前
            // (before the update).
            Assert.True(File.Exists(Path.Combine(drs, "dbf", "backup20261201", "0_更新前", "KUTABA.NDX")));
            Assert.True(File.Exists(Path.Combine(drs + "_bak", "dbf", "backup20261201", "0_更新前", "KUSURI.DBF")));
            // dbcpy_kusuri.bat from the CD, "?" replaced by the next generation, run through cmd.
            Assert.Equal(File.ReadAllBytes(Path.Combine(drs, "dbf", "KUSURI.DBF")), File.ReadAllBytes(Path.Combine(drs, "dbf", "KUSURI1.DBF")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void ServerUpdate_NewKusuriIsIndexedByItsCdBatch()
        {
            string root = NewRun(out string drs, out string cd, null);
            // The CD gets copies of the current dbf and ndx as the new master.
            Directory.CreateDirectory(Path.Combine(cd, "master", "new"));
            File.Copy(Path.Combine(drs, "dbf", "KUSURI.DBF"), Path.Combine(cd, "master", "new", "KUSURI.DBF"));
            File.Copy(Path.Combine(drs, "dbf", "KUTABA.NDX"), Path.Combine(cd, "master", "new", "KUTABA.NDX"));
            XDocument xml = XDocument.Load(mdlCom.gstrInstallerIniPath);
            // Paths are relative to the CD and use backslashes, as the settings file holds them.
            xml.Root.Add(new XElement("BUILD_NEW_KUSURI_DBF", "master\\new\\KUSURI.DBF"), new XElement("BUILD_NEW_KUSURI_NDX", "master\\new\\KUTABA.NDX"));
            // Saved over this run's settings, which the program reads through
            // gstrInstallerIniPath.
            xml.Save(mdlCom.gstrInstallerIniPath);
            var dialogs = new List<string>();

            AnsweringDialogs(dialogs, () => { mdlCom.clsUpdateServer.M16CreateNewDbf("kusuri"); return 0; });

            // The build raised no dialog.
            Assert.Empty(dialogs);
            // yndxmak_kusuri.bat from the CD, "%" replaced by the dbf folder, run through cmd.
            Assert.Contains("yndxmak " + drs + "\\dbf\\kusuri.dbf", File.ReadAllText(mdlCom.clsLog.gstrInstallerLogFileName, Sjis));
            Directory.Delete(root, true);
        }

        [Fact]
        public void MenuUpdate_ShortcutsPointAtTheDrsFolder()
        {
            string root = NewRun(out string drs, out string cd, null);
            // A menu folder in the run's root stands where the shortcuts get updated.
            string menu = Path.Combine(root, "menu");
            Directory.CreateDirectory(menu);
            File.Copy(Path.Combine(cd, "Menu", "月末計算.lnk"), Path.Combine(menu, "月末計算.lnk"));

            // Every shortcut in the folder is re-pointed.
            mdlCom.clsSystemIO.ChangeLinkFileTargetPath(menu);

            // The shortcut is read back through the WSH shortcut API.
            var link = (IWshRuntimeLibrary.WshShortcut)new IWshRuntimeLibrary.WshShellClass().CreateShortcut(Path.Combine(menu, "月末計算.lnk"));
            // The drs path is joined with backslashes: drs + \win3\getumatu.exe.
            Assert.Equal(drs + "\\win3\\getumatu.exe", link.TargetPath);
            Assert.Equal(drs + "\\win3", link.WorkingDirectory);
            Directory.Delete(root, true);
        }

        [Fact]
        public void RecednCheckerXml_GetsOnlyItsDrsPathTurnedToTheDrsShare()
        {
            string root = NewRun(out string drs, out string cd, null);
            mdlCom.gstrBackupDir = drs + "_bak";
            string xml = Path.Combine(drs, "win3", "RecednChecker.xml");
            string tbl = Path.Combine(drs, "win3", "file.tbl");
            // Originals kept for comparison and for restoring file.tbl.
            string text = File.ReadAllText(xml, Sjis);
            string shares = File.ReadAllText(tbl, Sjis);

            // Only a share without a drs folder: nothing to point at.
            File.WriteAllText(tbl, "#define \\\\SV01\\data\\*.dbf\r\n#define \\drs\\dbf\\*.ndx\r\n", Sjis);
            // With no drs share in file.tbl, the xml must come back unchanged.
            mdlCom.clsSystemIO.ExexUpdateRecednCheckerxml();
            Assert.Equal(text, File.ReadAllText(xml, Sjis));

            // The sample file.tbl names the \\SV01\drs1 share.
            File.WriteAllText(tbl, shares, Sjis);
            mdlCom.clsSystemIO.ExexUpdateRecednCheckerxml();
            // Each \drs becomes \\SV01\drs1, so \drs\dbf reads \\SV01\drs1\dbf; the rewritten file
            // has no final line break, hence TrimEnd on the original.
            Assert.Equal(text.TrimEnd('\r', '\n').Replace("\\drs", "\\\\SV01\\drs1"), File.ReadAllText(xml, Sjis));
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs xdotool to its end and returns its standard output; for a search, that is one
        /// window id per line.
        /// </summary>
        static string Xdotool(string args)
        {
            var psi = new System.Diagnostics.ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        static string WaitForWindow(string name, int seconds)
        {
            // Polls every 500 ms, so 30 seconds means 60 tries.
            for (int i = 0; i < seconds * 2; i++)
            {
                string id = Xdotool("search --onlyvisible --name " + name).Split('\n').FirstOrDefault(l => l != "");
                // The half-second pause after a match lets the window settle before it is clicked
                // or typed into.
                if (id != null) { System.Threading.Thread.Sleep(500); return id; }
                System.Threading.Thread.Sleep(500);
            }
            // Reached only when no visible window matched in time.
            throw new TimeoutException("no window " + name);
        }

        [Fact]
        public void IniEdits_EachActionChangesTheIniAndKeepsItsShiftJisText()
        {
            string root = NewRun(out string drs, out string cd, null);
            // Section A feeds actions 0, 1, 2 and 5, B action 4, C actions 3 and 6, and D actions
            // 7 and 8.
            File.WriteAllText(Path.Combine(drs, "edit.ini"),
                "[A]\r\nk0=old\r\nk1=前\r\nk2=x\r\nk5=残す\r\n[B]\r\ngone=1\r\n[C]\r\ndel=1\r\nstay=2\r\n;S\r\njunk\r\n;E\r\n[D]\r\ncm=1\r\n", Sjis);
            File.WriteAllText(Path.Combine(cd, "add.txt"), "[追加]\r\nins=1", Sjis);
            // Each row is action, section, key, value; in the result, 0 replaces k0, 1 appends to
            // k1, 2 leaves k2 and adds k21, 3 removes del, 4 removes [B], 5 leaves the existing
            // k5, 6 blanks ;S to ;E, 7 inserts add.txt before [D], and 8 comments out cm.
            string[][] edits =
            {
                new[] { "0", "A", "k0", "new" }, new[] { "1", "A", "k1", "後" }, new[] { "2", "A", "k2", "y" },
                new[] { "3", "C", "del", "" }, new[] { "4", "B", "", "" }, new[] { "5", "A", "k5", "zzz" },
                new[] { "6", "", "", ";S|;E" }, new[] { "7", "", "", "add.txt|[D]" }, new[] { "8", "D", "cm", "" },
            };
            // INI_LOOP_COUNT is 9, one per row.
            var xml = new XElement("Installer", new XElement("INI_LOOP_COUNT", edits.Length));
            for (int i = 0; i < edits.Length; i++)
            {
                // Two-digit numbers: row 0 is 01, row 8 is 09.
                string n = (i + 1).ToString("00");
                xml.Add(new XElement("INI_FILE_NAME_" + n, "edit.ini"), new XElement("INI_ACTION_" + n, edits[i][0]),
                    new XElement("INI_SECTION_" + n, edits[i][1]), new XElement("INI_KEY_" + n, edits[i][2]), new XElement("INI_VALUE_" + n, edits[i][3]));
            }
            // Overwrites this run's settings, so only these edits run.
            xml.Save(mdlCom.gstrInstallerIniPath);

            mdlCom.clsIniFile.ExecIniFile();

            // The ;S to ;E lines stay as blank lines, and the inserted text is followed by a blank
            // line before [D].
            Assert.Equal("[A]\r\nk0=new\r\nk1=前後\r\nk2=x\r\nk5=残す\r\nk21=y\r\n[C]\r\nstay=2\r\n\r\n\r\n\r\n\r\n[追加]\r\nins=1\r\n\r\n[D]\r\n;cm=1\r\n",
                File.ReadAllText(Path.Combine(drs, "edit.ini"), Sjis));
            Directory.Delete(root, true);
        }

        [Fact]
        public void IniEdits_RemovalWithoutItsEndMarkerAndCommentingOutTouchNoOtherLine()
        {
            string root = NewRun(out string drs, out string cd, null);
            // xcm=2 and ;cm=0 test that action 8 matches only the exact key line.
            File.WriteAllText(Path.Combine(drs, "edit.ini"), "[D]\r\ncm=1\r\nxcm=2\r\n;cm=0\r\n;S\r\njunk\r\n", Sjis);
            // Action 8 runs first, then the removal from ;S.
            new XElement("Installer", new XElement("INI_LOOP_COUNT", 2),
                new XElement("INI_FILE_NAME_01", "edit.ini"), new XElement("INI_ACTION_01", "8"),
                new XElement("INI_SECTION_01", "D"), new XElement("INI_KEY_01", "cm"), new XElement("INI_VALUE_01", ""),
                new XElement("INI_FILE_NAME_02", "edit.ini"), new XElement("INI_ACTION_02", "6"),
                new XElement("INI_SECTION_02", ""), new XElement("INI_KEY_02", ""), new XElement("INI_VALUE_02", ";S|;E"))
                .Save(mdlCom.gstrInstallerIniPath);

            mdlCom.clsIniFile.ExecIniFile();

            // No ";E": the removal runs to the end of the file.
            Assert.Equal("[D]\r\n;cm=1\r\nxcm=2\r\n;cm=0\r\n\r\n\r\n", File.ReadAllText(Path.Combine(drs, "edit.ini"), Sjis));
            Directory.Delete(root, true);
        }

        /// <summary>Starts a run's settings and folders: copies of the samples in a new temp folder.</summary>
        static string NewRun(out string drs, out string cd, Dictionary<string, string> settings)
        {
            // A fresh root named from eight hexadecimal digits of a new Guid.
            string root = Path.Combine(Path.GetTempPath(), "installer_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            drs = Path.Combine(root, "drs");
            cd = Path.Combine(root, "cd");
            CopyDir(Path.Combine(SampleDir, "drs"), drs);
            CopyDir(Path.Combine(SampleDir, "cd"), cd);
            // These programs come from the bin folder into the CD's Files\win3, where the update
            // copies from.
            foreach (string exe in new[] { "M16UTI32.exe", "DBMAN32.exe", "RunMaspatch.exe" })
            {
                File.Copy(Path.Combine(BinDir, exe), Path.Combine(cd, "Files", "win3", exe));
            }

            // The sample settings, less the steps that wait long or need this machine's start
            // menu, registry or Office; the folders are given instead of asked for.
            XDocument xml = XDocument.Load(Path.Combine(BinDir, "Installer.xml"));
            // Steps switched off for every run; callers override entries through settings.
            var set = new Dictionary<string, string>
            {
                { "EXIST_DRS_DRIVE", "0" }, { "EXIST_CD_DRIVE", "0" }, { "CHECK_OFFICE", "0" },
                { "EXEC_BAT", "0" }, { "CHECK_SERVER", "0" }, { "EXEC_UPDATE_MENU", "0" },
                { "EXEC_COPY_KEIYOLICENSE", "0" }, { "EXEC_RUNMASPATCH", "0" },
            };
            // A null settings map means no overrides.
            foreach (var kv in settings ?? new Dictionary<string, string>()) set[kv.Key] = kv.Value;
            // Each key must already be an element of the sample xml; a missing one makes Element
            // return null and the assignment throw.
            foreach (var kv in set) xml.Root.Element(kv.Key).Value = kv.Value;
            xml.Save(Path.Combine(root, "Installer.xml"));

            // The mdlCom globals are static and shared by every test, so each one is reset here.
            mdlCom.gstrAppPath = BinDir;
            mdlCom.gstrInstallerIniPath = Path.Combine(root, "Installer.xml");
            mdlCom.gstrDrsDir = drs;
            // The trailing "/" lets the program join names such as "Files" directly.
            mdlCom.gstrCdDrive = cd + "/";
            mdlCom.gstrBackupDir = null;
            mdlCom.gblnRecovery = false;
            mdlCom.gstrCopyFailFileName = null;
            mdlCom.gstrRecoveryDeleteFileName = null;
            // The in-process log goes into the run's root, so it is deleted with it.
            mdlCom.clsLog.gstrInstallerLogFileName = Path.Combine(root, "Installer.log");
            return root;
        }

        /// <summary>
        /// Copies files, then each subfolder recursively, keeping their names.
        /// </summary>
        static void CopyDir(string src, string dst)
        {
            Directory.CreateDirectory(dst);
            foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(src)) CopyDir(d, Path.Combine(dst, Path.GetFileName(d)));
        }

        /// <summary>
        /// Runs work while a timer answers each dialog it opens (other than the main window) with
        /// its OK or Yes button, as a user would, and records their captions.
        /// </summary>
        static T AnsweringDialogs<T>(List<string> captions, Func<T> work)
        {
            // A Windows Forms timer ticks on this thread, and ticks while a modal dialog pumps
            // messages inside work.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, since clicking a button can close a form and change
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The main window and hidden forms are left alone.
                    if (f is frmMain || !f.Visible) continue;
                    // A button counts as OK by its DialogResult (OK or Yes) or by its text.
                    Button ok = Controls(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes || b.Text == "OK" || b.Text == "Yes");
                    // A form with no such button stays open and is not recorded.
                    if (ok == null) continue;
                    captions.Add(f.Text);
                    ok.PerformClick();
                }
            };
            timer.Start();
            // Stopping and disposing in finally keeps the timer from ticking into later tests.
            try { return work(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Every control under c, depth first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Controls(child)) yield return d;
            }
        }
    }
}
