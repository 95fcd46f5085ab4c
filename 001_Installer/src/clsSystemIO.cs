/*
 * Carries out an installer's file work: it finds the source medium and the target folder, copies
 * folder trees into place while saving files it overwrites, runs batch files and a helper program,
 * rewrites Start menu shortcuts and config paths, and opens or merges logs. Settings come from
 * mdlCom.clsXml.ReadInstallerXml keys. Paths come from mdlCom globals such as gstrCdDrive,
 * gstrDrsDir and gstrBackupDir, which the copy methods read, so they must be set before those run.
 * CopyDirectory and CopyDirectorySystem share the lists mdlCom.gstrRecoveryDeleteFileName and
 * gstrCopyFailFileName, which grow across calls. Most methods catch their own exceptions and
 * report them through mdlCom.clsMsg.Show, so callers get an empty or default result instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace Installer
{
    /// <summary>
    /// システムI/O用クラス
    /// </summary>
    public partial class clsSystemIO
    {

        /// <summary>
        ///<para>引　数：strTarget ⇒ ファイルパス名</para>
        ///<para>引　数：intFileFolder ⇒ 0 = ファイル / 1 = フォルダ</para>
        ///<para>関　数：strTarget で指定したファイル/フォルダ が存在するか判定を行う</para>
        ///</summary>
        public static bool Exists(string strTarget, int intFileFolder = 0)
        {
            // Stays false when the check throws. The exception is shown in a message box and not
            // passed on, so callers see false both for a missing item and for a failed check.
            bool fncExists = false;

            try {
                // Only 1 selects the folder test. 0, the default, and any other number fall
                // through to the file test, so Exists(p, 2) looks for a file.
                switch (intFileFolder)
                {
                    case 1:
                        // Strings.Trim strips leading and trailing spaces first, so a padded value
                        // such as " C:\drs " is tested as "C:\drs".
                        fncExists = Directory.Exists(Microsoft.VisualBasic.Strings.Trim(strTarget));
                        break;
                    default:
                        fncExists = File.Exists(Microsoft.VisualBasic.Strings.Trim(strTarget));
                        break;
                }
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.Exists()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return fncExists;

        }

        /// <summary>
        /// <para>関　数：ドライブ選択確認画面を表示する</para>
        /// </summary>
        public string CheckDrsDrive(string strTarget = "")
        {
            DriveInfo[] drivesAll = DriveInfo.GetDrives();

            string fncCheckDrsDrive = "";
            DriveInfo driveInfo = null;
            int intRetry = 0;
            string[] strDrs = null;
            fncCheckDrsDrive = "";

            try {
                // There are two lookups. With no argument, the registry is searched under
                // Software\classes for the check file named in the installer settings. With an
                // argument, that name is searched under Software\ with the third argument fixed at
                // "0".
                if (string.IsNullOrEmpty(strTarget))
                {
                    string strTargetCheckFile = mdlCom.clsXml.ReadInstallerXml("DRS_DRIVE_CHECK_FILE");
                    // With no DRS_DRIVE_CHECK_FILE setting, no search is made and the result is
                    // empty.
                    if ((strTargetCheckFile == "")) return fncCheckDrsDrive;

                    string strTargetMulti = mdlCom.clsXml.ReadInstallerXml("DRS_DRIVE_CHECK_MULTI");
                    // A missing DRS_DRIVE_CHECK_MULTI setting is passed on as "0".
                    if ((strTargetMulti == "")) strTargetMulti = "0";

                    strDrs = GetRegistryValueLocalMachine("Software\\classes", strTargetCheckFile, strTargetMulti);
                }
                else
                {
                    strDrs = GetRegistryValueLocalMachine("Software\\", strTarget, "0");
                }

                // A null candidate list from the registry lookup gives an empty result, and no
                // dialog is shown.
                if ((strDrs == null)) return fncCheckDrsDrive;

                intRetry = strDrs.Length;
                // The number of candidates decides the outcome. None leaves "", one is returned
                // directly, and two or more go to a modal choice dialog listing all candidates.
                switch (intRetry)
                {
                    case 0:
                        break;
                    case 1: // ドライブが見つかった
                        fncCheckDrsDrive = strDrs[0];
                        break;
                    default: // 該当するドライブが複数あった
                        var frm = new frmSelectDrsDrive();
                        frm.Text = "drsドライブ選択";
                        frm.lblMsg.Text = "更新を行うdrsがインストールされているドライブを選択して下さい。";
                        frm.cboDrive.DataSource = strDrs;
                        frm.ShowDialog();
                        // The chosen drive comes back through the dialog's Tag after ShowDialog
                        // returns, converted by the VB string rules.
                        fncCheckDrsDrive = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(frm.Tag);
                        break;
                }

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.CheckDrsDrive()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return fncCheckDrsDrive;

        }


        /// <summary>
        /// <para>関　数：ＣＤドライブを確認し、結果を返す</para>
        /// </summary>
        public string CheckCdDrive()
        {
            int intRetry = 0;

            DriveInfo[] drivesAll = DriveInfo.GetDrives();

            string fncCheckCdDrive = "";
            DriveInfo driveInfo = null;
            int intDriveCount;
            string[] strDrive = null;
            string[] strDriveRecord = null;
            string strDriveRecordSet = "";
            fncCheckCdDrive = "";

            try {
                // Builds a relative path to look for on every drive. It is INSTALLER_PATH if that
                // is set, otherwise the running program's path with its first three characters,
                // the drive root, cut off.
                string strChackFile = mdlCom.clsXml.ReadInstallerXml("INSTALLER_PATH");
                if ((strChackFile == ""))
                {
                    // Worked example: gstrAppPath "D:\setup\tool" gives
                    // "D:\setup\tool\Installer.exe", and Mid from position 4 leaves
                    // "setup\tool\Installer.exe".
                    strChackFile = Microsoft.VisualBasic.Strings.Mid(mdlCom.gstrAppPath + "\\Installer.exe", 4);
                }

                foreach (DriveInfo driveInfo_loopVariable in drivesAll)
                {
                    driveInfo = driveInfo_loopVariable;
                    // Drives that are not ready, such as an empty disc tray, are skipped because
                    // their contents cannot be read.
                    if ((driveInfo.IsReady))
                    {
                        string strDriveCheckFiles = driveInfo.Name + strChackFile;
                        if ((Exists(strDriveCheckFiles)))
                        {
                            // The found path is cut back by its last two segments, giving the
                            // folder above the program's folder. "E:\setup\tool\Installer.exe"
                            // splits into E:, setup, tool and Installer.exe. UBound is 3, so parts
                            // 0 and 1 are joined into "E:\setup\".
                            strDriveRecord = strDriveCheckFiles.Split('\\');
                            strDriveRecordSet = "";
                            if ((Microsoft.VisualBasic.Information.UBound(strDriveRecord, 1) >= 3))
                            {
                                for (intDriveCount = 0; intDriveCount <= Microsoft.VisualBasic.Information.UBound(strDriveRecord, 1) - 2; intDriveCount++)
                                {
                                    strDriveRecordSet = strDriveRecordSet + strDriveRecord[intDriveCount] + "\\";
                                }
                            }
                            else
                            {
                                // With fewer than four parts, e.g. "E:\tool\Installer.exe" (UBound
                                // 2), the result falls back to the drive root "E:\".
                                strDriveRecordSet = strDriveRecord[0] + "\\";
                            }

                            intRetry++;
                            // CopyArray grows the list to intRetry entries and keeps the earlier
                            // ones, so each matching drive is appended in drive order.
                            strDrive = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(strDrive, new string[intRetry - 1 + 1]);
                            strDrive[intRetry - 1] = strDriveRecordSet;
                            // Holds the latest match, which is the answer when exactly one drive
                            // matched.
                            fncCheckCdDrive = strDriveRecordSet;
                        }
                    }
                }

                // Same three-way choice as CheckDrsDrive: zero matches use the fallback below, one
                // keeps the value set in the loop, and several open the choice dialog. A match
                // result ends with a backslash, so callers append names such as "Menu" directly.
                switch (intRetry)
                {

                    case 0: // ドライブが見つからない (システムにCDドライブ以外が接続されていない)
                        // When no drive holds the check file, the result is the lower-cased
                        // application path with every "tool" removed. Mono: the file system keeps case, so the path keeps it and only its trailing "tool" goes.
                        fncCheckCdDrive = Path.DirectorySeparatorChar == '/' ? System.Text.RegularExpressions.Regex.Replace(mdlCom.gstrAppPath, "tool$", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase) : Microsoft.VisualBasic.Strings.LCase(mdlCom.gstrAppPath).Replace("tool", "");
                        break;
                    case 1: // ドライブが見つかった
                        break;
                    default: // 該当するドライブが複数あった
                        var frm = new frmSelectDrsDrive();
                        frm.Text = "ＣＤドライブ選択";
                        frm.lblMsg.Text = "更新を行うCDがインストールされているドライブを選択して下さい。";
                        frm.cboDrive.DataSource = strDrive;
                        frm.ShowDialog();
                        // The result is whatever the dialog leaves in its Tag after it closes.
                        fncCheckCdDrive = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(frm.Tag);
                        break;
                }

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.CheckDrsDrive()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return fncCheckCdDrive;

        }


        /// <summary>
        /// <para>関　数：最新のログファイルが存在するかチェックし、該当したファイルのパスを返す</para>
        /// </summary>
        public string CheckLastInstallerLogFile(string strLogFilePath)
        {
            string fncCheckLastInstallerLogPath = "";
            double dblFileversion = 0;
            string strFileVersion = "";
            string strLogFile = "";
            string strDestFile = "";

            try {
                // CHECK_LAST_INSTALLER picks the check. 1 looks for a versioned log in the given
                // folder, 2 looks for a named file directly under gstrDrsDir, and any other value
                // returns "" without looking.
                dblFileversion = mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_LAST_INSTALLER"));
                if (dblFileversion == 1) // ログファイル Query で参照する
                {
                    strFileVersion = mdlCom.clsXml.ReadInstallerXml("INSTALLER_LAST_VERSION");
                    // Example: strLogFilePath "C:\logs" and INSTALLER_LAST_VERSION "120" give
                    // "C:\logs\Installer120.log". The path is returned only if that file exists.
                    strLogFile = strLogFilePath + "\\Installer" + strFileVersion + ".log";
                    if ((Exists(strLogFile)))
                    {
                        fncCheckLastInstallerLogPath = strLogFile;
                    }
                }
                else if (dblFileversion == 2) // drsディレクトリ直下参照
                {
                    // The file name comes from INSTALLER_CHECK_FILE. An empty setting leaves the
                    // drs folder plus a trailing backslash, which a file test reports as missing
                    // because it names a folder.
                    strDestFile = mdlCom.gstrDrsDir + "\\" + mdlCom.clsXml.ReadInstallerXml("INSTALLER_CHECK_FILE");
                    if ((Exists(strDestFile)))
                    {
                        fncCheckLastInstallerLogPath = strDestFile;
                    }
                }

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.CheckLastInstallerLogFile()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return fncCheckLastInstallerLogPath;

        }


        /// <summary>
        /// <para>関　数：spreadが存在するかチェックし、なければコピーする</para>
        /// </summary>
        public string CheckSpreadFile()
        {
            string fncCheckSpreadFile;

            // The DLL is looked for in the Windows system folder, under the name given by
            // CHECK_SPREAD_FILE.
            string strDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
            fncCheckSpreadFile = "";
            string strSpreadDll = null;

            try {
                strSpreadDll = mdlCom.clsXml.ReadInstallerXml("CHECK_SPREAD_FILE");
                // An installed copy is reported as it is, without being compared to the copy on
                // the source medium.
                if ((Exists(strDir + "\\" + strSpreadDll)))
                {
                    fncCheckSpreadFile = strDir + "\\" + strSpreadDll;
                }
                else
                {
                    // Otherwise the DLL is copied without overwrite from the Tool folder of the
                    // source medium, since the target was just found missing. It is then
                    // registered silently with Regsvr32 /s.
                    System.IO.File.Copy(mdlCom.gstrCdDrive + "\\Tool\\" + strSpreadDll, strDir + "\\" + strSpreadDll);
                    // The path is returned only if mdlCom.clsSystemDiagnostics.ProcessStart
                    // reports success. A failed copy throws, is shown in the message box, and
                    // leaves the result empty.
                    if (mdlCom.clsSystemDiagnostics.ProcessStart("Regsvr32 " + strDir + "\\" + strSpreadDll + " /s"))
                    {
                        fncCheckSpreadFile = strDir + "\\" + strSpreadDll;
                    }
                }
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.CheckSpreadFile()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return fncCheckSpreadFile;

        }


        /// <summary>
        /// <para>関　数：ディレクトリのサイズを再帰的に調べる</para>
        /// </summary>
        public long GetDirectorySize(DirectoryInfo dirInfo)
        {
            // Sums the file lengths here and in every subfolder, recursively. Nothing is caught,
            // so an unreadable folder stops the whole count and the exception reaches the caller.
            long fncGetDirectorySize = 0;
            foreach (FileInfo fileInfo in dirInfo.GetFiles()) {
                fncGetDirectorySize += fileInfo.Length;
            }

            foreach (DirectoryInfo subInfo in dirInfo.GetDirectories()) {
                fncGetDirectorySize += GetDirectorySize(subInfo);
            }

            return fncGetDirectorySize;

        }


        /// <summary>
        /// <para>関　数：ドライブの空き容量を調べ返す</para>
        /// </summary>
        public long GetDriveSpace(string d)
        {
            // Takes a drive letter such as "E", as GetBackupDriveDrsDir passes it. A drive that is
            // not ready counts as 0 bytes free, so it can never pass a space check.
            DriveInfo di = new DriveInfo(d);
            long fncGetDriveSpace = 0;
            if (di.IsReady)
            {
                fncGetDriveSpace = di.AvailableFreeSpace;
            }

            return fncGetDriveSpace;

        }


        /// <summary>
        /// <para>関　数：退避先に必要な容量の空きがあるドライブを選択する</para>
        /// </summary>
        public string GetBackupDriveDrsDir()
        {
            string fncGetBackupDriveDrsDir = "";

            try {
                // ドライブのリストを取得
                DriveInfo[] arDrives = DriveInfo.GetDrives();

                DriveInfo driveInfo = null;
                DirectoryInfo dirInfo = new DirectoryInfo(mdlCom.gstrDrsDir);
                // CHECK_FREESPACE is the required free space in megabytes.
                double dblWork = mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_FREESPACE"));
                // A value of 0 turns the space check off. The first three characters of gstrDrsDir
                // are returned, e.g. "D:\drs" gives "D:\", and the skip is logged.
                if ((dblWork == 0))
                {
                    mdlCom.clsLog.Write("CHECK_FREESPACE = SKIP " + mdlCom.NowDateTime());
                    fncGetBackupDriveDrsDir = Microsoft.VisualBasic.Strings.Mid(mdlCom.gstrDrsDir, 1, 3);
                    return fncGetBackupDriveDrsDir;
                }
                // 空きの必要容量
                double dblCheckFreeSpace = dblWork * 1024 * 1024;

                // The required amount in bytes is dblWork × 1024 × 1024, so a setting of 500 needs
                // 524,288,000 bytes. Drives are tried in GetDrives order, and the first ready one
                // with enough room wins. Its root name, such as "E:\", is returned, so the chosen
                // drive can differ from the one holding gstrDrsDir.
                foreach (DriveInfo driveInfo_loopVariable in arDrives)
                {
                    driveInfo = driveInfo_loopVariable;
                    // レディ状態になっていなければ操作できないため
                    if ((driveInfo.IsReady && GetDriveSpace(Microsoft.VisualBasic.Strings.Left(driveInfo.Name, 1)) >= dblCheckFreeSpace))
                    {
                        fncGetBackupDriveDrsDir = driveInfo.Name;
                        // Logs the chosen drive's free space converted back to megabytes with
                        // thousands separators, e.g. 1,048,576,000 bytes prints as "1,000MB".
                        mdlCom.clsLog.Write("CHECK_FREESPACE = " + Microsoft.VisualBasic.Strings.Format(GetDriveSpace(Microsoft.VisualBasic.Strings.Left(driveInfo.Name, 1)) / 1024d / 1024, "#,##0") + "MB  " + mdlCom.NowDateTime());
                        break;
                    }
                }

                // An empty result after the loop means no drive qualified. The shortfall is logged
                // and shown to the user, and "" goes back to the caller.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(fncGetBackupDriveDrsDir, "", false) == 0)
                {
                    mdlCom.clsLog.Write("CHECK_FREESPACE = NG " + mdlCom.NowDateTime());
                    mdlCom.clsMsg.Show(Microsoft.VisualBasic.Strings.Format(dblWork, "#,##0") + "MB以上、空き容量のあるドライブが見つかりませんでした。\r\n空き容量を増やしたあと、再度Installerを実行して下さい。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "EXEC_BACKUP = NG ");
                }

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.GetBackupDriveDrsDir()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return fncGetBackupDriveDrsDir;

        }


        /// <summary>
        /// <para>関　数：指定されたディレクトリを再帰的に削除を行う</para>
        /// </summary>
        public void DeleteDirectory(string dir)
        {
            try {
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                // Read-only flags are cleared first because DirectoryInfo.Delete(true) fails on
                // read-only files.
                RemoveReadonlyAttribute(dirInfo);
                dirInfo.Delete(true);
                // Logged only after the delete succeeds. A failure is shown in a message box and
                // not rethrown, so the calling step carries on.
                mdlCom.clsLog.Write("del ： " + dir + " " + mdlCom.NowDateTime());
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.DeleteDirectory()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }


        /// <summary>
        /// <para>関　数：ディレクトリ以下のすべてのファイル、ディレクトリの</para>
        /// <para>　　　　読み取り専用属性を削除する。</para>
        /// </summary>
        public void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            try {
                //ディレクトリの属性を削除
                if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // Setting Normal replaces every attribute, so hidden or system flags are
                    // dropped along with read-only.
                    dirInfo.Attributes = FileAttributes.Normal;
                }
                //ディレクトリ内のファイルの属性を削除
                foreach (FileInfo fileInfo in dirInfo.GetFiles()) {
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fileInfo.Attributes = FileAttributes.Normal;
                    }
                }

                //ディレクトリ内のディレクトリに対して、再帰的に呼び出す
                foreach (DirectoryInfo subInfo in dirInfo.GetDirectories()) {
                    // Each recursive call has its own try, so a failure inside one subfolder is
                    // reported there and the remaining sibling folders are still processed.
                    RemoveReadonlyAttribute(subInfo);
                }
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.RemoveReadonlyAttribute()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }


        /// <summary>
        /// <para>関　数：CDからドライブ共有ディレクトリにファイルをコピーする</para>
        /// </summary>
        public void ExecCopyFile(string strCdDir, string strDestDir = "")
        {
            string strNocopy = null;
            string[] strNoCopyFileAry = null;

            try {
                // COPY_NOCPY_FILES lists file names to leave out, separated by "|". For example,
                // "a.ini|b.dat" becomes two entries, matched against bare file names in every
                // folder of the tree.
                strNocopy = mdlCom.clsXml.ReadInstallerXml("COPY_NOCPY_FILES");
                strNoCopyFileAry = strNocopy.Split('|');

                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("EXEC_COPY = START " + mdlCom.NowDateTime());

                // An empty destination means the drs folder itself.
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strDestDir, "", false) == 0))
                {
                    // An existing sbp2 folder is removed first. CopyDirectory then finds its
                    // target missing and copies the whole sbp2 tree afresh, instead of only
                    // updating files already there.
                    if ((Exists(mdlCom.gstrDrsDir + "\\sbp2", 1)))
                    {
                        // sbp2フォルダがあれば削除する
                        DeleteDirectory(mdlCom.gstrDrsDir + "\\sbp2");
                    }
                    CopyDirectory(strCdDir, mdlCom.gstrDrsDir, strNoCopyFileAry);
                }
                else
                {
                    CopyDirectory(strCdDir, strDestDir, strNoCopyFileAry);
                }

                mdlCom.clsLog.Write("EXEC_COPY = END " + mdlCom.NowDateTime());
                mdlCom.clsLog.Write("");
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ExecCopyFile()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// <para>関　数：フォルダごとファイルをコピーする</para>
        /// </summary>
        public void CopyDirectory(string sourceDirName, string destDirName, string[] strNoCopyFileAry = null)
        {
            bool blnNoCopyFile;

            string[] strFileEntries;
            string[] strEntries;
            string strFolderName;
            string strNoCopyFileName;
            string strSbpDirName;

            // For each file the order is: skip list, SBP and HOME.DAT rules, optional backup of
            // the existing target, overwrite copy, then timestamp check. Subfolders follow once
            // all files are done.
            try {
                strSbpDirName = "";
                // A missing destination is created and given the source folder's attributes.
                // strSbpDirName is set only here, so later checks can tell a folder created in
                // this call under an SBP2 source from one that already existed.
                if (!Directory.Exists(destDirName))
                {
                    //SBP2フォルダ以下
                    if ((Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.UCase(sourceDirName), "SBP2", Microsoft.VisualBasic.CompareMethod.Binary) != 0))
                    {
                        strSbpDirName = sourceDirName;
                        // For a new folder under SBP2, a trailing separator on the target path is
                        // dropped before the folder is created.
                        if (destDirName[destDirName.Length - 1] == Path.DirectorySeparatorChar)
                        {
                            // Example: "D:\drs\sbp2\" becomes "D:\drs\sbp2".
                            destDirName = Microsoft.VisualBasic.Strings.Left(destDirName, Microsoft.VisualBasic.Strings.Len(destDirName) - 1);
                        }
                    }
                    Directory.CreateDirectory(destDirName);
                    // コピー先のディレクトリがなければ作成する
                    File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
                    // フォルダ属性をコピー
                }

                // From here on, destDirName always ends with the separator, so file and folder
                // names can be appended directly.
                if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                {
                    destDirName += Conversions.ToString(Path.DirectorySeparatorChar);
                }
                strFileEntries = Directory.GetFiles(sourceDirName);

                foreach (string strFileEntrie in strFileEntries) {

                    string strFileEntry = strFileEntrie;

                    //コピー対象からはずす
                    blnNoCopyFile = false;
                    // A skip-list match is exact and case-sensitive on the file name alone, so
                    // "A.INI" is not skipped by an entry "a.ini". A match is logged as NOCPY.
                    if ((strNoCopyFileAry != null))
                    {
                        foreach (string strNoCopyFile in strNoCopyFileAry) {
                            strNoCopyFileName = strNoCopyFile;

                            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strNoCopyFileName, Path.GetFileName(strFileEntry), false) == 0))
                            {
                                blnNoCopyFile = true;
                                mdlCom.clsLog.Write("  " + strFileEntry + " → NOCPY " + mdlCom.NowDateTime());
                                break;
                            }
                        }
                    }

                    if (!blnNoCopyFile)
                    {

                        // Under a source path containing SBP, when the destination folder already
                        // existed at the start of this call, files are only updated. A file with
                        // no counterpart at the destination is skipped and logged as NOEXIST.
                        if ((Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.UCase(sourceDirName), "SBP", Microsoft.VisualBasic.CompareMethod.Binary) != 0))
                        {
                            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strSbpDirName, "", false) == 0))
                            {
                                if ((!Exists(destDirName + Path.GetFileName(strFileEntry))))
                                {
                                    blnNoCopyFile = true;
                                    mdlCom.clsLog.Write("  " + strFileEntry + " → NOEXIST " + mdlCom.NowDateTime());
                                }
                            }
                        }

                        //共通の場合の処理
                        if ((Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.UCase(sourceDirName), "COMMON", Microsoft.VisualBasic.CompareMethod.Binary) != 0) && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.UCase(Path.GetFileName(strFileEntry)), "HOME.DAT", false) == 0 && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Left(destDirName, 1), "\\", false) == 0)
                        {
                            // HOME.DAT from a COMMON source is not copied to a destination that
                            // starts with a backslash, i.e. a share path such as
                            // "\\server\share\".
                            blnNoCopyFile = true;
                        }
                    }

                    if (!blnNoCopyFile)
                    {

                        try {

                            // Backup runs only when EXEC_BACKUP is 1 and either the destination
                            // lies under gstrDrsDir (a case-sensitive substring test) or the
                            // source is a COMMON folder. The setting is read again for every file.
                            if ((mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_BACKUP")) == 1) && ((Microsoft.VisualBasic.Strings.InStr(destDirName, mdlCom.gstrDrsDir, Microsoft.VisualBasic.CompareMethod.Binary) != 0) | (Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.UCase(sourceDirName), "COMMON", Microsoft.VisualBasic.CompareMethod.Binary) != 0)))
                            {
                                // An existing target is saved before it is overwritten. A missing
                                // one is recorded in gstrRecoveryDeleteFileName as a newly added
                                // file.
                                if ((Exists(destDirName + Path.GetFileName(strFileEntry))))
                                {
                                    // Targets under a drive-letter path keep their place relative
                                    // to gstrDrsDir in the backup tree. COMMON targets on a share
                                    // path are saved under their whole path instead.
                                    if (Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.UCase(sourceDirName), "COMMON", Microsoft.VisualBasic.CompareMethod.Binary) == 0 | (Microsoft.VisualBasic.Strings.InStr(destDirName, ":", Microsoft.VisualBasic.CompareMethod.Binary) != 0))
                                    {
                                        //対象フォルダを作成
                                        if ((!Exists(mdlCom.gstrBackupDir + Microsoft.VisualBasic.Strings.Mid(destDirName, Microsoft.VisualBasic.Strings.Len(mdlCom.gstrDrsDir)), 1)))
                                        {
                                            // Worked example: gstrDrsDir "C:\drs" (length 6) and
                                            // destDirName "C:\drs\win3\" give Mid from position 7,
                                            // which is "\win3\". The file is saved as
                                            // gstrBackupDir + "\win3\" + file name.
                                            Directory.CreateDirectory(mdlCom.gstrBackupDir + Microsoft.VisualBasic.Strings.Mid(destDirName, Microsoft.VisualBasic.Strings.Len(mdlCom.gstrDrsDir) + 1));
                                            File.SetAttributes(mdlCom.gstrBackupDir + Microsoft.VisualBasic.Strings.Mid(destDirName, Microsoft.VisualBasic.Strings.Len(mdlCom.gstrDrsDir) + 1), File.GetAttributes(destDirName));
                                        }
                                        // Copied with overwrite, so a later run over the same file
                                        // replaces the earlier saved copy.
                                        File.Copy(destDirName + Path.GetFileName(strFileEntry), mdlCom.gstrBackupDir + Microsoft.VisualBasic.Strings.Mid(destDirName, Microsoft.VisualBasic.Strings.Len(mdlCom.gstrDrsDir) + 1) + Path.GetFileName(strFileEntry), true);
                                        mdlCom.clsLog.Write("退避： " + destDirName + Path.GetFileName(strFileEntry) + " → " + mdlCom.gstrBackupDir + Microsoft.VisualBasic.Strings.Mid(destDirName, Microsoft.VisualBasic.Strings.Len(mdlCom.gstrDrsDir) + 1) + Path.GetFileName(strFileEntry) + " " + mdlCom.NowDateTime());
                                    }
                                    else
                                    {
                                        //対象フォルダを作成
                                        if ((!Exists(mdlCom.gstrBackupDir + destDirName)))
                                        {
                                            // Example: gstrBackupDir "C:\bk" and destDirName
                                            // "\\srv\share\" give the folder "C:\bk\\srv\share\".
                                            Directory.CreateDirectory(mdlCom.gstrBackupDir + destDirName);
                                            File.SetAttributes(mdlCom.gstrBackupDir + destDirName, File.GetAttributes(destDirName));
                                        }
                                        File.Copy(destDirName + Path.GetFileName(strFileEntry), mdlCom.gstrBackupDir + destDirName + Path.GetFileName(strFileEntry), true);
                                        mdlCom.clsLog.Write("退避： " + destDirName + Path.GetFileName(strFileEntry) + " → " + mdlCom.gstrBackupDir + destDirName + Path.GetFileName(strFileEntry) + " " + mdlCom.NowDateTime());
                                    }
                                }
                                else
                                {
                                    //forFunction
                                    if ((mdlCom.gstrRecoveryDeleteFileName == null))
                                    {
                                        // The first entry creates a two-slot array and writes to
                                        // index 1, leaving index 0 null. ExecCopyFileSystem's
                                        // empty check skips that null, because VB string
                                        // comparison treats null as empty.
                                        mdlCom.gstrRecoveryDeleteFileName = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mdlCom.gstrRecoveryDeleteFileName, new string[1 + 1]);
                                    }
                                    else
                                    {
                                        // Each later entry grows the array by one and fills the
                                        // new last slot, in the order the files were met.
                                        mdlCom.gstrRecoveryDeleteFileName = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mdlCom.gstrRecoveryDeleteFileName, new string[Microsoft.VisualBasic.Information.UBound(mdlCom.gstrRecoveryDeleteFileName, 1) + 1 + 1]);
                                    }
                                    mdlCom.gstrRecoveryDeleteFileName[Microsoft.VisualBasic.Information.UBound(mdlCom.gstrRecoveryDeleteFileName, 1)] = destDirName + Path.GetFileName(strFileEntry);
                                }
                            }

                            // A read-only target would make the overwriting copy fail, so its
                            // attributes are reset first.
                            if ((Exists(destDirName + Path.GetFileName(strFileEntry))))
                            {
                                System.IO.File.SetAttributes(destDirName + Path.GetFileName(strFileEntry), System.IO.FileAttributes.Normal);
                            }
                            File.Copy(strFileEntry, destDirName + Path.GetFileName(strFileEntry), true);

                            // File.Copy keeps the source's last-write time, so equal times are
                            // taken as proof of a good copy. A mismatch throws and lands in the
                            // failure handling below.
                            if ((DateTime.Compare(File.GetLastWriteTime(strFileEntry), File.GetLastWriteTime(destDirName + Path.GetFileName(strFileEntry))) == 0))
                            {
                                if ((System.IO.File.GetAttributes(destDirName + Path.GetFileName(strFileEntry)) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                                {
                                    // XOR removes the flag here only because the test above proved
                                    // it is set. The copy takes the source's attributes, so
                                    // read-only files on the medium would otherwise stay
                                    // read-only.
                                    System.IO.File.SetAttributes(destDirName + Path.GetFileName(strFileEntry), System.IO.File.GetAttributes(destDirName + Path.GetFileName(strFileEntry)) ^ System.IO.FileAttributes.ReadOnly);
                                }

                                My.MyProject.Forms.frmMain.lblMsg.Text = "ＣＤよりファイルをコピー中...  " + strFileEntry;
                                mdlCom.clsLog.Write("copy： " + strFileEntry + " → " + destDirName + Path.GetFileName(strFileEntry) + " " + mdlCom.NowDateTime());
                                // DoEvents lets the form repaint the progress label between files.
                                Application.DoEvents();
                            }
                            else
                            {
                                throw new Exception("ファイルのコピーに失敗しました。");
                            }

                        }
                        catch (Exception ex) {

                            // Copy failures of HOKENINI files, with any extension, are not
                            // recorded here. checkCopyHOKENINI checks those files by timestamp
                            // afterwards.
                            if ((Path.GetFileNameWithoutExtension(strFileEntry).ToUpper() == "HOKENINI"))
                            {
                            }
                            else
                            {
                                //---forFunction

                                if ((mdlCom.gstrCopyFailFileName == null))
                                {
                                    // Unlike the recovery list, this list starts with a single
                                    // slot and uses index 0, so it holds no null entry. Each
                                    // failure appends the source path.
                                    mdlCom.gstrCopyFailFileName = new string[0 + 1];
                                }
                                else
                                {
                                    mdlCom.gstrCopyFailFileName = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mdlCom.gstrCopyFailFileName, new string[Microsoft.VisualBasic.Information.UBound(mdlCom.gstrCopyFailFileName, 1) + 1 + 1]);
                                }
                                mdlCom.gstrCopyFailFileName[Microsoft.VisualBasic.Information.UBound(mdlCom.gstrCopyFailFileName, 1)] = strFileEntry;
                            }
                        }
                    }
                }

                // Subfolders are handled after this folder's files. Each one gets a recursive call
                // with the same skip list, targeting the same-named folder under the destination.
                // Each call has its own outer catch, so an error that stops one folder is shown
                // and the remaining folders still run.
                strEntries = Directory.GetDirectories(sourceDirName);

                foreach (string strEntrie in strEntries) {
                    strFolderName = strEntrie;
                    CopyDirectory(strFolderName, destDirName + Path.GetFileName(strFolderName), strNoCopyFileAry);
                }

            }
            catch (Exception ex) {
                // Reached by errors outside the per-file try, such as an unreadable source folder.
                // The rest of this folder is abandoned.
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.CopyDirectory()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// <para>関　数：ファイルコピー(退避なし)</para>
        /// </summary>
        public void FileCopy(string strSourceFile, string strDestFile, string strTitle = "")
        {
            // Creates the destination folder if needed, then copies with overwrite and clears
            // read-only. Nothing is caught here, so errors reach the caller, unlike most methods
            // of this class.
            if ((!Directory.Exists(Path.GetDirectoryName(strDestFile))))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strDestFile));
            }

            File.Copy(strSourceFile, strDestFile, true);
            if ((System.IO.File.GetAttributes(strDestFile) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                System.IO.File.SetAttributes(strDestFile, System.IO.File.GetAttributes(strDestFile) ^ System.IO.FileAttributes.ReadOnly);
            }

            // An empty title is logged as "copy", so the line reads "copy ： source → destination"
            // followed by the time.
            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strTitle, "", false) == 0))
            {
                strTitle = "copy";
            }

            mdlCom.clsLog.Write(strTitle + " ： " + strSourceFile + " → " + strDestFile + " " + mdlCom.NowDateTime());

        }


        /// <summary>
        /// <para>関　数：BATファイルを実行する</para>
        /// <para>引　数：strBatFileName ⇒ BATファイル名</para>
        /// <para>引　数：strSleep ⇒ 処理を停止させたい時間(秒)</para>
        /// <para>引　数：intKbn ⇒ 0 drsディレクトリ以下を参照 / 1 フルパス指定</para>
        /// <para>VERSION , KIND , DATE ⇒ 末尾４桁がバッチ実行ファイル名</para>
        /// </summary>
        public void ExecBatFile(string strBatFileName, string strSleep = "", int intKbn = 0)
        {
            string strReturn;
            string strBatDirName;

            Process objProc;
            ProcessStartInfo psInfo;
            try {
                // An empty strSleep is replaced by BAT_SLEEP, given in seconds and converted to
                // milliseconds, e.g. "2.5" becomes "2500". With no setting, 3000 ms is used. A
                // value passed in by the caller is used as milliseconds as it stands.
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strSleep, "", false) == 0))
                {
                    strSleep = mdlCom.clsXml.ReadInstallerXml("BAT_SLEEP");
                    if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strSleep, "", false) == 0))
                    {
                        strSleep = Conversions.ToString(3000);
                    }
                    else
                    {
                        strSleep = Conversions.ToString(Conversions.ToDouble(strSleep) * 1000);
                    }
                }

                // The folder part is the text before the first backslash, e.g. "dbf\setup.bat"
                // gives "dbf". With intKbn 1 and a full path, it is the drive part, such as "C:".
                strBatDirName = Microsoft.VisualBasic.Strings.Mid(strBatFileName, 1, Microsoft.VisualBasic.Strings.InStr(strBatFileName, "\\", Microsoft.VisualBasic.CompareMethod.Binary) - 1);

                if ((intKbn == 0))
                {
                    // With intKbn 0 the name is taken relative to gstrDrsDir. The existence test
                    // comes after this, so a missing batch is logged and not run.
                    strBatFileName = mdlCom.gstrDrsDir + "\\" + strBatFileName;
                }
                if ((Exists(strBatFileName)))
                {
                    My.MyProject.Forms.frmMain.lblMsg.Text = "BATファイルを実行中...  " + strBatFileName;
                    mdlCom.clsLog.Write("");
                    mdlCom.clsLog.Write("↓----------  " + strBatFileName + "  ----------  " + mdlCom.NowDateTime());

                    //現在のディレクトリ退避
                    if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(mdlCom.gstrCurrentDirectory, "", false) == 0))
                    {
                        // Only the first call stores the starting folder; later calls reuse it.
                        // Every restore therefore goes back to the folder that was current at the
                        // first batch run.
                        mdlCom.gstrCurrentDirectory = Directory.GetCurrentDirectory();
                    }
                    if ((intKbn == 0))
                    {
                        // A batch in the exe folder (the exact lowercase text "exe") runs with
                        // drs\dbf as its current folder. A batch in any other folder runs in that
                        // folder.
                        if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strBatDirName, "exe", false) != 0))
                        {
                            Directory.SetCurrentDirectory(mdlCom.gstrDrsDir + "\\" + strBatDirName);
                        }
                        else
                        {
                            Directory.SetCurrentDirectory(mdlCom.gstrDrsDir + "\\dbf");
                        }
                    }
                    else
                    {
                        Directory.SetCurrentDirectory(strBatDirName);
                    }


                    // DRSREG32.BAT is handled separately and runs without output capture. After a
                    // fixed 120,000 ms (two minutes), REGSVR32.EXE is ended through
                    // mdlCom.clsSystemDiagnostics.ProcessEnd, and only then does the code wait for
                    // the batch to finish.
                    if ((Microsoft.VisualBasic.Strings.UCase(Path.GetFileName(strBatFileName)) == "DRSREG32.BAT"))
                    {
                        objProc = new Process();
                        objProc.StartInfo.FileName = strBatFileName;
                        // SynchronizingObject makes the process's event handlers run on the main
                        // form's thread.
                        objProc.SynchronizingObject = My.MyProject.Forms.frmMain;
                        objProc.Start();
                        System.Threading.Thread.Sleep(120000);
                        mdlCom.clsSystemDiagnostics.ProcessEnd("REGSVR32.EXE");
                        objProc.WaitForExit();

                    }
                    else
                    {
                        psInfo = new ProcessStartInfo();
                        psInfo.FileName = strBatFileName;
                        // Mono: a .bat does not run by itself outside Windows; the cmd stand-in beside the exe runs it.
                        if (Path.DirectorySeparatorChar == '/') { psInfo.Arguments = "/c \"" + strBatFileName.Replace('\\', '/') + "\""; psInfo.FileName = mdlCom.gstrAppPath + "\\cmd.exe"; }
                        psInfo.RedirectStandardError = false;
                        psInfo.RedirectStandardInput = false;
                        // Only standard output is captured and written to the log. ReadToEnd comes
                        // before WaitForExit, so a full output pipe cannot leave the batch blocked
                        // while this side waits.
                        psInfo.RedirectStandardOutput = true;
                        psInfo.UseShellExecute = false;
                        psInfo.CreateNoWindow = true;

                        objProc = Process.Start(psInfo);
                        Application.DoEvents();
                        strReturn = objProc.StandardOutput.ReadToEnd();
                        mdlCom.clsLog.Write(strReturn);
                        objProc.WaitForExit();
                    }

                    //カレントディレクトリを元に戻す
                    if ((intKbn == 0))
                    {
                        Directory.SetCurrentDirectory(mdlCom.gstrCurrentDirectory);
                    }

                    // The pause follows every batch that ran. None happens when the file was
                    // missing.
                    System.Threading.Thread.Sleep(Conversions.ToInteger(strSleep));
                }
                else
                {
                    mdlCom.clsLog.Write("  " + strBatFileName + " → NOCEXIST " + mdlCom.NowDateTime());
                }

                mdlCom.clsLog.Write("↑-------------------------------------------------------------");
                mdlCom.clsLog.Write("");

            }
            catch (Exception ex) {
                //カレントディレクトリを元に戻す
                if ((intKbn == 0))
                {
                    // The error path also restores the folder for intKbn 0, so a failed batch does
                    // not leave later relative paths resolving inside its folder.
                    Directory.SetCurrentDirectory(mdlCom.gstrCurrentDirectory);
                }

                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ExecCopyFile()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// <para>関　数：スタートメニューのフォルダをリネームまたはコピーする</para>
        /// </summary>
        public void ExecUpdateMenu()
        {
            bool kantenchkE4 = false, kantenchkE6 = false;

            string strRootDir;
            string strDirName;

            DirectoryInfo objDirInfo1, objDirInfo2;
            string strYearFolder;
            string strGetDirName;
            string strNewDirName;
            string strDirNows;
            string strNowFolderName;
            string[] strSplitwork;

            try {
                mdlCom.clsLog.Write("EXEC_UPDATE_MENU_FOLDER = START " + mdlCom.NowDateTime());
                // EXEC_UPDATE_MENU_FOLDER is the name prefix of the Start menu folder to work on.
                // EXEC_UPDATE_MENU then picks the action.
                strDirName = mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_MENU_FOLDER");
                strNowFolderName = Environment.UserName;
                strRootDir = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                // getOSver returns "7" for NT 6 and later and for NT 5.6. This branch therefore
                // covers the other NT 5 versions and non-NT platforms, where the path is built on
                // the system drive's root under the all-users start menu folder written below.
                if ((getOSver() != "7"))
                {
                    strRootDir = Microsoft.VisualBasic.Strings.Replace(strRootDir, strNowFolderName, "All Users", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                    objDirInfo1 = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar);
                    objDirInfo2 = objDirInfo1.Root;
                    strRootDir = objDirInfo2.FullName + "Documents and Settings\\All Users\\スタート メニュー\\プログラム";
                }
                else
                {
                    // Otherwise the first character of the per-user Programs path, the drive
                    // letter, is put in front of the shared ProgramData Start menu path.
                    strRootDir = mdlCom.MidB(strRootDir, 1, 1) + ":\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";
                }
                if ((Directory.Exists(strRootDir)))
                {
                    strYearFolder = "";
                    // The first returned entry that matches the prefix and is a folder, not a
                    // file, is used. If there is none, strYearFolder stays "" and nothing else
                    // happens.
                    foreach (string strDirs in Directory.GetFileSystemEntries(strRootDir, strDirName + "*")) {
                        strGetDirName = strDirs;
                        if ((Exists(strGetDirName, 1)))
                        {
                            strYearFolder = strGetDirName;
                            break;
                        }
                    }
                    mdlCom.clsLog.Write("BrainsFolderName = " + strYearFolder);

                    if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strYearFolder, "", false) != 0))
                    {

                        // EXEC_UPDATE_MENU 3: a folder is renamed only if its path contains the
                        // older tag shown, which is changed to the newer tag. Shortcut files in
                        // the renamed tree whose path contains 平成26年 or 病院種類設定手順 are then deleted.
                        // Errors in this branch are only logged, not shown, and no shortcut
                        // rewriting follows.
                        if ((mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_MENU")) == 3))
                        {
                            try {
                                // ※リネーム処理は1年に1回やればよいから、通常は「がん横断」関連の削除を行うだけ、、、
                                if ((strYearFolder.IndexOf("BRAINS201404") > 0))
                                {
                                    strNewDirName = strYearFolder.Replace("BRAINS201404", "BRAINS201604");
                                    Directory.Move(strYearFolder, strNewDirName);
                                    mdlCom.clsLog.Write("リネーム: " + strYearFolder + " → " + strNewDirName + " " + mdlCom.NowDateTime());

                                    //「がん横断」フォルダ以下にある、不要なライセンス取得用のリンクファイルを一掃
                                    foreach (string strDirs in Directory.GetFiles(strNewDirName, "*.lnk", SearchOption.AllDirectories)) {
                                        strDirNows = strDirs;
                                        if ((strDirNows.IndexOf("平成26年") > 0 | strDirNows.IndexOf("病院種類設定手順") > 0))
                                        {
                                            File.Delete(strDirNows);
                                            mdlCom.clsLog.Write("削除: " + strDirNows + " " + mdlCom.NowDateTime());
                                        }
                                    }
                                }
                            }
                            catch (Exception ex) {
                                // 存在チェックを行っているが対象のスタートメニューにドットが含まれるEXE名が登録されていた時のエラー回避用
                                mdlCom.clsLog.Write("err: " + ex.Message + " " + mdlCom.NowDateTime());
                            }
                        }
                        else
                        {
                            if ((mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_MENU")) == 1))
                            {
                                // EXEC_UPDATE_MENU 1: the Menu folder of the source medium is
                                // merged into the existing folder through ExecCopyFile, so
                                // CopyDirectory's skip-list and backup rules apply. gstrCdDrive is
                                // expected to end with a separator, as CheckCdDrive's drive
                                // matches do.
                                ExecCopyFile(mdlCom.gstrCdDrive + "Menu", strYearFolder);

                            }
                            else if ((mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_MENU")) == 2))
                            {
                                //月末計算E4
                                if ((Exists(strYearFolder + "\\月末計算E4", 1)))
                                {
                                    // Mode 2 replaces the whole folder but keeps its optional
                                    // parts as they were. Whether the two 月末計算 subfolders exist is
                                    // recorded before the folder is deleted.
                                    kantenchkE4 = true;
                                }
                                //月末計算E6
                                if ((Exists(strYearFolder + "\\月末計算E6", 1)))
                                {
                                    kantenchkE6 = true;
                                }

                                //一応退避はしておく
                                strSplitwork = strYearFolder.Split('\\');
                                // The old folder is first copied to gstrBackupDir under its last
                                // path segment, with no skip list.
                                CopyDirectory(strYearFolder, mdlCom.gstrBackupDir + "\\" + strSplitwork[Microsoft.VisualBasic.Information.UBound(strSplitwork, 1)], null);
                                // 指定されたディレクトリを再帰的に削除
                                DeleteDirectory(strYearFolder);
                                // CDから指定したディレクトリ以下を再帰的にコピー
                                ExecCopyFile(mdlCom.gstrCdDrive + "Menu", strRootDir);

                                // The Menu folder on the medium is copied into the Start menu
                                // root, so it must contain the folder itself. The folder is then
                                // found again by prefix, because the fresh copy can carry a
                                // different name.
                                foreach (string strDirs in Directory.GetFileSystemEntries(strRootDir, strDirName + "*")) {
                                    strGetDirName = strDirs;
                                    if ((Exists(strGetDirName, 1)))
                                    {
                                        strYearFolder = strGetDirName;
                                        break;
                                    }
                                }
                                // A subfolder that was absent before is removed from the fresh
                                // copy, so it appears only where it had been installed.
                                if (!kantenchkE4)
                                {
                                    DeleteDirectory(strYearFolder + "\\月末計算E4");
                                }
                                if (!kantenchkE6)
                                {
                                    DeleteDirectory(strYearFolder + "\\月末計算E6");
                                }
                            }

                            //link先をコピー先に書き換える
                            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.LCase(mdlCom.gstrDrsDir), "c:\\drs", false) != 0))
                            {
                                // When gstrDrsDir is not c:\drs (in any case), shortcuts in the
                                // folder and all its subfolders are rewritten to point there. This
                                // runs for every EXEC_UPDATE_MENU value except 3.
                                foreach (string strDirs in Directory.GetFileSystemEntries(strRootDir, strDirName + "*")) {
                                    if ((Exists(strDirs, 1)))
                                    {
                                        strYearFolder = strDirs;
                                        break;
                                    }
                                }

                                // ChangeLinkFileTargetPath handles only the files of one folder,
                                // hence the separate call for each subfolder below.
                                ChangeLinkFileTargetPath(strYearFolder);

                                foreach (string strDirs in Directory.GetDirectories(strYearFolder, "*", SearchOption.AllDirectories)) {
                                    strDirNows = strDirs;
                                    ChangeLinkFileTargetPath(strDirNows);
                                }
                            }
                        }
                    }
                }
                mdlCom.clsLog.Write("EXEC_UPDATE_MENU_FOLDER = END " + mdlCom.NowDateTime());

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ExecUpdateMenu()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
            }
        }


        /// <summary>
        /// <para>関　数：RecednChecker.xml をコピーする</para>
        /// </summary>
        public void ExexUpdateRecednCheckerxml()
        {
            string strDestFile;
            string strFiletbl_CommonName;
            string strText;
            int intRecno;

            try {
                mdlCom.clsLog.Write("EXEC_UPDATE_RecednCheckerxml = START " + mdlCom.NowDateTime());

                // Only drs\win3\RecednChecker.xml is handled. If it is missing, the step ends with
                // a log line.
                strDestFile = mdlCom.gstrDrsDir + "\\win3\\RecednChecker.xml";

                if (!File.Exists(strDestFile))
                {
                    mdlCom.clsLog.Write("EXEC_UPDATE_RecednCheckerxml = 該当ファイルなし " + mdlCom.NowDateTime());
                    return;
                }

                // The original is saved to the same relative place under gstrBackupDir before it
                // is rewritten.
                mdlCom.clsSystemIO.FileCopy(strDestFile, mdlCom.gstrBackupDir + "\\win3\\RecednChecker.xml");
                // The share path taken from File.tbl, such as "\\srv\drs", replaces "\drs" in the
                // file. An empty result leaves the file untouched.
                strFiletbl_CommonName = Microsoft.VisualBasic.Strings.Trim(mdlCom.clsSystemIO.GetFiletblCommonName());

                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strFiletbl_CommonName, "", false) != 0)
                {
                    intRecno = 0;
                    strText = "";
                    using (var sr = new System.IO.StreamReader(strDestFile, System.Text.Encoding.GetEncoding("Shift-JIS"))) {

                        // ファイルの最後までループする
                        while (sr.Peek() > -1)
                        {
                            // ファイルを対象行づつ読む
                            string lin = sr.ReadLine();

                            // Lines are joined with CRLF between them and none after the last, so
                            // the rewritten file has no trailing line break.
                            if ((intRecno != 0))
                            {
                                strText += "\r\n";
                            }

                            if (lin.IndexOf("\\drs", 0, StringComparison.Ordinal) != -1)
                            {                                
                                // Lines that already contain the share path are kept as they are,
                                // so running the step again does not replace twice. Otherwise
                                // every "\drs" in the line is replaced; with "\\srv\drs", the text
                                // "\drs\win3" becomes "\\srv\drs\win3".
                                if (lin.IndexOf(strFiletbl_CommonName, 0, StringComparison.Ordinal) == -1)
                                {
                                    //共通フォルダパスが含まれていない行の場合は置換する
                                    strText = strText + lin.Replace("\\drs", strFiletbl_CommonName);
                                }
                                else
                                {
                                    strText = strText + lin;
                                }
                            }
                            else
                            {
                                strText = strText + lin;
                            }
                            intRecno += 1;
                        }
                        sr.Close();
                    }

                    // 文字コードを指定してStreamWriterを作成
                    using (var sw = new System.IO.StreamWriter(strDestFile, false, System.Text.Encoding.GetEncoding("shift_jis"))) {
                        // テキストファイルに書き込む
                        sw.Write(strText);
                        sw.Close();
                        mdlCom.clsLog.Write("置換：\\drs → " + strFiletbl_CommonName);
                        mdlCom.clsLog.Write("EXEC_UPDATE_RecednCheckerxml = END " + mdlCom.NowDateTime());
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_UPDATE_RecednCheckerxml = 共有フォルダ = 空のためスキップ " + mdlCom.NowDateTime());
                }

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ExexUpdateRecednCheckerxml()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
            }

        }


        /// <summary>
        /// <para>関　数：ライセンスコードが違っていれば上書きして置く</para>
        /// </summary>
        public void ExexCopyeKeiyoLicense()
        {
            object strOldLisenceKey;
            string strOldLisenceGetPath;
            string strNewLisenceGetPath;
            object strNewLisenceKey;
            object strNowLisenceKey;

            string strSourceFile;
            string strDestFile;

            string strLicenseChkDrs;
            string licenseChkBatPath;

            try {
                //環境から探しに行く
                strLicenseChkDrs = "c:\\drstools\\keiyolicense\\license.ini";
                // The license file is looked for at a fixed path first, then in the folders
                // returned by a registry search for LicenseChk.dll. The first folder holding
                // license.ini wins.
                if (!(System.IO.File.Exists(strLicenseChkDrs)))
                {
                    My.MyProject.Forms.frmMain.lblMsg.Text = "レジストリを検索中...";
                    Application.DoEvents();
                    // The progress label is set and the UI pumped before and after the search, so
                    // the label is shown while the search runs.
                    string[] strDrives = GetRegistryValueLocalMachine2("Software\\classes", "\\LicenseChk.dll", "1");
                    My.MyProject.Forms.frmMain.lblMsg.Text = "";
                    Application.DoEvents();
                    if ((strDrives != null))
                    {
                        foreach (string strDriveName in strDrives) {
                            if (System.IO.File.Exists(strDriveName + "\\license.ini"))
                            {
                                strLicenseChkDrs = strDriveName + "\\license.ini";
                                break;
                            }
                        }
                    }
                }

                // All three files must exist: the installed one, plus the old and new copies under
                // keiyoLicense on the source medium. If any is missing, a skip is logged and the
                // method returns.
                if (!(System.IO.File.Exists(strLicenseChkDrs)))
                {
                    mdlCom.clsLog.Write("ExexCopyeKeiyoLicense = 該当ファイルなしのためスキップ " + strLicenseChkDrs + mdlCom.NowDateTime());
                    return;
                }

                strOldLisenceGetPath = mdlCom.gstrCdDrive + "keiyoLicense\\old\\license.ini";
                if (!(System.IO.File.Exists(strOldLisenceGetPath)))
                {
                    mdlCom.clsLog.Write("ExexCopyeKeiyoLicense = 該当ファイルなしのためスキップ " + strOldLisenceGetPath + mdlCom.NowDateTime());
                    return;
                }

                strNewLisenceGetPath = mdlCom.gstrCdDrive + "keiyoLicense\\new\\license.ini";
                if (!(System.IO.File.Exists(strNewLisenceGetPath)))
                {
                    mdlCom.clsLog.Write("ExexCopyeKeiyoLicense = 該当ファイルなしのためスキップ " + strNewLisenceGetPath + mdlCom.NowDateTime());
                    return;
                }

                // LICENSE_KEY1 in section INIT of each file decides what happens. Equal to the new
                // key means already updated, different from the old key means a different license,
                // and only a match with the old key leads to the update. Comparisons are binary,
                // so case counts.
                strOldLisenceKey = mdlCom.clsIniFile.ReadIni("INIT", "LICENSE_KEY1", strOldLisenceGetPath);
                strNewLisenceKey = mdlCom.clsIniFile.ReadIni("INIT", "LICENSE_KEY1", strNewLisenceGetPath);
                strNowLisenceKey = mdlCom.clsIniFile.ReadIni("INIT", "LICENSE_KEY1", strLicenseChkDrs);

                if ((Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(strNowLisenceKey, strNewLisenceKey, false)))
                {
                    mdlCom.clsLog.Write("ExexCopyeKeiyoLicense = 更新済みのためスキップ LICENSE_KEY1 = " + strNewLisenceKey + mdlCom.NowDateTime());
                    return;
                }

                if ((Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(strNowLisenceKey, strOldLisenceKey, false)))
                {
                    mdlCom.clsLog.Write("ExexCopyeKeiyoLicense = ライセンス違いのためスキップ LICENSE_KEY1 = " + strNowLisenceKey + mdlCom.NowDateTime());
                    return;
                }

                if ((Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(strNowLisenceKey, strOldLisenceKey, false)))
                {
                    mdlCom.clsLog.Write("ExexCopyeKeiyoLicense = START " + mdlCom.NowDateTime());

                    // 更新するフォルダを特定
                    strDestFile = strLicenseChkDrs;
                    // The backup path drops the colon. For example,
                    // "C:\drstools\keiyolicense\license.ini" is saved as gstrBackupDir +
                    // "\C\drstools\keiyolicense\license.ini".
                    mdlCom.clsSystemIO.FileCopy(strDestFile, mdlCom.gstrBackupDir + "\\" + strDestFile.Replace(":", ""));
                    strSourceFile = strNewLisenceGetPath;
                    mdlCom.clsSystemIO.FileCopy(strSourceFile, strDestFile);

                    licenseChkBatPath = Path.GetDirectoryName(strDestFile) + "\\licenseChk登録.bat";
                    // The registration batch is copied next to the license file and run with
                    // intKbn 1, i.e. by full path, with the default pause.
                    mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "keiyoLicense\\licenseChk登録.bat", licenseChkBatPath);

                    mdlCom.clsLog.Write("BAT_FILES = START " + mdlCom.NowDateTime());
                    mdlCom.clsSystemIO.ExecBatFile(licenseChkBatPath, "", 1);
                    mdlCom.clsLog.Write("BAT_FILES = END " + mdlCom.NowDateTime());

                    mdlCom.clsLog.Write("ExexCopyeKeiyoLicense = END " + mdlCom.NowDateTime());
                }

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ExexCopyeKeiyoLicense()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
            }

        }


        /// <summary>
        /// <para>関　数：HOKENINI のコピー結果をチェックする</para>
        /// </summary>
        public bool checkCopyHOKENINI()
        {
            bool fncCheckCopyHOKENINI = true;

            string strSourceFile;
            string strDestFile;
            bool blnComp;

            string strSourceDir;
            int intCopy;
            string strFiletbl_CommonName;
            string strSourceFileti;
            string strDestFileti;

            try {

                // Math.Round is applied first, so 0.4 counts as 0. A value of 0 means the common
                // files were not copied, so there is nothing to check.
                intCopy = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_COPY_COMMON")));
                if ((intCopy == 0))
                {
                    return fncCheckCopyHOKENINI;
                }

                // CD側の共通フォルダを特定
                strSourceDir = mdlCom.gstrCdDrive + "common\\" + mdlCom.gstrHospCode + "\\dbf";
                // The source is common\<gstrHospCode>\dbf on the medium, or common\standard\dbf
                // when no folder exists for gstrHospCode.
                if (!(System.IO.Directory.Exists(strSourceDir)))
                {
                    //標準形株式会社番号などはstandardフォルダに保存
                    strSourceDir = mdlCom.gstrCdDrive + "common\\standard\\dbf";
                }

                strFiletbl_CommonName = Microsoft.VisualBasic.Strings.Trim(mdlCom.clsSystemIO.GetFiletblCommonName());
                // 共有フォルダが存在しなければ空にする
                if ((!string.IsNullOrEmpty(strFiletbl_CommonName) && !(System.IO.Directory.Exists(strFiletbl_CommonName))))
                {
                    // A share path that does not exist is blanked, so the destination becomes
                    // "\HOKENINI.DBF" at the root of the current drive.
                    strFiletbl_CommonName = "";
                }

                strSourceFile = strSourceDir + "\\HOKENINI.DBF";
                strSourceFileti = strSourceDir + "\\HOKENINI.NDX";

                strDestFile = strFiletbl_CommonName + "\\HOKENINI.DBF";
                strDestFileti = strFiletbl_CommonName + "\\HOKENINI.NDX";

                // Each pair is compared by last-write time only when both files exist. A file
                // missing on either side does not count as a failure.
                blnComp = true;

                //dbfファイルのチェック
                if ((System.IO.File.Exists(strSourceFile) & System.IO.File.Exists(strDestFile) && DateTime.Compare(System.IO.File.GetLastWriteTime(strSourceFile), System.IO.File.GetLastWriteTime(strDestFile)) != 0))
                {
                    blnComp = false;
                }

                //ndxファイルのチェック
                if ((System.IO.File.Exists(strSourceFileti) & System.IO.File.Exists(strDestFileti) && DateTime.Compare(System.IO.File.GetLastWriteTime(strSourceFileti), System.IO.File.GetLastWriteTime(strDestFileti)) != 0))
                {
                    blnComp = false;
                }

                // On a mismatch, all four times are logged and the user is told to read
                // installer.log. The result stays true on every path, so the outcome is reported
                // only through the log and the message.
                if (!blnComp)
                {
                    mdlCom.clsLog.Write("checkCopyHOKENINI = コピー失敗 " + mdlCom.NowDateTime());
                    mdlCom.clsLog.Write(strSourceFile + " = " + System.IO.File.GetLastWriteTime(strSourceFile));
                    mdlCom.clsLog.Write(strDestFile + " = " + System.IO.File.GetLastWriteTime(strDestFile));
                    mdlCom.clsLog.Write(strSourceFileti + " = " + System.IO.File.GetLastWriteTime(strSourceFileti));
                    mdlCom.clsLog.Write(strDestFileti + " = " + System.IO.File.GetLastWriteTime(strDestFileti));
                    MessageBox.Show("更新は完了しましたが、\r\nCDからファイルのコピーでエラーが発生しています。\r\ninstaller.logを確認して下さい。", My.MyProject.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return fncCheckCopyHOKENINI;
                }

                mdlCom.clsLog.Write("checkCopyHOKENINI = チェックOK " + mdlCom.NowDateTime());
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.checkCopyHOKENINI()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
            }

            return fncCheckCopyHOKENINI;
        }


        /// <summary>
        /// <para>関　数：M16UTI32.EXEを実行し、結果のログを出力する</para>
        /// </summary>
        public void ExecM16Uti32(string strArgument)
        {
            try {
                // The argument names a script file in drs\win3. M16UTI32.exe runs it with /e, and
                // the code waits for it to exit before reading the script.
                strArgument = mdlCom.gstrDrsDir + "\\win3\\" + strArgument;

                // Mono splits arguments the Unix way, where "\" escapes: the path goes with "/" there.
                System.Diagnostics.Process proc = System.Diagnostics.Process.Start(mdlCom.gstrDrsDir + "\\win3\\M16UTI32.exe", " /e " + (Path.DirectorySeparatorChar == '/' ? strArgument.Replace('\\', '/') : strArgument));
                proc.WaitForExit();
                //ファイルの最後までループする
                string strLine;
                System.IO.StreamReader srLine;
                string strLogFile = "";
                srLine = new System.IO.StreamReader(strArgument, System.Text.Encoding.GetEncoding("Shift-JIS"));
                strLine = "";
                // The script is then scanned for lines that name a log with setlog. Each such log
                // that exists is copied into the installer log.
                while ((srLine.Peek() > -1))
                {
                    strLine = srLine.ReadLine();
                    strLogFile = "";
                    if ((Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strLine), "setlog", Microsoft.VisualBasic.CompareMethod.Binary) != 0 & Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strLine), ".log", Microsoft.VisualBasic.CompareMethod.Binary) != 0))
                    {
                        // Worked example: "setlog out.log" has setlog at 1 and .log at 11. Mid
                        // starts at 7 with length 14, clamped to the end of the line, giving "
                        // out.log", which is trimmed and becomes drs\win3\out.log.
                        strLogFile = mdlCom.gstrDrsDir + "\\win3\\" + Microsoft.VisualBasic.Strings.Trim(Microsoft.VisualBasic.Strings.Mid(strLine, Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strLine), "setlog", Microsoft.VisualBasic.CompareMethod.Binary) + 6, Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strLine), ".log", Microsoft.VisualBasic.CompareMethod.Binary) + 3));
                    }

                    if ((!string.IsNullOrEmpty(strLogFile) && File.Exists(strLogFile)))
                    {
                        string strOut;
                        System.IO.StreamReader sr2 = new System.IO.StreamReader(strLogFile, System.Text.Encoding.GetEncoding("Shift-JIS"));
                        strOut = sr2.ReadToEnd();
                        sr2.Close();
                        mdlCom.clsLog.Write(strOut);
                    }
                }
                srLine.Close();

                // A fixed 10,000 ms pause follows every run.
                System.Threading.Thread.Sleep(10000);
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ExecM16Uti32()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// <para>関　数：リンクファイルの切り替えを行う</para>
        /// </summary>
        public void ChangeLinkFileTargetPath(string strDir)
        {
            string[] FN;
            string Fn1;
            string strRetrun;
            //Windows Script Host (WSH)
            IWshRuntimeLibrary.WshShellClass WSH;
            IWshRuntimeLibrary.WshShortcut WSS;
            try {
                // Only files directly in strDir are looked at, which is why ExecUpdateMenu calls
                // this once per folder.
                FN = Directory.GetFiles(strDir);
                
                foreach (string FN_loopVariable in FN) {
                    Fn1 = FN_loopVariable;
                    //拡張子が'.lnk'　の時のみ処理を行う
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Right(Fn1, 4), ".lnk", false) == 0)
                    {
                        //WSHのインスタンスを作成
                        WSH = new IWshRuntimeLibrary.WshShellClass();
                        // The .lnk test compares the last four characters case-sensitively, so
                        // "APP.LNK" is left alone. Each shortcut is opened through the WSH COM
                        // object.
                        WSS = (IWshRuntimeLibrary.WshShortcut)WSH.CreateShortcut(Fn1);

                        strRetrun = WSS.TargetPath;

                        // The target and working folder are lowercased in full before "c:\drs" is
                        // replaced. "C:\DRS\exe\a.exe" with gstrDrsDir "D:\drs" becomes
                        // "D:\drs\exe\a.exe", and a path is saved lowercased even when nothing
                        // matched.
                        WSS.TargetPath = Microsoft.VisualBasic.Strings.Replace(Microsoft.VisualBasic.Strings.LCase(WSS.TargetPath), "c:\\drs", mdlCom.gstrDrsDir, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        WSS.WorkingDirectory = Microsoft.VisualBasic.Strings.Replace(Microsoft.VisualBasic.Strings.LCase(WSS.WorkingDirectory), "c:\\drs", mdlCom.gstrDrsDir, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);

                        WSS.Save();

                        mdlCom.clsLog.Write("変更 : " + strRetrun + " → " + WSS.TargetPath);
                    }
                }
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ChangeLinkFileTargetPath()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
            }

        }


        /// <summary>
        /// <para>関　数：インストール状況ログファイルを開く</para>
        /// </summary>
        public void OpenLogFile(int intKbn = 0)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            //psiに起動するファイル名を指定
            psi.FileName = "Notepad";
            psi.Verb = "Open";
            //ウインドウを最大化して起動
            psi.WindowStyle = ProcessWindowStyle.Maximized;
            DirectoryInfo objDirInfo1, objDirInfo2;
            string strDrvCInstallerLog;
            string strSource;
            System.IO.StreamReader srSource;
            string strGetLine;
            System.IO.StreamReader srLine;
            string strGetCon;

            // OPEN_LOG_FILE picks what is opened: 1 the installer log, 2 to 4 a log at the system
            // drive root, merged or shown as described below, and any other value nothing. Unlike
            // most methods here, nothing is caught.
            double dblSetN = mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("OPEN_LOG_FILE"));

            if (dblSetN == 1)
            {
                psi.Arguments = mdlCom.clsLog.gstrInstallerLogFileName;
                mdlCom.clsSystemDiagnostics.ProcessStartInfo(psi);
            }
            else if (2 <= dblSetN && dblSetN <= 4)
            {

                objDirInfo1 = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System));
                objDirInfo2 = objDirInfo1.Root;

                // The external log is looked for at the root of the drive holding the system
                // folder. Without it, options 2 to 4 open nothing.
                strDrvCInstallerLog = objDirInfo2.FullName + ".NET Framework 3.5 インストーラー.log";

                if ((Exists(strDrvCInstallerLog)))
                {
                    //ドライブＣ直下に存在するログファイルの内容を読み込む
                    srSource = new System.IO.StreamReader(strDrvCInstallerLog, System.Text.Encoding.GetEncoding("Shift-JIS"));
                    strSource = srSource.ReadToEnd();
                    srSource.Close();

                    //webdrsextから追加で建てた実行用バッチ
                    if ((Exists(mdlCom.gstrDrsDir + "\\win3\\ExecVermng.log")))
                    {
                        //ExecVermng.log の内容を読み込む
                        srLine = new System.IO.StreamReader(mdlCom.gstrDrsDir + "\\win3\\ExecVermng.log", System.Text.Encoding.GetEncoding("Shift-JIS"));
                        strGetLine = srLine.ReadToEnd();
                        srLine.Close();
                        // drs\win3\ExecVermng.log, when present, is appended to the external log's
                        // text.
                        strSource = strSource + "\r\n" + strGetLine;
                    }

                    if ((mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("OPEN_LOG_FILE")) < 4))
                    {
                        //自側のログファイルの内容を読み込む
                        srLine = new System.IO.StreamReader(mdlCom.clsLog.gstrInstallerLogFileName);
                        strGetCon = srLine.ReadToEnd();
                        srLine.Close();

                        //2:配置をINSTALLERログの行間に　配置
                        string abind = "";

                        // Option 2 puts the external text first and the installer log after it;
                        // option 3 does the reverse. Each pair is joined by a blank line, and the
                        // merged text then replaces the installer log.
                        if (dblSetN == 2)
                        {
                            abind = strSource + "\r\n\r\n" + strGetCon;
                        }
                        else if (dblSetN == 3)
                        {
                            abind = strGetCon + "\r\n\r\n" + strSource;
                        }


                        //OFFにするため
                        if ((System.IO.File.GetAttributes(mdlCom.clsLog.gstrInstallerLogFileName) == System.IO.FileAttributes.ReadOnly | System.IO.File.GetAttributes(mdlCom.clsLog.gstrInstallerLogFileName) == (System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive)))
                        {
                            // Read-only is cleared only when the attributes are exactly ReadOnly
                            // or ReadOnly plus Archive.
                            System.IO.File.SetAttributes(mdlCom.clsLog.gstrInstallerLogFileName, System.IO.File.GetAttributes(mdlCom.clsLog.gstrInstallerLogFileName) ^ System.IO.FileAttributes.ReadOnly);
                        }

                        // The merged text is written back in Shift-JIS, replacing the old
                        // contents.
                        System.IO.StreamWriter swLine = new System.IO.StreamWriter(mdlCom.clsLog.gstrInstallerLogFileName, false, System.Text.Encoding.GetEncoding("Shift-JIS"));
                        swLine.Write(abind);
                        swLine.Close();

                        // XOR flips ReadOnly. The write above succeeds only on a writable file, so
                        // when this line runs, the flip turns read-only on.
                        System.IO.File.SetAttributes(mdlCom.clsLog.gstrInstallerLogFileName, System.IO.File.GetAttributes(mdlCom.clsLog.gstrInstallerLogFileName) ^ System.IO.FileAttributes.ReadOnly);

                        psi.Arguments = mdlCom.clsLog.gstrInstallerLogFileName;
                        mdlCom.clsSystemDiagnostics.ProcessStartInfo(psi);
                    }
                    else
                    {
                        //格納フォルダに存在するログファイルを対象にして開く
                        psi.Arguments = strDrvCInstallerLog;
                        // Option 4 opens the external log itself and leaves the installer log
                        // unchanged.
                        mdlCom.clsSystemDiagnostics.ProcessStartInfo(psi);
                    }
                }
            }

            //ローカル側が終了しているはずなので、処理終了
            if (intKbn != 0)
            {
                // A nonzero intKbn closes the main form and ends the application, whatever the
                // setting was.
                My.MyProject.Forms.frmMain.Close();
                My.MyProject.Forms.frmMain.Dispose();
                Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
            }
        }


        /// <summary>
        /// <para>関　数：INIT情報を取得し、drsの上まで返す</para>
        /// </summary>
        public string GetFiletblCommonName()
        {
            string fncGetFiletblCommonName = "";
            string strRemark;
            try {

                strRemark = "";
                // File.tbl in drs\win3 is scanned for the first line holding a share path ("\\"
                // but not "\\\") that contains drs after the "\\".
                using (var sr = new System.IO.StreamReader(mdlCom.gstrDrsDir + "\\win3\\File.tbl", System.Text.Encoding.GetEncoding("Shift-JIS"))) {

                    // ファイルの最後までループする
                    while (sr.Peek() > -1)
                    {
                        // ファイルを対象行づつ読む
                        string lin = sr.ReadLine();
                        if ((Microsoft.VisualBasic.Strings.InStr(lin, "\\\\", Microsoft.VisualBasic.CompareMethod.Binary) != 0 && Microsoft.VisualBasic.Strings.InStr(lin, "\\\\\\", Microsoft.VisualBasic.CompareMethod.Binary) == 0))
                        {
                            strRemark = Microsoft.VisualBasic.Strings.Mid(lin, Microsoft.VisualBasic.Strings.InStr(lin, "\\\\", Microsoft.VisualBasic.CompareMethod.Binary));

                            if ((Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strRemark), "drs", Microsoft.VisualBasic.CompareMethod.Binary) != 0))
                            {
                                string strCommonName;
                                //共有名
                                string strHostName = "";
                                string strFolderName;

                                strCommonName = "";
                                //共有名
                                strHostName = Microsoft.VisualBasic.Strings.Mid(strRemark, Microsoft.VisualBasic.Strings.InStr(strRemark, "\\\\", Microsoft.VisualBasic.CompareMethod.Binary), Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strRemark), "drs", Microsoft.VisualBasic.CompareMethod.Binary) + 2);
                                // Worked example: in "\\srv\drs_common\dbf", drs is at 7, so the
                                // host part is Mid(1, 9), "\\srv\drs". The rest is "_common\dbf",
                                // the name up to the next backslash is "_common", and the result
                                // is "\\srv\drs_common". For "\\srv\drs\dbf" the name is "" and
                                // the result is "\\srv\drs".
                                strRemark = Microsoft.VisualBasic.Strings.Mid(strRemark, Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strRemark), "drs", Microsoft.VisualBasic.CompareMethod.Binary) + 3);

                                strCommonName = Microsoft.VisualBasic.Strings.Mid(strRemark, 1, Microsoft.VisualBasic.Strings.InStr(Microsoft.VisualBasic.Strings.LCase(strRemark), "\\", Microsoft.VisualBasic.CompareMethod.Binary) - 1);
                                strFolderName = strHostName + strCommonName;

                                //共有フォルダパスの置き換え
                                strRemark = strFolderName;
                                break;
                            }
                            // A share line without drs is ignored, and scanning goes on.
                            strRemark = "";
                        }
                    }
                    sr.Close();
                    sr.Dispose();
                }
                // Any exception is swallowed and gives "". This includes a missing File.tbl and a
                // drs name with no backslash after it.
                fncGetFiletblCommonName = strRemark;

            }
            catch (Exception) {
            }

            return fncGetFiletblCommonName;
        }


        /// <summary>
        /// <para>関　数：ロールバック（復旧）を行う</para>
        /// </summary>
        public void Recovery()
        {
            try {
                // Ends the run after an error. The log is made read-only and is opened in Notepad
                // when OPEN_LOG_FILE is exactly the text "1". The main form is then closed and the
                // application ended.
                mdlCom.gblnRecovery = false;
                My.MyProject.Forms.frmMain.btnEnd.Enabled = true;
                My.MyProject.Forms.frmMain.lblMsg.Text = "";
                MessageBox.Show("エラーが発生したため、処理を中止しました。", My.MyProject.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.IO.File.SetAttributes(mdlCom.clsLog.gstrInstallerLogFileName, System.IO.File.GetAttributes(mdlCom.clsLog.gstrInstallerLogFileName) | System.IO.FileAttributes.ReadOnly);
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(mdlCom.clsXml.ReadInstallerXml("OPEN_LOG_FILE"), "1", false) == 0))
                {
                    System.Diagnostics.Process.Start("Notepad", mdlCom.clsLog.gstrInstallerLogFileName);
                }
                My.MyProject.Forms.frmMain.Close();
                My.MyProject.Forms.frmMain.Dispose();
                Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.Recovery()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }


        /// <summary>
        /// <para>関　数：C:\ から ファイル "strFile" を再帰的に検索し、</para>
        /// <para>　　　　見つかった場合、戻り値を返す。見つからなかったら NULL を返す</para>
        /// </summary>
        public string SearchFile(string strFile)
        {
            string fncSearchFile = "";

            string[] drives;

            My.MyProject.Forms.frmMain.lblMsg.Text = strFile + "を検索中...";
            Application.DoEvents();

            // Drives are searched in the order GetLogicalDrives returns them, and the first hit on
            // the first drive with any hit is returned. strFile is a GetFiles search pattern, so
            // wildcards such as "*.ini" work. No hit gives "".
            drives = System.IO.Directory.GetLogicalDrives();
            string[] strSearchFile = null;

            foreach (var drive in drives) {
                strSearchFile = GetFilesMostDeep(drive, strFile);
                if (strSearchFile != null && strSearchFile.Length > 0)
                {
                    My.MyProject.Forms.frmMain.lblMsg.Text = "";
                    Application.DoEvents();
                    return Conversions.ToString(strSearchFile[0]);
                }
            }

            My.MyProject.Forms.frmMain.lblMsg.Text = "";
            Application.DoEvents();
            return fncSearchFile;

        }

        /// <summary>
        /// <para>関　数：指定したパス以下からファイルを深さ優先で検索する</para>
        /// </summary>
        public string[] GetFilesMostDeep(string stRootPath, string stPattern)
        {
            string[] fncSerachMostDeep;
            //戻り値を格納するStringCollection
            System.Collections.Specialized.StringCollection strWork = new System.Collections.Specialized.StringCollection();

            //戻り値
            fncSerachMostDeep = null;

            try {

                //引数pathで指定したフォルダ内の全ファイルを取得し、StringCollectionに格納
                foreach (string entry in System.IO.Directory.GetFiles(stRootPath, stPattern))
                {
                    // Files of this folder come first in the result, followed by each subfolder's
                    // results in turn, so a match directly in a folder is listed before any match
                    // in its subfolders.
                    strWork.Add(entry);
                }

                //引数pathで指定したフォルダ内の全ディレクトリを再帰呼出しでチェック
                foreach (string entry in System.IO.Directory.GetDirectories(stRootPath))
                {
                    //再帰呼出しの結果がNULLだったらStringCollectionに格納しない
                    string[] serachDir = GetFilesMostDeep(entry, stPattern);
                    // A folder that throws, for example on access denied, returns null from its
                    // own call and is left out here. The files already gathered for that folder
                    // are lost with it.
                    if (serachDir != null)
                        strWork.AddRange(serachDir);
                }

                //処理結果格納用のStringArray型の変数
                string[] rtn = new string[strWork.Count - 1 + 1];
                //StringCollection型の戻り値をStringArray型にして格納
                strWork.CopyTo(rtn, 0);

                fncSerachMostDeep = rtn;

            }
            catch (Exception) {
            }

            return fncSerachMostDeep;
        }


        /// <summary>
        /// <para>関　数：CDからシステムフォルダにファイルをコピーする</para>
        /// </summary>
        public void ExecCopyFileSystem(string strCdDir, string strDestDir = "")
        {
            string strDeleteFileName;
            try {
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("EXEC_COPY_SYSTEM = START " + mdlCom.NowDateTime());
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strDestDir, "", false) == 0))
                {
                    // An empty destination means the Windows system folder.
                    strDestDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    // Mono: there is no system folder outside Windows (""), so nothing is copied there.
                    if (strDestDir == "") { mdlCom.clsLog.Write("EXEC_COPY_SYSTEM = SKIP " + mdlCom.NowDateTime()); return; }
                }

                // システムフォルダへ再帰的にコピー
                CopyDirectorySystem(strCdDir, strDestDir);

                // 新規にコピーしたファイルの削除情報（forFunction)
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_BACKUP")) == 1 && (mdlCom.gstrRecoveryDeleteFileName != null))
                {
                    // With backup on, the new-file list is logged here. CopyDirectory shares this
                    // list, so it also holds files added by earlier copy steps.
                    mdlCom.clsLog.Write("新規にコピーしたファイル");
                    foreach (string strDeleteFileName_loopVariable in mdlCom.gstrRecoveryDeleteFileName) {
                        strDeleteFileName = strDeleteFileName_loopVariable;
                        if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strDeleteFileName, "", false) != 0))
                        {
                            mdlCom.clsLog.Write(strDeleteFileName + mdlCom.NowDateTime());
                        }
                    }
                }

                mdlCom.clsLog.Write("EXEC_COPY_SYSTEM = END " + mdlCom.NowDateTime());
                mdlCom.clsLog.Write("");

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.ExecCopyFileSystem()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }


        /// <summary>
        /// <para>関　数：フォルダごとファイルをコピーする (Systemフォルダ専用)</para>
        /// </summary>
        public void CopyDirectorySystem(string sourceDirName, string destDirName)
        {
            string[] Entries;
            string strEntry;

            string[] Filenames;
            string Filename;
            DateTime dtmSource;
            DateTime dtmDest;

            bool blnNoCopyFile;
            string strFileEntry;

            try {

                // Unlike CopyDirectory, there is no skip list and no folder creation. A file is
                // copied only when the target is missing or older than the source.
                if ((destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar))
                {
                    destDirName += Conversions.ToString(Path.DirectorySeparatorChar);
                }

                Filenames = Directory.GetFiles(sourceDirName);

                foreach (string strFileEntrie in Filenames) {
                    Filename = strFileEntrie;
                    strFileEntry = destDirName + Path.GetFileName(Filename);

                    blnNoCopyFile = false;

                    if (!(Exists(strFileEntry)))
                    {
                        blnNoCopyFile = true;
                    }
                    else
                    {
                        // The times pass through text and back, which drops fractions of a second.
                        // 10:00:00.700 and 10:00:00.200 both become 10:00:00 and compare equal, so
                        // the file is not copied.
                        dtmSource = (DateTime.Parse(Conversions.ToString(File.GetLastWriteTime(Filename))));
                        dtmDest = (DateTime.Parse(Conversions.ToString(File.GetLastWriteTime(strFileEntry))));
                        if ((DateTime.Compare(dtmSource, dtmDest) > 0))
                        {
                            blnNoCopyFile = true;
                        }
                    }

                    // Here a true blnNoCopyFile means the file is copied.
                    if (blnNoCopyFile)
                    {

                        //ファイルを退避
                        if ((mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_BACKUP")) == 1))
                        {
                            if ((Exists(strFileEntry)))
                            {
                                //対象フォルダを作成
                                if ((!Exists(mdlCom.gstrBackupDir + destDirName)))
                                {
                                    // Saved copies go flat into gstrBackupDir\system\. Files from
                                    // all subfolders share that one folder, and files with the
                                    // same name overwrite each other.
                                    Directory.CreateDirectory(mdlCom.gstrBackupDir + "\\system\\");
                                    File.SetAttributes(mdlCom.gstrBackupDir + "\\system\\", File.GetAttributes(destDirName));
                                }
                                File.Copy(strFileEntry, mdlCom.gstrBackupDir + "\\system\\" + Path.GetFileName(Filename), true);
                                mdlCom.clsLog.Write("退避： " + strFileEntry + " → " + mdlCom.gstrBackupDir + "\\system\\" + Path.GetFileName(Filename) + " " + mdlCom.NowDateTime());
                            }
                            else
                            {
                                //forFunction
                                if ((mdlCom.gstrRecoveryDeleteFileName == null))
                                {
                                    // Same start as in CopyDirectory: two slots with a null slot
                                    // 0. Targets that were missing are recorded for later removal.
                                    mdlCom.gstrRecoveryDeleteFileName = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mdlCom.gstrRecoveryDeleteFileName, new string[1 + 1]);
                                }
                                else
                                {
                                    mdlCom.gstrRecoveryDeleteFileName = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mdlCom.gstrRecoveryDeleteFileName, new string[Microsoft.VisualBasic.Information.UBound(mdlCom.gstrRecoveryDeleteFileName, 1) + 1 + 1]);
                                }
                                mdlCom.gstrRecoveryDeleteFileName[Microsoft.VisualBasic.Information.UBound(mdlCom.gstrRecoveryDeleteFileName, 1)] = strFileEntry;
                            }
                        }

                        // Exceptions from the copy are discarded here, and the label and log line
                        // below follow either way.
                        try {
                            if ((Exists(strFileEntry)))
                            {
                                File.SetAttributes(strFileEntry, FileAttributes.Normal);
                            }
                            File.Copy(Filename, strFileEntry, true);
                            if ((File.GetAttributes(strFileEntry) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                File.SetAttributes(strFileEntry, File.GetAttributes(strFileEntry) ^ FileAttributes.ReadOnly);
                            }
                        }
                        catch (Exception) {

                        }

                        My.MyProject.Forms.frmMain.lblMsg.Text = "ＣＤよりsystemファイルをコピー中...  " + Filename;
                        mdlCom.clsLog.Write("copy： " + Filename + " → " + strFileEntry + " " + mdlCom.NowDateTime());

                        Application.DoEvents();
                    }
                }

                // Each subfolder recurses into the same-named folder under the destination, and
                // each call catches its own errors.
                Entries = Directory.GetDirectories(sourceDirName);

                foreach (string strEntrie in Entries) {
                    strEntry = strEntrie;

                    //コピー先のサブディレクトリのパスを作成する
                    CopyDirectorySystem(strEntry, destDirName + Path.GetFileName(strEntry));
                }

            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemIO.CopyDirectorySystem()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }


        /// <summary>
        /// <para>関　数：OS情報を返す</para>
        /// </summary>
        public static string getOSver()
        {
            string fncGetOSVer = "";

            //結果が・・、
            //Windows 10 Pro → NT 6.2.9200.0
            //Windows 10 Insider Build 64bit OS → NT 6.3.10162.0
            //Windows 7 Professional 64bit OS → NT 6.1.7601 Service Pack 1.0
            //Windows 7 Professional 32bit OS → NT 6.1.7600.0
            //Windows Vista Home Premium → NT 6.0

            OperatingSystem clientOSInfo = Environment.OSVersion;

            // Only the NT platform can yield "7"; any other platform returns "". On NT, a version
            // such as 6.1 or 10.0 has a major number other than 5 and gives "7". Among NT 5
            // versions only 5.6 gives "7", so 5.1 gives "".
            switch (clientOSInfo.Platform)
            {
                case PlatformID.Win32NT:
                    var _with1 = clientOSInfo;
                    switch (_with1.Version.Major)
                    {
                        case 5:
                            switch (_with1.Version.Minor)
                            {
                                case 6:
                                    fncGetOSVer = "7";
                                    break;
                            }
                            break;
                        default:
                            fncGetOSVer = "7";
                            break;
                    }
                    break;
                default:
                    break;
            }

            return fncGetOSVer;
        }


        /// <summary>
        /// <para>関　数：アプリケーションを開く</para>
        /// </summary>
        public void OpenFile()
        {
            // OPEN_FILE names a file relative to gstrDrsDir. A blank or missing setting means
            // nothing is started.
            string strFileName = Microsoft.VisualBasic.Strings.Trim(mdlCom.clsXml.ReadInstallerXml("OPEN_FILE"));
            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strFileName, "", false) == 0))
                return;

            strFileName = mdlCom.gstrDrsDir + "\\" + strFileName;
            if ((Exists(strFileName)))
            {
                // Started through the shell, so a document opens in its associated program.
                System.Diagnostics.Process.Start(strFileName);
            }
        }


        /// <summary>
        /// <para>関　数：drs\EXE\HOME.DAT より"HOME_STR5="の文字列から右を取得</para>
        /// </summary>
        public string getHomedat(int str = 5)
        {
            string fncgetHomedat = "";
            try {
                string strFileName;
                strFileName = mdlCom.gstrDrsDir + "\\exe\\home.dat";

                if (!System.IO.File.Exists(strFileName)) return fncgetHomedat;

                // The key text is built in lowercase, e.g. str 5 gives "home_str5=", and it is
                // matched case-sensitively anywhere in the trimmed line.
                string first = "home_str" + str.ToString() + "=";

                using (var sr = new System.IO.StreamReader(strFileName, System.Text.Encoding.GetEncoding("shift_jis"))) {

                    // ファイルの最後までループする
                    while (sr.Peek() > -1)
                    {
                        // ファイルを対象行づつ読む
                        string strLineBuffer = Microsoft.VisualBasic.Strings.Trim(sr.ReadLine());
                        // Lines starting with ";" are comments and are skipped. The first other
                        // line that holds the key wins.
                        if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(strLineBuffer, 1, 1), ";", false) != 0 && Microsoft.VisualBasic.Strings.InStr(strLineBuffer, first, Microsoft.VisualBasic.CompareMethod.Binary) != 0))
                        {
                            // The value is the line with every occurrence of the key removed, so
                            // "home_str5=ABC" yields "ABC".
                            fncgetHomedat = strLineBuffer.Replace(first,"");
                            break;
                        }

                    }
                    // ストリームの終了
                    sr.Close();

                }
            }
            catch (Exception ex) {
                // Errors are only logged, not shown, and "" is returned. A missing file returns ""
                // before anything is read.
                mdlCom.clsLog.Write("※エラー発生：getHomedat(" + str + ") ⇒ " + ex.Message);
            }

            return fncgetHomedat;

        }

    }
}
