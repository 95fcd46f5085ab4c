/*
 * Runs a switch-driven update of a DRS installation from CD. MainCheck runs the checks, a backup,
 * file copies, INI and file.tbl rewrites, batch files and M16UTI32 scripts, and a master patch,
 * then cleans up temporary and old log files and reports the result. Most steps read an on/off or
 * mode switch through mdlCom.clsXml.ReadInstallerXml and log SKIP, OK, NG, START or END. State
 * passes through globals that are set early and read later (gstrDrsDir, gstrCdDrive,
 * gstrBackupDir, gstrHospCode, gstrExcelVer), so MainCheck's call order must be kept. Every step
 * MainCheck calls catches its own exceptions and shows them through mdlCom.clsMsg.Show.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Text;
using System.Data.OleDb;

namespace Installer
{
    static class mdlMain
    {
        /// <summary>
        /// Filled by CheckOffice with the last numeric subkey name it finds, and read by
        /// ExecRunmaspatch, which runs the master patch only when this is non-empty; it stays empty
        /// when CheckOffice is switched off or finds nothing.
        /// </summary>
        private static string gstrExcelVer = "";

        /// <summary>
        /// Runs every step in a fixed order and returns true only if control reaches the end of the
        /// try block. An exception raised outside the steps' own handlers skips everything after
        /// it, shows the message titled Main() and returns false. The start and end buttons then
        /// stay disabled, because they are re-enabled only near the end of the try block.
        /// </summary>
        public static bool MainCheck()
        {
            bool functionReturnValue = false;

            try
            {
                // Both buttons stay disabled while the steps run, so the user cannot start another
                // run or end the program until the log has been closed.
                Installer.My.MyProject.Forms.frmMain.btnStart.Enabled = false;
                Installer.My.MyProject.Forms.frmMain.btnEnd.Enabled = false;

                // The log is created before any step runs, because every step writes its result
                // lines through mdlCom.clsLog.
                mdlCom.clsLog.Create();

                // CheckInstallerXml checks the file at mdlCom.gstrInstallerIniPath before any
                // later step reads a switch through mdlCom.clsXml.ReadInstallerXml.
                CheckInstallerXml();
                // CheckDrsDrive and CheckCdDrive set mdlCom.gstrDrsDir and mdlCom.gstrCdDrive;
                // every later path in this method and its steps is built from these two, so both
                // must come first.
                CheckDrsDrive();
                CheckCdDrive();
                // CheckInstallerVersion and CheckLastInstaller look for marker logs inside
                // gstrDrsDir, which is why they follow the drive checks.
                CheckInstallerVersion();
                CheckDBMan();
                CheckLastInstaller();
                CheckProcess();
                CheckOs();
                CheckSpread();
                // CheckOffice must run before ExecRunmaspatch, which reads the gstrExcelVer field
                // this call fills.
                CheckOffice();
                // ExecBackup stores the backup folder in mdlCom.gstrBackupDir; the copies just
                // below and every later backup copy write under it.
                ExecBackup();                                                           //★BAK

                // gblnRecovery is set before the first DRS file is changed and cleared only after
                // the file.tbl rdtyou40 block near the end; an exception in between leaves it set.
                mdlCom.gblnRecovery = true;
                {
                    // File.tbl, Drs.ini and position.ini are saved into the backup's win3 folder
                    // before the steps below rewrite them; the third argument is passed empty.
                    mdlCom.clsSystemIO.FileCopy(mdlCom.gstrDrsDir + "\\win3\\File.tbl", mdlCom.gstrBackupDir + "\\win3\\File.tbl", "");
                    mdlCom.clsSystemIO.FileCopy(mdlCom.gstrDrsDir + "\\win3\\Drs.ini", mdlCom.gstrBackupDir + "\\win3\\Drs.ini", "");
                    mdlCom.clsSystemIO.FileCopy(mdlCom.gstrDrsDir + "\\win3\\position.ini", mdlCom.gstrBackupDir + "\\win3\\position.ini", "");
                }
                
                // This first cleanup removes $ files left in dbf and win3 before the copy steps
                // start.
                mdlCom.clsLog.Write("-----     一時ファイル削除      -----");

                string i, j;

                //一時メモリファイルを削除
                foreach (string tempLoopVar_i in Directory.GetFiles(mdlCom.gstrDrsDir + "\\dbf", "$*.*"))
                {
                    // DeleteFile sends each match to the Recycle Bin and shows a dialog only on an
                    // error; UICancelOption.DoNothing makes a cancel in that dialog return instead
                    // of throwing.
                    i = tempLoopVar_i;
                    My.MyProject.Computer.FileSystem.DeleteFile(i, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                    mdlCom.clsLog.Write("削除 : " + i + mdlCom.NowDateTime());
                }

                foreach (string tempLoopVar_i in Directory.GetFiles(mdlCom.gstrDrsDir + "\\win3", "$*.*"))
                {
                    // Unlike the later cleanup, this pass deletes every $ file in win3, .bad files
                    // included.
                    j = tempLoopVar_i;
                    My.MyProject.Computer.FileSystem.DeleteFile(j, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                    mdlCom.clsLog.Write("削除 : " + j + mdlCom.NowDateTime());
                }

                //drs.ini
                int liUseODBC = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsIniFile.ReadIni("dbman", "UseODBC", mdlCom.gstrDrsDir + "\\win3\\drs.ini")));
                // The UseODBC value in drs.ini's dbman section is parsed by mdlCom.ToNumber and
                // rounded, so the text 1 gives 1. Only then are OdbcUID and OdbcPass in DRS.ini
                // rewritten in upper case.
                if (liUseODBC == 1)
                {
                    string strOdbcUID = "";
                    strOdbcUID = mdlCom.clsIniFile.ReadIni("dbman", "OdbcUID", mdlCom.gstrDrsDir + "\\win3\\DRS.ini");
                    mdlCom.clsIniFile.WriteIni("dbman", "OdbcUID", strOdbcUID.ToUpper(), mdlCom.gstrDrsDir + "\\win3\\DRS.ini");
                    mdlCom.clsLog.Write("置換： OdbcUID = " + strOdbcUID.ToUpper());

                    // strOdbcUID is reused here to carry the OdbcPass value; the log line below
                    // prints asterisks in its place.
                    strOdbcUID = mdlCom.clsIniFile.ReadIni("dbman", "OdbcPass", mdlCom.gstrDrsDir + "\\win3\\DRS.ini");
                    mdlCom.clsIniFile.WriteIni("dbman", "OdbcPass", strOdbcUID.ToUpper(), mdlCom.gstrDrsDir + "\\win3\\DRS.ini");
                    mdlCom.clsLog.Write("置換： OdbcPass = ********");
                }

                // ExecCopy and ExecCopySystem share the EXEC_COPY switch; the first copies the
                // CD's Files folder, the second Files\system.
                ExecCopy();
                ExecCopySystem();

                // CheckServer updates the server side only when this machine is recognised as a
                // server; it runs after the file copies above.
                CheckServer();
                ExecAlgopxy();
                // ExecAlgopxy and ExecFiletbl both read win3\File.tbl; ExecAlgopxy only reads it,
                // while ExecFiletbl may insert kum_exya and kus_exya lines into it.
                ExecFiletbl();
                // ExecCopyCommon stores the institution number in mdlCom.gstrHospCode. When
                // EXEC_COPY_COMMON is 1 or more, the final report below treats an empty value as
                // an error.
                ExecCopyCommon();

                // ExecBat ends DBMAN32.EXE and DRSLOGIN.EXE before it runs the configured batch
                // files.
                ExecBat();

                // ExecM16uti runs the M16UTI32 command files listed in the XML and copies in the
                // logs named by their setlog lines.
                ExecM16uti();

                //---------------------------------------------------------------------
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("----- ↓ DRS.iniの整理（ＤＲＳシンクロナイゼーションサーバーを１行にする。）  -----");

                string strCheck;
                string strText;
                string strCheck2;
                bool isLogin;
                // strCheck is the line whose early copies are dropped, and strText is the line
                // after which copies are kept. Each read line is trimmed and then compared to both
                // with case and full-width characters kept.
                strCheck = ";SECTION#12,DRSSS,\"ＤＲＳシンクロナイゼーションサーバー\",,,";
                strText = ";SECTION#11,DRSLGON,\"ＤＲＳログオン\",,,";

                // isLogin only changes from false to true, so once strText has been read, every
                // later strCheck line is kept.
                isLogin = false;

                // The result goes to _drs.ini first, so drs.ini is never open for reading and
                // writing at once; both files use Shift-JIS.
                using (StreamWriter sw = new StreamWriter(mdlCom.gstrDrsDir + "\\win3\\_drs.ini", false, Encoding.GetEncoding("Shift-JIS"))){
                    using (StreamReader sr = new StreamReader(mdlCom.gstrDrsDir + "\\win3\\drs.ini", Encoding.GetEncoding("Shift-JIS"))){
                        while (sr.Peek() > -1) 
                        {
                            strCheck2 = sr.ReadLine();
                            // Example: if drs.ini holds strCheck, then strText, then strCheck
                            // again, the first strCheck is dropped and the second kept. A file
                            // with no strText line loses every strCheck line.
                            if (Operators.CompareString(strCheck2.Trim(), strText, false) == 0) 
                            {
                                isLogin = true;
                            }
                            if (Operators.CompareString(strCheck2.Trim(), strCheck, false) != 0) 
                            {
                                sw.WriteLine(strCheck2);
                            }
                            else if (isLogin) 
                            {
                                sw.WriteLine(strCheck2);
                            }
                        }
                    }
                }

                // The copy runs after both using blocks have closed their streams. The overwrite
                // flag lets _drs.ini replace drs.ini, and the temporary file is deleted next.
                File.Copy(mdlCom.gstrDrsDir + "\\win3\\_drs.ini", mdlCom.gstrDrsDir + "\\win3\\drs.ini", true);
                mdlCom.clsLog.Write("copy: " + mdlCom.gstrDrsDir + "\\win3\\_drs.ini → " + mdlCom.gstrDrsDir + "\\win3\\drs.ini");
                File.Delete(mdlCom.gstrDrsDir + "\\win3\\_drs.ini");
                mdlCom.clsLog.Write("delete: " + mdlCom.gstrDrsDir + "\\win3\\_drs.ini");

                mdlCom.clsLog.Write("----- ↑ DRS.iniの整理（ＤＲＳシンクロナイゼーションサーバーを１行にする。）  -----");
                //---------------------------------------------------------------------

                //WIN95用DRS.INIを作成
                ExecIni();

                //Menu.exeのバックアップ取得、バックアップ済の場合は差し替え
                //バックアップとればロールバック可能
                ExexUpdateMenu();

                //Patch更新と同時にRecednChecker.exeをRecednChecker_20131231.exeにコピー
                ExexUpdateRecednCheckerxml();

                //ライセンス管理用
                ExexCopyeLorronixLicense();

                //マスタ更新実行
                ExecRunmaspatch();


                //一時ファイル削除
                string strFilePath;
                string str101;
                // This second cleanup runs after ExecIni, ExecM16uti, ExecAlgopxy and the other
                // steps have written their $ work files; an error ends the block early but is
                // ignored.
                try
                {
                    mdlCom.clsLog.Write("");
                    mdlCom.clsLog.Write("-----     一時ファイル削除      -----");

					//一時メモリファイルを削除
					string[] tempLoopVar_strFilePath_0 = Directory.GetFiles(mdlCom.gstrDrsDir + "\\dbf", "$*.*");
					for (int tempLoopVar_strFilePath_0_index = 0; tempLoopVar_strFilePath_0_index < tempLoopVar_strFilePath_0.Length; tempLoopVar_strFilePath_0_index++)
					{
						strFilePath = tempLoopVar_strFilePath_0[tempLoopVar_strFilePath_0_index];
						My.MyProject.Computer.FileSystem.DeleteFile(strFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
						mdlCom.clsLog.Write("削除 : " + strFilePath + mdlCom.NowDateTime());
					}

					string[] tempLoopVar_strFilePath_2 = Directory.GetFiles(mdlCom.gstrDrsDir + "\\win3", "$*.*");
					for (int tempLoopVar_strFilePath_2_index = 0; tempLoopVar_strFilePath_2_index < tempLoopVar_strFilePath_2.Length; tempLoopVar_strFilePath_2_index++)
					{
						strFilePath = tempLoopVar_strFilePath_2[tempLoopVar_strFilePath_2_index];
						// The extension is lower-cased and compared ordinally, so x.bad and X.BAD
						// are both kept; every other $ file in win3 is deleted.
						if (String.CompareOrdinal(Strings.LCase(Path.GetExtension(strFilePath)), ".bad") != 0)
						{
							My.MyProject.Computer.FileSystem.DeleteFile(strFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
							mdlCom.clsLog.Write("削除 : " + strFilePath + mdlCom.NowDateTime());
						}
					}
                }
                catch (Exception ex)
                {
                    //ignore
                }

                // UPDAGENT_*.xls files in win3 are deleted by age; an error ends this loop and is
                // ignored.
                try
                {
					//アップデートログファイルの保存年数
					string[] tempLoopVar_strFilePath_5 = Directory.GetFiles(mdlCom.gstrDrsDir + "\\win3", "UPDAGENT_*.xls");
					for (int tempLoopVar_strFilePath_5_index = 0; tempLoopVar_strFilePath_5_index < tempLoopVar_strFilePath_5.Length; tempLoopVar_strFilePath_5_index++)
					{
						strFilePath = tempLoopVar_strFilePath_5[tempLoopVar_strFilePath_5_index];
						str101 = File.GetLastWriteTime(strFilePath).ToString("yyyyMMdd");
						// Both strings are eight-digit yyyyMMdd text, so ordinal order matches
						// date order. A file last written on or before the fixed cutoff compares
						// at or below zero and is deleted; a newer one is kept.
						if (String.CompareOrdinal(str101, "20131231") <= 0)
						{
							My.MyProject.Computer.FileSystem.DeleteFile(strFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
							mdlCom.clsLog.Write("削除 : " + strFilePath + mdlCom.NowDateTime());
						}
					}
                }
                catch (Exception ex)
                {
                    //ignore
                }

					//DBGログファイルの消去
					foreach (string tempLoopVar_strFilePath_4 in Directory.GetFiles(mdlCom.gstrDrsDir + "\\win3", "dbg.txt.*"))
					{
						// These four loops have no try of their own, so a failure here goes to
						// MainCheck's outer handler and the run returns false.
						strFilePath = tempLoopVar_strFilePath_4;
						My.MyProject.Computer.FileSystem.DeleteFile(strFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
						mdlCom.clsLog.Write("削除 : " + strFilePath + mdlCom.NowDateTime());
					}

					foreach (string tempLoopVar_strFilePath_8 in Directory.GetFiles(mdlCom.gstrDrsDir + "\\win3", "drslogindbg_*.txt"))
					{
						strFilePath = tempLoopVar_strFilePath_8;
						My.MyProject.Computer.FileSystem.DeleteFile(strFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
						mdlCom.clsLog.Write("削除 : " + strFilePath + mdlCom.NowDateTime());
					}
					foreach (string tempLoopVar_strFilePath_9 in Directory.GetFiles(mdlCom.gstrDrsDir + "\\win3", "drsdex_*.log"))
					{
						strFilePath = tempLoopVar_strFilePath_9;
						My.MyProject.Computer.FileSystem.DeleteFile(strFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
						mdlCom.clsLog.Write("削除 : " + strFilePath + mdlCom.NowDateTime());
					}
					foreach (string tempLoopVar_strFilePath_10 in Directory.GetFiles(mdlCom.gstrDrsDir + "\\win3", "DRSDEX_ERR_IMP_*.log"))
					{
						strFilePath = tempLoopVar_strFilePath_10;
						My.MyProject.Computer.FileSystem.DeleteFile(strFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
						mdlCom.clsLog.Write("削除 : " + strFilePath + mdlCom.NowDateTime());
					}

					//新月末計算
					mdlCom.clsLog.Write("");
					mdlCom.clsLog.Write("----- ↓ GetuGamen.exeのショートカットをメニューに追加  -----");
					string strLinkFile;
					// The shortcut is expected in win3. If it is absent, only a log line is
					// written, and both the retarget and the Start Menu copy are skipped.
					strLinkFile = mdlCom.gstrDrsDir + "\\win3\\新月末計算.lnk";
					if (!File.Exists(strLinkFile))
					{
						mdlCom.clsLog.Write("ファイルなし : " + strLinkFile);
					}
					else
					{
						//ショートカットのリンク先変更
						if (String.CompareOrdinal(mdlCom.gstrDrsDir.ToLower(), "c:\\drs") != 0) //C:\DRSの時は処理スキップ
						{
							// The retarget is skipped when gstrDrsDir, lower-cased, is exactly
							// c:\drs. For any other DRS folder, WshShell.CreateShortcut loads the
							// existing .lnk so its fields can be edited.
							IWshRuntimeLibrary.WshShellClass shell = new IWshRuntimeLibrary.WshShellClass();
							IWshRuntimeLibrary.WshShortcut autolink = (IWshRuntimeLibrary.WshShortcut) shell.CreateShortcut(strLinkFile);

							//リンク先変更
							//Icon設定はCDコピー時に実施
							string strOldPath;
							strOldPath = autolink.TargetPath;
							// Example: TargetPath C:\DRS\win3\GetuGamen.exe with gstrDrsDir D:\DRS
							// is lower-cased to c:\drs\win3\getugamen.exe and becomes
							// D:\DRS\win3\getugamen.exe. The rest of the path stays lower case,
							// and the working folder is handled the same way.
							autolink.TargetPath = Strings.Replace(Strings.LCase(autolink.TargetPath), "c:\\drs", mdlCom.gstrDrsDir, 1, -1, CompareMethod.Binary);
							autolink.WorkingDirectory = Strings.Replace(Strings.LCase(autolink.WorkingDirectory), "c:\\drs", mdlCom.gstrDrsDir, 1, -1, CompareMethod.Binary);
							autolink.Save();
							mdlCom.clsLog.Write("リンク先変更 : " + strOldPath + " → " + autolink.TargetPath);
						}

						string strPathFolder;
						string aFolderName;
						string strNowUserName;
						string proFiles;
						// The first Start Menu folder whose name begins with this prefix becomes
						// the copy target.
						strPathFolder = "BRAINS201604";
						strNowUserName = System.Environment.UserName; //アカウント名

						// proFiles starts as the current user's Start Menu Programs folder and is
						// replaced below by a shared folder chosen by OS.
						proFiles = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs); //C:\Documents and Settings\administrator\スタート メニュー\プログラム

						const string constonclickofwin7 = "7";
						//Windows7より下位チェック
						if (String.CompareOrdinal(clsSystemIO.getOSver(), constonclickofwin7) != 0) 
						{
							//XPなら
							//プロファイルパス変更
							proFiles = Strings.Replace(proFiles, strNowUserName, "All Users", 1, -1, CompareMethod.Binary);
							// For any OS value other than 7, the path is rebuilt from the root of
							// the drive that holds the System folder; for example,
							// C:\Windows\System32 gives C:\ with the fixed All Users Start Menu
							// path under it.
							var dInfoOfLogin = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar); //%SystemRoot%\System32
							var drOfLogin = dInfoOfLogin.Root;
							proFiles = drOfLogin.FullName + "Documents and Settings\\All Users\\スタート メニュー\\プログラム"; //C:\Documents and Settings\All Users\スタート メニュー\プログラム
						}
						else
						{
							//Windows7以上なら
							//共有 "C:\ProgramData\Microsoft\Windows\Start Menu\Programs"
							proFiles = mdlCom.MidB(proFiles, 1, 1) + ":\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";
						}

						// When the chosen Programs folder is missing, nothing is copied and
						// nothing is logged.
						if (Directory.Exists(proFiles))
						{
							aFolderName = "";
							foreach (string tmpdir in Directory.GetFileSystemEntries(proFiles, strPathFolder + "*"))
							{
								// GetFileSystemEntries also returns files that match the pattern,
								// so each hit is tested with Directory.Exists and the first folder
								// in enumeration order wins; aFolderName stays empty when none
								// matches.
								if (Directory.Exists(tmpdir))
								{
									aFolderName = tmpdir;
									break; //前方一致なので見つけたら終了
								}
							}
							mdlCom.clsLog.Write("BrainsFolderName = " + aFolderName);

							// The .lnk is copied, with overwrite, into a 帳票 subfolder of the
							// folder found.
							if (String.CompareOrdinal(aFolderName, "") != 0)
							{
								//BRAINSインストールフォルダ下の帳票フォルダへコピー
								string saveTo;
								saveTo = aFolderName + "\\" + "帳票";
								try
								{
									File.Copy(strLinkFile, saveTo + "\\" + Path.GetFileName(strLinkFile), true);
									mdlCom.clsLog.Write("コピー : " + strLinkFile + " → " + saveTo + "\\" + Path.GetFileName(strLinkFile));
								}
								catch (Exception ex)
								{
									// A failed copy, such as one caused by a missing 帳票 folder, is
									// logged with the exception message and the run goes on.
									mdlCom.clsLog.Write("コピー失敗 : " + ex.Message + " " + strLinkFile + " → " + saveTo + "\\" + Path.GetFileName(strLinkFile));
								}
							}
						}
					}
					mdlCom.clsLog.Write("----- ↑ GetuGamen.exeのショートカットをメニューに追加  -----");

					mdlCom.clsLog.Write("----- ↓ file.tblにrdtyou40.dbf/ndxを追記  -----");
					//file.tblにRdtyou40を追記
					try
					{
						bool isSkip;
						string strOldSectionFile;
						StreamReader sr;
						StreamWriter sw;

						isSkip = false;

						// This block edits the same file.tbl as ExecFiletbl, reading and rewriting
						// it in shift_jis.
						strFilePath = mdlCom.gstrDrsDir + "\\win3\\file.tbl";

						using (sr = new StreamReader(strFilePath, Encoding.GetEncoding("shift_jis")))
						{
							strOldSectionFile = sr.ReadToEnd();
							// The whole file is lower-cased for the test, so an existing
							// rdtyou40.dbf mention in any case makes this block skip; a second run
							// therefore finds its own entries and changes nothing.
							if (Strings.InStr(Strings.LCase(strOldSectionFile), ((string)("rdtyou40.dbf")), CompareMethod.Binary) != 0)
							{
								mdlCom.clsLog.Write("EXEC_FILETBL = 記述ありのためスキップ " + mdlCom.NowDateTime());
								isSkip = true;
							}
						}

						if (!isSkip)
						{
							mdlCom.clsLog.Write("EXEC_FILETBL = START " + mdlCom.NowDateTime());
							// The backup's win3 folder is created if it is missing, since
							// gstrBackupDir may not contain it yet.
							if (!Directory.Exists(mdlCom.gstrBackupDir + "\\win3"))
							{
								Directory.CreateDirectory(mdlCom.gstrBackupDir + "\\win3");
							}

							// File.tbl is copied to the backup folder before it is rewritten, unless
							// an earlier copy is already there, so the original can be restored.
							if (!File.Exists(mdlCom.gstrBackupDir + "\\win3\\File.tbl")) File.Copy(mdlCom.gstrDrsDir + "\\win3\\File.tbl", mdlCom.gstrBackupDir + "\\win3\\File.tbl", true);
							mdlCom.clsLog.Write("  退避： " + mdlCom.gstrDrsDir + "\\win3\\File.tbl → " + mdlCom.gstrBackupDir + "\\win3\\File.tbl " + mdlCom.NowDateTime());

									isSkip = false;
									string strDbfPath;
									// GetFiletblCommonName gives the shared DRS path; an empty
									// result means local, and \drs is used instead.
									strDbfPath = mdlCom.clsSystemIO.GetFiletblCommonName();
									if (!isSkip)
									{
										mdlCom.clsLog.Write("  参照先 = " + strDbfPath);

										//tempセクション
										string[] addDbfTitle = new string[2];
										addDbfTitle[0] = "#define ?\\dbf\\rdtyou40.dbf";
										addDbfTitle[1] = "#define ?\\dbf\\rdtyou40.ndx";
										// Example: strDbfPath \\srv\drs turns the first template
										// into #define \\srv\drs\dbf\rdtyou40.dbf, and an empty
										// path gives #define \drs\dbf\rdtyou40.dbf.
										if (String.CompareOrdinal(strDbfPath, "") == 0)
										{
											strDbfPath = "\\drs"; //ローカルの場合
										}
										int addDbfTitleCopylen = 0;

										for (int k = addDbfTitleCopylen; k <= (addDbfTitle.Length - 1); k++)
										{
											addDbfTitle[k] = addDbfTitle[k].Replace("?", strDbfPath);
										}

										//file.tblのパスとDbfTableセクションを書き換える
										int cutcount = 0;
										string secconvstrTemp = "";
										bool rcSet = false;
										// Lines are copied in order. The first line that meets any
										// of the four tests below gets the two new lines, framed
										// by blank lines, inserted before it; that line and every
										// other line are kept.
										using (StreamReader file2 = new StreamReader(strFilePath, Encoding.GetEncoding("shift_jis")))
										{
											string tempsectionV;

											while (file2.Peek() > -1)
											{
												tempsectionV = file2.ReadLine();

												isSkip = false;
												// An IndexOf result above zero needs the text after
												// the first character, which holds for any #define
												// line; the search runs on the lower-cased line.
												if (tempsectionV.ToLower().IndexOf("rdt*.dbf") > 0)
												{
													isSkip = true;
												}
												if (String.CompareOrdinal(tempsectionV.ToLower(), "#define \\odbc\\*.dbf") == 0)
												{
													isSkip = true;
												}
												// The C# literal \\\\\\ is three backslash
												// characters. This test matches lines with three
												// backslashes and *.dbf, and the next one matches
												// lines without them that contain \drs\dbf\*.dbf; &
												// evaluates both sides.
												if (tempsectionV.ToLower().IndexOf("\\\\\\") > 0 & tempsectionV.ToLower().IndexOf("*.dbf") > 0)
												{
													isSkip = true;
												}
												if (tempsectionV.ToLower().IndexOf("\\\\\\") < 0 & tempsectionV.ToLower().IndexOf("\\drs\\dbf\\*.dbf") > 0)
												{
													isSkip = true;
												}

												if (!isSkip)
												{
													secconvstrTemp += tempsectionV + "\r\n";
												}
												else
												{
													// rcSet limits the insert to once, before the first
													// matching line. With no matching line, no lines are
													// added, but every line ending is still rewritten as
													// CRLF.
													if (!rcSet)
													{
														secconvstrTemp += "\r\n";
														for (int k = cutcount; k <= (addDbfTitle.Length - 1); k++)
														{
															secconvstrTemp = secconvstrTemp + addDbfTitle[k] + "\r\n";
															mdlCom.clsLog.Write("  追記 = " + addDbfTitle[k]);
														}
														secconvstrTemp += "\r\n";
														rcSet = true;
													}
													secconvstrTemp = secconvstrTemp + tempsectionV + "\r\n";
												}
											}
										}

										//書き込み
										using (sw = new StreamWriter(strFilePath, false, Encoding.GetEncoding("shift_jis")))
										{
											sw.Write(secconvstrTemp);
											mdlCom.clsLog.Write("  保存 = " + strFilePath);
										}

										mdlCom.clsLog.Write("EXEC_FILETBL = END " + mdlCom.NowDateTime());
									}
						}
					}
					catch(Exception ex)
					{
						// Errors in this block are logged and not rethrown, so the final report
						// still runs.
						mdlCom.clsLog.Write("file.tbl追記エラー : " + ex.Message);
					}
					mdlCom.clsLog.Write("----- ↑ file.tblにrdtyou40.dbf/ndxを追記  -----");

					// gblnRecovery is cleared once all file changes are done, and the form is
					// brought to the front for the closing message boxes.
					mdlCom.gblnRecovery = false;
					Installer.My.MyProject.Forms.frmMain.TopMost = true;

					bool tempErr;
					tempErr = false;
					int intCopyCommon = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_COPY_COMMON")));
					// With EXEC_COPY_COMMON at 1 or more, an empty gstrHospCode from
					// ExecCopyCommon is reported as an error: the institution number could not be
					// read, and a warning replaces the success message.
					if (intCopyCommon >= 1 && String.CompareOrdinal(mdlCom.gstrHospCode, "") == 0) 
					{
						tempErr = true;
						mdlCom.clsLog.Write("-----     エラーが発生した処理     -----");
						mdlCom.clsLog.Write("医療機関番号を取得できませんでした。");
						MessageBox.Show("更新は完了しましたが、一部のファイルが更新されていない可能性があります。\r\nお手数ですが、エグザンプル社までご連絡下さい。", Installer.My.MyProject.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					
					if (!tempErr) 
					{
						mdlCom.clsLog.Write("");

						// A null gstrCopyFailFileName is taken to mean no copy failures; otherwise
						// the failed names are logged and a different message is shown.
						if (mdlCom.gstrCopyFailFileName == null)
						{
							// The completion message is shown only when
							// clsSystemIO.checkCopyHOKENINI returns true.
							if (mdlCom.clsSystemIO.checkCopyHOKENINI())
							{
								MessageBox.Show("更新は完了しました。", Installer.My.MyProject.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						else{
							//コピーに失敗したファイルをログに出力
							mdlCom.clsLog.Write("----------------------------------------------");
							mdlCom.clsLog.Write("コピーに失敗したファイル");
							string[] tempLoopVar_str = mdlCom.gstrCopyFailFileName;
							for (int tempLoopVar_str_index = 0; tempLoopVar_str_index < tempLoopVar_str.Length; tempLoopVar_str_index++)
							{
								string str = tempLoopVar_str[tempLoopVar_str_index];
								// Empty entries in the failure array are skipped, so only actual
								// names reach the log.
								if (String.CompareOrdinal(str, "") != 0) 
								{
									mdlCom.clsLog.Write(str);
								}
							}
							mdlCom.clsLog.Write(("----------------------------------------------"));
							MessageBox.Show("更新は完了しましたが、\r\nCDからファイルのコピーでエラーが発生しています。\r\ninstaller.logを確認して下さい。", Installer.My.MyProject.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}

					//ログ書き込み
					mdlCom.clsLog.Close("");
					{
						// The buttons are re-enabled and the status label cleared only on this
						// path. OpenLogFile gets 0 here, while the checks call it with 1 after a
						// failure.
						Installer.My.MyProject.Forms.frmMain.btnStart.Enabled = true;
						Installer.My.MyProject.Forms.frmMain.btnEnd.Enabled = true;
						Installer.My.MyProject.Forms.frmMain.lblMsg.Text = "";

						mdlCom.clsSystemIO.OpenLogFile(0);
					}
					
					// OpenFile and the true result follow; reaching this point is the only way
					// MainCheck returns true.
					mdlCom.clsSystemIO.OpenFile();

					functionReturnValue = true;
            }
            catch (Exception ex)
            {
                // The exception text is shown with the title Main(), and MainCheck returns false.
                mdlCom.clsMsg.Show(ex.Message, "Main()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Checks that the installer XML exists, calling clsSystemIO.Exists with 0, the argument
        /// this module uses for files (1 is used for folders). When the file is missing, a warning
        /// carrying the NG text for the log is shown and OpenLogFile(1) is called, as in the other
        /// blocking checks.
        /// </summary>
        private static void CheckInstallerXml()
        {
            try
            {
                mdlCom.ShowMsg("設定ファイルを取得中...");

                if (!clsSystemIO.Exists(mdlCom.gstrInstallerIniPath, 0))
                {
                    mdlCom.clsMsg.Show("Installer.xmlが存在しません。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "EXIST_INSTALLER_XML = NG ");
                    mdlCom.clsSystemIO.OpenLogFile(1);
                }
                mdlCom.clsLog.Write("EXIST_INSTALLER_XML = OK " + mdlCom.NowDateTime());

                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckInstallerXml()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When EXIST_DRS_DRIVE is 1, finds the DRS folder in up to three tries:
        /// clsSystemIO.CheckDrsDrive with an empty argument, then with WIN3\SB.DLL, then a typed
        /// path. The first non-empty result becomes mdlCom.gstrDrsDir; with the switch off,
        /// gstrDrsDir keeps the value mdlCom already holds.
        /// </summary>
        private static void CheckDrsDrive()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXIST_DRS_DRIVE")) == 1)
                {
                    mdlCom.ShowMsg("DRSインストールパスを取得中...");

                    mdlCom.gstrDrsDir = mdlCom.clsSystemIO.CheckDrsDrive("");
                    // Only the second and third tries write an EXIST_DRS_DRIVE line; a hit on the
                    // first try logs nothing here.
                    if (String.CompareOrdinal(mdlCom.gstrDrsDir, "") == 0)
                    {
                        mdlCom.gstrDrsDir = mdlCom.clsSystemIO.CheckDrsDrive(@"WIN3\SB.DLL");

                        if (String.CompareOrdinal(mdlCom.gstrDrsDir, "") == 0)
                        {
                            string strInputDir;
                            strInputDir = Interaction.InputBox("DRSフォルダが見つかりません。\r\nDRSフォルダを指定して下さい。（例. C:\\DRS）","", "", -1, -1);
                            // The typed text is only trimmed, not checked; an empty answer, which
                            // InputBox also returns on Cancel, takes the NG path.
                            mdlCom.gstrDrsDir = Strings.Trim(strInputDir);

                            if (String.CompareOrdinal(mdlCom.gstrDrsDir, "") == 0)
                            {
                                mdlCom.clsMsg.Show("DRSフォルダが存在しません。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "EXIST_DRS_DRIVE = NG ");
                                mdlCom.clsSystemIO.OpenLogFile(1);
                            }
                            else
                            {
                                mdlCom.clsLog.Write("EXIST_DRS_DRIVE = " + mdlCom.gstrDrsDir + "(手入力) " + mdlCom.NowDateTime());
                            }
                        }
                        else
                        {
                            mdlCom.clsLog.Write("EXIST_DRS_DRIVE = " + mdlCom.gstrDrsDir + " " + mdlCom.NowDateTime());
                        }
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("EXIST_DRS_DRIVE = SKIP " + mdlCom.NowDateTime());
                }

                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckDrsDrive()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When EXIST_CD_DRIVE is 1, stores the CD drive in mdlCom.gstrCdDrive. Later steps append
        /// Files, common or tool\dbf to it with no separator, so the value must end in one, as E:\
        /// does to give E:\Files.
        /// </summary>
        private static void CheckCdDrive()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXIST_CD_DRIVE")) == 1)
                {
                    mdlCom.ShowMsg("ＣＤドライブを取得中...");

                    mdlCom.gstrCdDrive = mdlCom.clsSystemIO.CheckCdDrive();
                    if (String.CompareOrdinal(mdlCom.gstrCdDrive, "") == 0)
                    {
                        mdlCom.clsMsg.Show("ＣＤドライブが存在しません。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "EXIST_CD_DRIVE = NG ");
                        mdlCom.clsSystemIO.OpenLogFile(1);
                    }
                    mdlCom.clsLog.Write("EXIST_CD_DRIVE = " + mdlCom.gstrCdDrive + " " + mdlCom.NowDateTime());
                }
                else
                {
                    mdlCom.clsLog.Write("EXIST_CD_DRIVE = SKIP " + mdlCom.NowDateTime());
                }

                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckCdDrive()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Runs on every call, with no switch. A file named Installer plus the INSTALLER_VERSION
        /// value plus .log in the DRS folder means this version is already installed, so the user
        /// is told and OpenLogFile(1) is called. For example, version 105 with C:\DRS tests
        /// C:\DRS\Installer105.log.
        /// </summary>
        private static void CheckInstallerVersion()
        {
            try
            {
                {
                    object path = mdlCom.gstrDrsDir + "\\" + "Installer" + mdlCom.clsXml.ReadInstallerXml("INSTALLER_VERSION") + ".log";
                    if (clsSystemIO.Exists(Conversions.ToString(path), 0))
                    {
                        mdlCom.clsMsg.Show("このＰＣは更新が完了しています。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, "");
                        mdlCom.clsSystemIO.OpenLogFile(1);
                    }
                    mdlCom.ShowMsg("");
                }
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckInstallerVersion()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When EXIST_DBMAN_PROCESS is 1, warns and calls OpenLogFile(1) if
        /// clsSystemDiagnostics.GetProcessesByName finds DBMAN32.EXE; p is passed by ref to that
        /// call and not read here.
        /// </summary>
        private static void CheckDBMan()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXIST_DBMAN_PROCESS")) == 1)
                {
                    mdlCom.ShowMsg("DBManプロセスチェック中...");

                    System.Diagnostics.Process p = null;
                    if (mdlCom.clsSystemDiagnostics.GetProcessesByName("DBMAN32.EXE", ref p))
                    {
                        mdlCom.clsMsg.Show("DBManが起動しています。DBManを終了後、再度セットアップを実行して下さい。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "EXIST_DBMAN_PROCESS = NG ");
                        mdlCom.clsSystemIO.OpenLogFile(1);
                    }
                    mdlCom.clsLog.Write("EXIST_DBMAN_PROCESS = OK " + mdlCom.NowDateTime());
                }
                else
                {
                    mdlCom.clsLog.Write("EXIST_DBMAN_PROCESS = SKIP " + mdlCom.NowDateTime());
                }

                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckDBMan()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Unlike most switches, any non-zero CHECK_LAST_INSTALLER enables this check. An empty
        /// result from clsSystemIO.CheckLastInstallerLogFile for the DRS folder is treated as an
        /// unfinished previous update; any other result is written to the log as found.
        /// </summary>
        private static void CheckLastInstaller()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_LAST_INSTALLER")) != 0)
                {
                    mdlCom.ShowMsg("前回更新済みチェック中...");

                    string strLogFiles;
                    strLogFiles = mdlCom.clsSystemIO.CheckLastInstallerLogFile(mdlCom.gstrDrsDir);

                    if (String.CompareOrdinal(strLogFiles, "") == 0)
                    {
                        mdlCom.clsMsg.Show("このＰＣは前回の更新が完了していません。\r\n前回送付したCDを使用し、前回の更新作業が完了してから、今回の更新作業を行って下さい。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "CHECK_LAST_INSTALLER = NG ");
                        mdlCom.clsSystemIO.OpenLogFile(1);
                    }
                    mdlCom.clsLog.Write("CHECK_LAST_INSTALLER = " + strLogFiles + " " + mdlCom.NowDateTime());
                }
                else
                {
                    mdlCom.clsLog.Write("CHECK_LAST_INSTALLER = SKIP " + mdlCom.NowDateTime());
                }

                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckLastInstaller()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When CHECK_PROCESS is 1, CHECK_PROCESS_FILES is split on | and each trimmed, non-empty
        /// name is checked; for example, A.EXE| B.EXE | checks A.EXE and B.EXE and skips the empty
        /// tail. Each running process gets its own warning and OpenLogFile(1) call.
        /// </summary>
        private static void CheckProcess()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_PROCESS")) == 1)
                {
                    string pro = mdlCom.clsXml.ReadInstallerXml("CHECK_PROCESS_FILES");

                    string[] processName;
                    processName = pro.Split('|');


                    string strProcName;
                    foreach (string tempLoopVar_strProcName in processName)
                    {
                        strProcName = tempLoopVar_strProcName;
                        strProcName = Strings.Trim(strProcName);
                        if (String.CompareOrdinal(strProcName, "") != 0)
                        {
                            mdlCom.ShowMsg("プロセスをチェック中...  " + strProcName);

                            System.Diagnostics.Process p = null;
                            if (mdlCom.clsSystemDiagnostics.GetProcessesByName(strProcName, ref p))
                            {
                                mdlCom.clsMsg.Show(strProcName + "が起動しています。" + strProcName + "を終了後、再度セットアップを実行して下さい。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "CHECK_PROCESS = NG ");
                                mdlCom.clsSystemIO.OpenLogFile(1);
                            }
                            if (String.CompareOrdinal(strProcName, "") != 0)
                            {
                                mdlCom.clsLog.Write("CHECK_PROCESS = " + strProcName + " OK " + mdlCom.NowDateTime());
                            }
                        }
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("CHECK_PROCESS = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckProcess()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// CHECK_OS picks a mode. With 1, the OS version text is read and, on a match,
        /// clsSystemEnvironment.AddRegistryKey is called and NG is logged if it returns false. With
        /// 2, the bundled framework installer runs with /research and its log is copied in. Other
        /// values log SKIP, and no result here stops the update.
        /// </summary>
        private static void CheckOs()
        {
            const string constNetFrameworkInstaller = "Framework 3.5 インストーラー.exe";

            try
            {
                double dblCheckOs;
                dblCheckOs = mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_OS"));
                if (dblCheckOs == 1){
                    mdlCom.ShowMsg("ＯＳバージョンを取得中...");
                    string strOsVersion;
                    strOsVersion = mdlCom.clsSystemEnvironment.GetOsVersion();
                    // These are substring tests joined by the non-short-circuit |: 2000 or 98
                    // anywhere, or ME anywhere in the upper-cased text, so ME matches in any case.
                    if (Strings.InStr(strOsVersion, "2000", CompareMethod.Binary) > 0 | Strings.InStr(strOsVersion, "98", CompareMethod.Binary) > 0 | Strings.InStr(strOsVersion.ToUpper(), "ME", CompareMethod.Binary) > 0){
                        if (!(mdlCom.clsSystemEnvironment.AddRegistryKey()))
                        {
                            mdlCom.clsLog.Write("CHECK_OS = NG " + strOsVersion);
                        }
                        else
                        {
                            mdlCom.clsLog.Write("CHECK_OS = " + strOsVersion + mdlCom.NowDateTime());
                        }
                    }
                    else
                    {
                        mdlCom.clsLog.Write("CHECK_OS = " + strOsVersion + mdlCom.NowDateTime());
                    }
                }
                else if (dblCheckOs == 2){
                    mdlCom.ShowMsg("ＯＳバージョンを取得中...");
                    // When the installer file is not beside this program, mode 2 does nothing and
                    // writes no log line.
                    if (File.Exists(mdlCom.gstrAppPath + "\\" + constNetFrameworkInstaller))
                    {
                        Process p;
                        p = Process.Start(mdlCom.gstrAppPath + "\\" + constNetFrameworkInstaller, " /research");
                        mdlCom.clsLog.Write("CHECK_OS = " + mdlCom.gstrAppPath + "\\" + constNetFrameworkInstaller + " /research" + mdlCom.NowDateTime());
                        p.WaitForExit();

                        DriveInfo[] drives = DriveInfo.GetDrives();

                        // Only the first ready drive is examined: its root is searched for the
                        // installer's log, and the loop breaks whether or not the file is there.
                        foreach (DriveInfo drvTemp in drives)
                        {
                            if (drvTemp.IsReady)
                            {
                                string strLogFile = drvTemp.Name + ".NET Framework 3.5 インストーラー.log";
                                if(!File.Exists(strLogFile)){
                                    break;
                                }
                                using (StreamReader sr = new StreamReader(strLogFile, Encoding.GetEncoding("shift_jis")))
                                {
                                    string temp = sr.ReadToEnd();
                                    mdlCom.clsLog.Write(temp);
                                    sr.Close();
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("CHECK_OS = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckOs()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When CHECK_SPREAD is 1, logs the version text that clsSystemIO.CheckSpreadFile returns,
        /// or NG when it is empty; an NG here is only logged and the update goes on.
        /// </summary>
        private static void CheckSpread()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_SPREAD")) == 1)
                {
                    mdlCom.ShowMsg("スプレッドをチェック中...");
                    string strVersion;
                    strVersion = mdlCom.clsSystemIO.CheckSpreadFile();
                    if (String.CompareOrdinal(strVersion, "") == 0)
                    {
                        mdlCom.clsLog.Write("CHECK_SPREAD = NG " + mdlCom.NowDateTime());
                    }
                    else
                    {
                        mdlCom.clsLog.Write("CHECK_SPREAD = " + strVersion + " " + mdlCom.NowDateTime());
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("CHECK_SPREAD = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckSpread()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When CHECK_OFFICE is 1, opens the HKLM subkey named by CHECK_OFFICE_FILE read-only and
        /// keeps the last subkey name that Versioned.IsNumeric accepts, in GetSubKeyNames order;
        /// for example, subkeys 14.0, 15.0 and Common leave 15.0. A missing key logs NG and, like a
        /// key with no numeric names, leaves gstrExcelVer empty, so ExecRunmaspatch skips the
        /// master patch.
        /// </summary>
        private static void CheckOffice()
        {
            RegistryKey key;
            string strSubKey;
            string strExcelVer;
            string[] lstrKeyNames;

            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_OFFICE")) == 1)
                {
                    mdlCom.ShowMsg("Excelバージョンをチェック中...");

                    strSubKey = mdlCom.clsXml.ReadInstallerXml("CHECK_OFFICE_FILE");
                    // The subkey path comes from the XML unchanged and is opened without write
                    // access.
                    key = Registry.LocalMachine.OpenSubKey(strSubKey, false);

                    if (key == null)
                    {
                        mdlCom.clsLog.Write("CHECK_OFFICE = NG " + mdlCom.NowDateTime());
                    }
                    else
                    {
                        lstrKeyNames = key.GetSubKeyNames();
                        strExcelVer = "";
                        foreach (string strTemp in lstrKeyNames)
                        {
                            if (Versioned.IsNumeric(strTemp))
                            {
                                strExcelVer = strTemp;
                                gstrExcelVer = strTemp;
                            }
                        }

                        mdlCom.clsLog.Write("CHECK_OFFICE = " + key.Name + "\\" + strExcelVer + " " + mdlCom.NowDateTime());
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("CHECK_OFFICE = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckOffice()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Chooses and prepares a dated backup folder according to EXEC_BACKUP: 1 creates the
        /// folder and copies the DRS folder's attributes onto it, 2 copies the whole DRS tree into
        /// it, and higher values only pick the name. Any value of 1 or more stores the name in
        /// mdlCom.gstrBackupDir; with 0, that global keeps the value mdlCom holds.
        /// </summary>
        private static void ExecBackup()
        {
            bool blnSuccess;

            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_BACKUP")) >= 1)
                {
                    string strBackupDir;
                    string strBackupDirRoot;
                    int iBackupCount;

                    // An empty root from GetBackupDriveDrsDir leads to OpenLogFile(1), as in the
                    // checks.
                    strBackupDirRoot = mdlCom.clsSystemIO.GetBackupDriveDrsDir();//指定のドライブが存在しない場合は処理終了
                    if (String.CompareOrdinal(strBackupDirRoot, "") == 0)
                    {
                        mdlCom.clsSystemIO.OpenLogFile(1);
                    }

                    // Mid(gstrDrsDir, 4) drops the first three characters, so C:\DRS contributes
                    // DRS; the name is the root, then DRS, then today's date as yyyyMMdd.
                    strBackupDir = strBackupDirRoot + Strings.Mid(mdlCom.gstrDrsDir, 4) + Strings.Format(DateAndTime.Now, "yyyyMMdd");
                    iBackupCount = 0;

                    // A taken name gets _01, _02 and so on. The loop stops at the first free name,
                    // or when the count passes 99, with strBackupDir still holding the taken _99
                    // name.
                    if (clsSystemIO.Exists(strBackupDir, 1))
                    {
                        while (clsSystemIO.Exists(strBackupDir, 1))
                        {
                            iBackupCount++;
                            if (iBackupCount > 99)
                            {
                                break;
                            }
                            strBackupDir = strBackupDirRoot + Strings.Mid(mdlCom.gstrDrsDir, 4) + Strings.Format(DateAndTime.Now, "yyyyMMdd") + "_" + Strings.Format(iBackupCount, "00");
                        }
                    }
                    mdlCom.gstrBackupDir = strBackupDir;

                    // After the loop, a name can still exist only in the _99 case; that folder is
                    // passed to clsSystemIO.DeleteDirectory instead of being created.
                    if (clsSystemIO.Exists(strBackupDir, 1))
                    {
                        mdlCom.clsSystemIO.DeleteDirectory(strBackupDir);
                    }
                    else if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_BACKUP")) == 1)
                    {
                        Directory.CreateDirectory(strBackupDir);
                        // The new folder takes over the DRS folder's file attributes.
                        File.SetAttributes(strBackupDir, File.GetAttributes(mdlCom.gstrDrsDir));
                    }

                    if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_BACKUP")) == 2)
                    {
                        mdlCom.ShowMsg(mdlCom.gstrDrsDir + "を" + strBackupDir + "へバックアップ中...");
                        // The full DRS tree is copied with overwrite on, and the log line is
                        // written only after CopyDirectory returns.
                        My.MyProject.Computer.FileSystem.CopyDirectory(mdlCom.gstrDrsDir, strBackupDir, true);
                        mdlCom.clsLog.Write("EXEC_BACKUP = " + strBackupDir + " " + mdlCom.NowDateTime());
                        blnSuccess = true;
                    }
                    else
                    {
                        blnSuccess = true;
                        mdlCom.clsLog.Write("EXEC_BACKUP = " + strBackupDir + " " + mdlCom.NowDateTime());
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_BACKUP = SKIP " + mdlCom.NowDateTime());
                    blnSuccess = true;
                }

                if (!blnSuccess)
                {
                    mdlCom.clsMsg.Show("バックアップが完了していません。更新を中止します。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "CHECK_LAST_INSTALLER = NG ");
                    mdlCom.clsSystemIO.OpenLogFile(1);
                }
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecBackup()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When EXEC_COPY is 1, hands the CD's Files folder to clsSystemIO.ExecCopyFile, which does
        /// the copying; otherwise only SKIP is logged.
        /// </summary>
        private static void ExecCopy()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_COPY")) == 1)
                {
                    mdlCom.clsSystemIO.ExecCopyFile(mdlCom.gstrCdDrive + "Files", "");
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_COPY = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecCopy()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Runs UpdateLogic0.exe from the installer's folder with the DRS folder as its argument
        /// and waits for it. If win3\ExecUpdateLogic0.log then exists, its whole text is copied
        /// into the installer log. It has no XML switch.
        /// </summary>
        private static void ExecUpdateLogic0()
        {
            const string constFileUpdateLogic0 = "UpdateLogic0.exe";
            const string constFileUpdateLogic0Log = "ExecUpdateLogic0.log";

            try
            {
                mdlCom.clsLog.Write("UpdateLogic0 = START " + mdlCom.NowDateTime());
                Process p;
                // The wait matters because the log file is read as soon as the program exits.
                p = Process.Start(mdlCom.gstrAppPath + "\\" + constFileUpdateLogic0, mdlCom.gstrDrsDir);
                p.WaitForExit();
                if (clsSystemIO.Exists(mdlCom.gstrDrsDir + "\\win3\\" + constFileUpdateLogic0Log, 0))
                {
                    StreamReader sr = new StreamReader(mdlCom.gstrDrsDir + "\\win3\\" + constFileUpdateLogic0Log, Encoding.GetEncoding("Shift-JIS"));
                    string strTemp = sr.ReadToEnd();
                    mdlCom.clsLog.Write(strTemp);
                }
                mdlCom.clsLog.Write("UpdateLogic0 = END   " + mdlCom.NowDateTime());
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecUpdateLogic0()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Runs ExecVermng.exe from the installer's folder with the DRS folder as its argument,
        /// waits for it to exit and logs START and END; it has no XML switch.
        /// </summary>
        private static void ExecVermng()
        {
            const string constExecVermng = "ExecVermng.exe";

            try
            {
                mdlCom.clsLog.Write("ExecVermng = START " + mdlCom.NowDateTime());
                Process p;
                p = Process.Start(mdlCom.gstrAppPath + "\\" + constExecVermng, mdlCom.gstrDrsDir);
                p.WaitForExit();
                mdlCom.clsLog.Write("ExecVermng = END   " + mdlCom.NowDateTime());
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecVermng()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When CHECK_SERVER is 1, asks clsUpdateServer.IsServer about the CHECK_SERVER_FILE value
        /// and runs UpdateServer only when that returns true and EXEC_UPDATE_SERVER is 1 or more. A
        /// machine that is not a server logs nothing here.
        /// </summary>
        private static void CheckServer()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("CHECK_SERVER")) == 1){
                    //WindowsServer判定(Win7or2008Serverにも対応)
                    if (mdlCom.clsUpdateServer.IsServer(mdlCom.clsXml.ReadInstallerXml("CHECK_SERVER_FILE")))
                    {
                        if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER")) >= 1)
                        {
                            mdlCom.clsUpdateServer.UpdateServer();
                        }
                        else
                        {
                            mdlCom.clsLog.Write("EXEC_UPDATE_SERVER = SKIP " + mdlCom.NowDateTime());
                        }
                    }
                }
                else
                {
                    mdlCom.clsLog.Write("CHECK_SERVER = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.CheckServer()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Adds #define lines for kum_exya and kus_exya (.dbf and .ndx) to win3\file.tbl and copies
        /// the CD's tool\dbf folder to the shared and local dbf folders. It returns early, without
        /// an END line, when UseODBC is 0, when file.tbl already names \dbf\kum_exya.dbf, or when
        /// the shared path is empty; in that last case File.tbl has already been backed up.
        /// </summary>
        private static void ExecFiletbl()
        {
            try
            {
                int liUseODBC = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsIniFile.ReadIni("dbman", "UseODBC", mdlCom.gstrDrsDir + "\\win3\\drs.ini")));
                if (liUseODBC == 0)
                {
                    return;
                }
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_FILETBL")) == 1){
                    string strFilePath;
                    strFilePath = mdlCom.gstrDrsDir + "\\win3\\file.tbl";

                    using (StreamReader sr = new StreamReader(strFilePath, Encoding.GetEncoding("shift_jis")))
                    {
                        string strBuff;
                        strBuff = sr.ReadToEnd();
                        // The whole file is lower-cased for this test, so entries from an earlier
                        // run, in any case, make the step skip.
                        if (Strings.InStr(Strings.LCase(strBuff), "\\dbf\\kum_exya.dbf", CompareMethod.Binary) != 0)
                        {
                            mdlCom.clsLog.Write("EXEC_FILETBL = 記述ありのためスキップ " + mdlCom.NowDateTime());
                            return;
                        }
                    }
                    mdlCom.clsLog.Write("EXEC_FILETBL = START " + mdlCom.NowDateTime());
                    if (!Directory.Exists(mdlCom.gstrBackupDir + "\\win3"))
                    {
                        Directory.CreateDirectory(mdlCom.gstrBackupDir + "\\win3");
                    }

                    // This copy overwrites any File.tbl already in the backup's win3 folder.
                    File.Copy(mdlCom.gstrDrsDir + "\\win3\\File.tbl", mdlCom.gstrBackupDir + "\\win3\\File.tbl", true);
                    mdlCom.clsLog.Write("  退避： " + mdlCom.gstrDrsDir + "\\win3\\File.tbl → " + mdlCom.gstrBackupDir + "\\win3\\File.tbl " + mdlCom.NowDateTime());

                    string strDbfPath;
                    strDbfPath = mdlCom.clsSystemIO.GetFiletblCommonName();
                    // Unlike the rdtyou40 block in MainCheck, this step does not replace an empty
                    // shared path with \drs; it stops.
                    if (String.CompareOrdinal(strDbfPath, "") == 0)
                    {
                        mdlCom.clsLog.Write("  参照先 = 取得不可のためスキップ ");
                        return;
                    }
                    mdlCom.clsLog.Write("  参照先 = " + strDbfPath);

                    //tempセクション
                    string[] addDbfTitle;
                    addDbfTitle = new string[4];
                    int addDbfTitleCopylen;
                    addDbfTitle[0] = "#define ?\\dbf\\kum_exya.dbf";
                    addDbfTitle[1] = "#define ?\\dbf\\kum_exya.ndx";
                    addDbfTitle[2] = "#define ?\\dbf\\kus_exya.dbf";
                    addDbfTitle[3] = "#define ?\\dbf\\kus_exya.ndx";
                    addDbfTitleCopylen = 0;

                    int i;
                    // Example: strDbfPath \\srv\drs turns the first template into #define
                    // \\srv\drs\dbf\kum_exya.dbf.
                    for (i = addDbfTitleCopylen; i <= 3; i++)
                    {
                        addDbfTitle[i] = addDbfTitle[i].Replace("?", strDbfPath);
                    }

                    //file.tblのパスとDbfTableセクションを書き換える
                    int cutcount;
                    string secconvstrTemp;
                    cutcount = 0;
                    secconvstrTemp = "";

                    using (StreamReader file = new StreamReader(strFilePath, Encoding.GetEncoding("shift_jis")))
                    {
                        string tempsectionV;
                        while (file.Peek() > -1)
                        {
                            tempsectionV = file.ReadLine();
                            // Only a line that equals #define \odbc\*.dbf after lower-casing
                            // matches. The four new lines, framed by blank lines, go before every
                            // such line, not just the first, and the line itself is kept.
                            if (String.CompareOrdinal(Strings.LCase(tempsectionV), "#define \\odbc\\*.dbf") != 0)
                            {
                                secconvstrTemp = secconvstrTemp + tempsectionV + "\r\n";
                            }
                            else
                            {
                                secconvstrTemp += "\r\n";
                                for (i = cutcount; i <= (Information.UBound(addDbfTitle, 1)); i++)
                                {
                                    secconvstrTemp = secconvstrTemp + addDbfTitle[i] + "\r\n";
                                    mdlCom.clsLog.Write("  追記 = " + addDbfTitle[i]);
                                }
                                secconvstrTemp += "\r\n";
                                secconvstrTemp = secconvstrTemp + tempsectionV + "\r\n";
                            }
                        }
                    }

                    //書き込み
                    using(StreamWriter file = new StreamWriter(strFilePath, false, Encoding.GetEncoding("shift_jis"))){
                        // Every line is rejoined with CRLF, so the rewrite turns all line endings
                        // into CRLF.
                        file.Write(secconvstrTemp);
                    }

                    string strSrcDbf;
                    strSrcDbf = mdlCom.gstrCdDrive + "tool\\dbf";
                    {
                        {
                            // CopyDirectory gets null where ExecCopyCommon passes its
                            // COPY_NOCPY_FILES list; the same CD folder goes to the shared dbf
                            // folder and then to the local one.
                            mdlCom.clsSystemIO.CopyDirectory(strSrcDbf, strDbfPath + "\\dbf", null);
                            //参照先だけでなくローカルへもコピーしておく
                            mdlCom.clsSystemIO.CopyDirectory(strSrcDbf, mdlCom.gstrDrsDir + "\\dbf", null);
                        }
                    }
                    mdlCom.clsLog.Write("EXEC_FILETBL = END   " + mdlCom.NowDateTime());
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_FILETBL = SKIP " + mdlCom.NowDateTime());
                }
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecFiletbl()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Copies master folders from the CD's common folder to the shared folder and, in some
        /// modes, to the local DRS folder, according to EXEC_COPY_COMMON, skipping the names in
        /// COPY_NOCPY_FILES. With UseODBC 1 it also copies common\oracle\appndic. A value of 0 logs
        /// SKIP.
        /// </summary>
        private static void ExecCopyCommon()
        {
            int liCopyMode;
            string strCommonDir;
            string strHostCommonDir;
            string[] strNocopyFiles;
            string strNocpys;
            int liUseODBC;
            string strStandardDbfDir;

            try
            {
                liCopyMode = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_COPY_COMMON")));
                if (liCopyMode >= 1)
                {
                    mdlCom.clsLog.Write("EXEC_COPY_COMMON = START " + mdlCom.NowDateTime());
                    // The value from clsSystemIO.getHomedat(5) is logged as the institution number
                    // and stored in gstrHospCode for MainCheck's report. It also picks the CD
                    // folder common\<number>, falling back to common\standard when that folder is
                    // missing.
                    strHostCommonDir = mdlCom.clsSystemIO.getHomedat(5);//医療機関番号
                    mdlCom.gstrHospCode = strHostCommonDir;
                    mdlCom.clsLog.Write("医療機関番号 = " + strHostCommonDir);
                    strStandardDbfDir = mdlCom.gstrCdDrive + "common";
                    strStandardDbfDir += "\\" + strHostCommonDir;
                    if (!Directory.Exists(strStandardDbfDir))
                    {
                        strStandardDbfDir = mdlCom.gstrCdDrive + "common\\standard";
                    }
                    strCommonDir = "";
                    strCommonDir = Strings.Trim(mdlCom.clsSystemIO.GetFiletblCommonName());
                    mdlCom.clsLog.Write("参照先 = " + strCommonDir);
                    // A shared path that Directory.Exists cannot reach is cleared, so all code
                    // below treats the machine as having no share.
                    if (String.CompareOrdinal(strCommonDir, "") != 0 && !Directory.Exists(strCommonDir))
                    {
						//接続できない場合
						strCommonDir = "";
                    }

                    strNocpys = mdlCom.clsXml.ReadInstallerXml("COPY_NOCPY_FILES");
                    // The |-separated names become the exclusion list passed to CopyDirectory.
                    strNocopyFiles = strNocpys.Split('|');

                    if (String.CompareOrdinal(strCommonDir, "") != 0)
                    {
                        if (clsSystemIO.Exists(strCommonDir, 1))
                        {
                            // Modes 2 and 3 copy the institution or standard folder to the share,
                            // but only with a non-empty institution number and an existing source.
                            // Every other mode, 1 included, copies the whole CD common folder.
                            switch (liCopyMode)
                            {
                                //標準医療機関のマスタ
                                case 2:
                                case 3:
                                    if (String.CompareOrdinal(strHostCommonDir, "") == 0)
                                    {
                                        break;
                                    }
                                    if (Directory.Exists(strStandardDbfDir)) {
                                        mdlCom.clsSystemIO.CopyDirectory(strStandardDbfDir, strCommonDir, strNocopyFiles);
                                    }
                                    break;
                                //医療機関（医療機関様のマスタ(医療機関のみのもの)）
                                default:
                                    mdlCom.clsSystemIO.CopyDirectory(mdlCom.gstrCdDrive + "common", strCommonDir, strNocopyFiles);
                                    break;
                            }
                        } else {
							mdlCom.clsLog.Write("参照先（\\\\）? = " + strCommonDir);
							// If clsSystemIO.Exists rejects a path that Directory.Exists accepted,
							// nothing is copied to the share and ExecCopyCommon is appended to
							// gstrErr.
							mdlCom.gstrErr += ",ExecCopyCommon()," ;
						}
                    }

                    // Under C# precedence this reads (no share | (share & mode 2)) && number &&
                    // folder, which reduces to: no share or mode 2, plus a non-empty number and an
                    // existing source folder. Example: mode 1 without a share copies into
                    // gstrDrsDir; mode 3 with a share does not.
                    if (String.CompareOrdinal(strCommonDir, "") == 0 | !(String.CompareOrdinal(strCommonDir, "") == 0) & liCopyMode == 2 && String.CompareOrdinal(strHostCommonDir, "") != 0 && Directory.Exists(strStandardDbfDir))
                    {
                        mdlCom.clsSystemIO.CopyDirectory(strStandardDbfDir, mdlCom.gstrDrsDir, strNocopyFiles);
                    }

                    liUseODBC = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsIniFile.ReadIni("dbman", "UseODBC", mdlCom.gstrDrsDir + "\\win3\\drs.ini")));
                    // With UseODBC 1, if common\oracle\appndic exists on the CD, it is copied to
                    // the share when there is one, and always to the local DRS folder.
                    if (liUseODBC == 1)
                    {
						//oracleの場合
                        string strOdbcDir;
                        strOdbcDir = mdlCom.gstrCdDrive + "common\\oracle\\appndic";
                        if (Directory.Exists(strOdbcDir))
                        {
                            mdlCom.clsLog.Write(">>appndic.dbfのコピー");
                            if (String.CompareOrdinal(strCommonDir, "") != 0)
                            {
                                mdlCom.clsLog.Write(">" + mdlCom.gstrCdDrive + "common\\oracle\\appndic → " + strCommonDir);
                                mdlCom.clsSystemIO.CopyDirectory(strOdbcDir, strCommonDir, null);
                            }
                            mdlCom.clsLog.Write(">" + mdlCom.gstrCdDrive + "common\\oracle\\appndic → " + mdlCom.gstrDrsDir);
                            mdlCom.clsSystemIO.CopyDirectory(strOdbcDir, mdlCom.gstrDrsDir, null);
                        }
                    }
                    mdlCom.clsLog.Write("EXEC_COPY_COMMON = END   " + mdlCom.NowDateTime());
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_COPY_COMMON = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecCopyCommon()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When EXEC_BAT is 1, waits, ends DBMAN32.EXE and DRSLOGIN.EXE if they are running, then
        /// runs each BAT_FILES entry through clsSystemIO.ExecBatFile.
        /// </summary>
        private static void ExecBat()
        {
            const string constProcessDBMAN = "DBMAN32.EXE";
            const string constProcessDRSLOGIN = "DRSLOGIN.EXE";
            string strBatFiles;
            string[] batFiles;

            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_BAT")) == 1)
                {
                    mdlCom.clsLog.Write("BAT_FILES = START " + mdlCom.NowDateTime());

                    // The 30-second pause happens each time this step is enabled, before the
                    // process lists are checked.
                    Thread.Sleep(30000);//最初は30秒経過後に終了させる
                    System.Diagnostics.Process p = null;
                    // After ProcessEnd, the process list is polled every 3 seconds up to 10 times,
                    // about 30 seconds; the KILL line is logged whether or not the process has
                    // gone.
                    if (mdlCom.clsSystemDiagnostics.GetProcessesByName(constProcessDBMAN, ref p))
                    {
                        mdlCom.clsSystemDiagnostics.ProcessEnd(constProcessDBMAN);

                        int intWaitSec = 0;
                        while (true)
                        {
                            p = null;
                            if(mdlCom.clsSystemDiagnostics.GetProcessesByName(constProcessDBMAN, ref p)){
                                Thread.Sleep(3000);
                                intWaitSec++;

                                //３０秒以上過ぎたら次へ
                                if (intWaitSec >= 10)
                                {
                                    break;
                                }

                            }else{
                                break;
                            }
                        }
                        mdlCom.clsLog.Write("  KILL：DBMAN32.EXE " + mdlCom.NowDateTime());
                    }

                    p = null;
                    if (mdlCom.clsSystemDiagnostics.GetProcessesByName(constProcessDRSLOGIN, ref p))
                    {
                        mdlCom.clsSystemDiagnostics.ProcessEnd(constProcessDRSLOGIN);

                        int intWaitSec = 0;
                        while (true)
                        {
                            p = null;
                            if (mdlCom.clsSystemDiagnostics.GetProcessesByName(constProcessDRSLOGIN, ref p))
                            {
                                Thread.Sleep(3000);
                                intWaitSec++;

                                //３０秒以上過ぎたら次へ
                                if (intWaitSec >= 10)
                                {
                                    break;
                                }

                            }
                            else
                            {
                                break;
                            }
                        }
                        mdlCom.clsLog.Write("  KILL：DRSLOGIN.EXE " + mdlCom.NowDateTime());
                    }

                    strBatFiles = mdlCom.clsXml.ReadInstallerXml("BAT_FILES");
                    // Entries are passed on as written, untrimmed, so a trailing | yields an empty
                    // name that also goes to ExecBatFile.
                    batFiles = strBatFiles.Split('|');

                    string strBatFile;
                    foreach (string tempLoopVar_strBatFile in batFiles)
                    {
                        strBatFile = tempLoopVar_strBatFile;
                        mdlCom.clsSystemIO.ExecBatFile(strBatFile, "", 0);
                    }
                    mdlCom.clsLog.Write("BAT_FILES = END " + mdlCom.NowDateTime());
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_BAT = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecBat()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When EXEC_M16UTI is 1, runs M16UTI32.exe from win3 with /e on each M16UTI_ARGUMENTS
        /// command file found on the CD and waits for it. It then copies into the log each file
        /// named by a setlog line in that command file.
        /// </summary>
        private static void ExecM16uti()
        {
            string[] files;

            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_M16UTI")) == 1)
                {
                    files = mdlCom.clsXml.ReadInstallerXml("M16UTI_ARGUMENTS").Split('|');
                    mdlCom.clsLog.Write("EXEC_M16UTI = START  " + mdlCom.NowDateTime());

                    foreach (string filetemp in files)
                    {
                        var file = filetemp;
                        // Each entry is joined to the CD drive with a backslash; a missing file
                        // only logs SKIP, and the next entry is tried.
                        file = mdlCom.gstrCdDrive + "\\" + file;
                        if (clsSystemIO.Exists(file, 0))
                        {
                            Process p;
                            // Mono splits arguments the Unix way, where "\" escapes: the path goes with "/" there.
                            p = Process.Start(mdlCom.gstrDrsDir + "\\win3\\M16UTI32.exe", " /e " + (Path.DirectorySeparatorChar == '/' ? file.Replace('\\', '/') : file));
                            p.WaitForExit();

                            var logfile = "";
                            StreamReader sr_of_login = new System.IO.StreamReader(file, System.Text.Encoding.GetEncoding("Shift-JIS"));
                            string setlog;
                            setlog = "";

                            while ((sr_of_login.Peek() > -1))
                            {
                                setlog = sr_of_login.ReadLine();
                                // A line counts when its lower-cased text contains both setlog and
                                // .log; & evaluates both tests.
                                if (!(Strings.InStr(Strings.LCase(setlog), "setlog", CompareMethod.Binary) == 0) &
                            !(Strings.InStr(Strings.LCase(setlog), ".log", CompareMethod.Binary) == 0))
                                {
                                    // Example: for the line setlog $a.log, setlog is found at 1
                                    // and .log at 10, so Mid starts at 7 and takes up to 13
                                    // characters, giving " $a.log", which is trimmed to $a.log and
                                    // looked up under win3.
                                    logfile = mdlCom.gstrDrsDir + "\\win3\\" + Strings.Trim(Strings.Mid(setlog, Strings.InStr(Strings.LCase(setlog), "setlog", CompareMethod.Binary) + 6, Strings.InStr(Strings.LCase(setlog), ".log", CompareMethod.Binary) + 3));

                                    StreamReader sr_of_login2 = new System.IO.StreamReader(logfile, System.Text.Encoding.GetEncoding("Shift-JIS"));
                                    string logfilestr;
                                    logfilestr = sr_of_login2.ReadToEnd();
                                    sr_of_login2.Close();

                                    mdlCom.clsLog.Write(logfilestr);
                                }
                            }
                            sr_of_login.Close();

                        }
                        else
                        {
                            mdlCom.clsLog.Write("EXEC_M16UTI = SKIP (" + file + " が見つかりませんでした)" + mdlCom.NowDateTime());
                        }
                    }
                    mdlCom.clsLog.Write(("-----------------------------------------------------------------------------"));
                    mdlCom.clsLog.Write("EXEC_M16UTI = END  " + mdlCom.NowDateTime());
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_M16UTI = SKIP " + mdlCom.NowDateTime());
                }
                
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecM16uti()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// When EXEC_INI is 1, calls clsIniFile.ExecIniFile, then copies drs.ini line by line into
        /// $drs.ini, lower-casing the Kikan or KIKAN spelling on byoinshurui lines, and finally
        /// copies $drs.ini back over drs.ini.
        /// </summary>
        private static void ExecIni()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_INI")) == 1)
                {
                    mdlCom.clsIniFile.ExecIniFile();
                    {
                        StreamReader sr;
                        sr = new StreamReader(mdlCom.gstrDrsDir + "\\win3\\drs.ini", Encoding.GetEncoding("Shift-JIS"));
                        string strText;
                        string strOldStr;

                        StreamWriter sw;
                        // $drs.ini is opened for appending. MainCheck's first $-file cleanup
                        // clears win3 before this runs, and its second cleanup deletes this copy
                        // afterwards.
                        sw = new StreamWriter(mdlCom.gstrDrsDir + "\\win3\\$drs.ini", true, Encoding.GetEncoding("Shift-JIS"));
                        strOldStr = "";
                        strText = "";
                        while (sr.Peek() > -1)
                        {
                            strText = sr.ReadLine();
                            strOldStr = strText;
                            // Example: ByoinShurui=Kikan01 becomes ByoinShurui=kikan01. Kikan is
                            // tested first, so a line with both spellings only has Kikan replaced,
                            // and Replace changes every occurrence of the chosen spelling.
                            if (Strings.InStr(Strings.LCase(strText), "byoinshurui", CompareMethod.Binary) != 0)
                            {
                                if (Strings.InStr(strText, "Kikan", CompareMethod.Binary) != 0)
                                {
                                    strText = strText.Replace("Kikan", "kikan");
                                    mdlCom.clsLog.Write("置換: " + strOldStr + " → " + strText);
                                }
                                else if (Strings.InStr(strText, "KIKAN", CompareMethod.Binary) != 0)
                                {
                                    strText = strText.Replace("KIKAN", "kikan");
                                    mdlCom.clsLog.Write("置換: " + strOldStr + " → " + strText);
                                }
                            }
                            sw.WriteLine(strText);
                        }
                        sr.Close();
                        sw.Close();

                        // Both streams are closed before the copy, so $drs.ini is complete when it
                        // replaces drs.ini.
                        mdlCom.clsSystemIO.FileCopy(mdlCom.gstrDrsDir + "\\win3\\$drs.ini", mdlCom.gstrDrsDir + "\\win3\\drs.ini", "");
                    }

                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_INI = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecIni()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Updates algopxy.dbf once, through M16UTI32 scripts. It finds where the table lives from
        /// File.tbl, creates a $algopxy201604.log marker and checks the table with sp_list. If the
        /// listing lacks bg16 or bn16, it backs the table up, runs dbupdate and yndxmak, and checks
        /// again; the marker is deleted on failure so a later run tries again.
        /// </summary>
        private static void ExecAlgopxy()
        {
            string filepath = "";
            int liUseODBC;
            string strFile;
            string strAlgopxyTable;
            string strFile_Tem;
            string strBuff;
            string strDbfPath;

            try
            {
                mdlCom.ShowMsg("");
                // Any non-zero EXEC_ALGOPXY enables this step; 0 logs SKIP.
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_ALGOPXY")) == 0)
                {
                    mdlCom.clsLog.Write("EXEC_ALGOPXY = SKIP " + mdlCom.NowDateTime());
                    return;
                }
                mdlCom.clsLog.Write("------------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  Algopxy.dbf                                          ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("------------------------------------------------------------------------------------");
                
                //-----------------------------------------------------------
                StreamReader sr_of_login = new System.IO.StreamReader(mdlCom.gstrDrsDir + "\\win3\\File.tbl", System.Text.Encoding.GetEncoding("Shift-JIS"));
                strFile = "";
                // Keeps the first File.tbl line that names algopxy.dbf or contains \*.dbf,
                // whichever comes first; strFile stays empty when neither appears.
                while (sr_of_login.Peek() > -1)
                {
                    strFile_Tem = sr_of_login.ReadLine();
                    if (Strings.InStr(Strings.LCase(strFile_Tem), "algopxy.dbf", CompareMethod.Binary) != 0)
                    {
                        strFile = strFile_Tem;
                        break;
                    }
                    else if (Strings.InStr(Strings.LCase(strFile_Tem), "\\*.dbf", CompareMethod.Binary) != 0 && String.CompareOrdinal(strFile, "") == 0)
                    {
                        strFile = strFile_Tem;
                        break;
                    }
                }
                sr_of_login.Close();
                mdlCom.clsLog.Write("File.tbl = " + strFile);

                strAlgopxyTable = "";
                // Example: #define \odbc\*.dbf gives oracle table, #define \\srv\drs\dbf\*.dbf
                // gives server dbf, and a line with neither prefix, or no line at all, gives local
                // dbf.
                if (Strings.InStr(Strings.LCase(strFile), "#define \\odbc", CompareMethod.Binary) == 0)
                {
                    if (Strings.InStr(Strings.LCase(strFile), "#define \\\\", CompareMethod.Binary) == 0)
                    {
                        strAlgopxyTable = "local dbf";
                    }
                    else
                    {
                        strAlgopxyTable = "server dbf";
                    }
                }
                else
                {
                    strAlgopxyTable = "oracle table";
                }

                liUseODBC = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsIniFile.ReadIni("dbman", "UseODBC", mdlCom.gstrDrsDir + "\\win3\\drs.ini")));
                if (liUseODBC == 1 && String.CompareOrdinal(strAlgopxyTable, "local dbf") == 0 && Strings.InStr(Strings.LCase(strFile), "#define \\\\", CompareMethod.Binary) != 0)
                {
                    strAlgopxyTable = "oracle server dbf";
                }
                mdlCom.clsLog.Write("Refer    = " + strAlgopxyTable);

                strDbfPath = mdlCom.clsSystemIO.GetFiletblCommonName();

                // A local table keeps its marker in the DRS folder; otherwise the marker goes to
                // the shared path, and an empty shared path ends the step with NG.
                if (String.CompareOrdinal(strAlgopxyTable, "local dbf") == 0) {
                    filepath = mdlCom.gstrDrsDir + "\\$algopxy201604.log" ;
                }else{
                    if (String.CompareOrdinal(strDbfPath, "") != 0){
                        filepath = strDbfPath + "\\$algopxy201604.log";
                    }else {
                        mdlCom.clsLog.Write("ALGOPXY.DBF追加 = NG (共有先取得不可のため)" + mdlCom.NowDateTime());
                        return;
                    }
                }
                // An existing marker means this work was already done for this folder or share, so
                // nothing runs.
                if (clsSystemIO.Exists(filepath, 0)) {
                    mdlCom.clsLog.Write("ALGOPXY.DBF追加 = SKIP (ログファイル" + filepath + "ありのため)" + mdlCom.NowDateTime());
                    mdlCom.clsLog.Write(("-------------------------------------------------------------------------------"));
                    return;
                }

                // The empty marker is written before any table work starts.
                StreamWriter sw_of_login = new System.IO.StreamWriter(filepath, false, System.Text.Encoding.GetEncoding("shift_jis"));
                sw_of_login.Close();
                mdlCom.clsLog.Write("ログファイル作成 : " + filepath + mdlCom.NowDateTime());

                //-----------------------------------------------------------
                //algopxy.dbfが存在し、正常になっているか調べる
                strBuff = "";
                // Each script is a setlog line, one command and exit, written in shift_jis to a $
                // file in win3 and run through clsSystemIO.ExecM16Uti32 by file name. That method
                // differs from this module's ExecM16Uti32, which takes command text.
                strBuff += "setlog $splist_algopxy.log\r\n";
                strBuff += "sp_list algopxy.dbf " + mdlCom.gstrDrsDir + "\\dbf\\$algopxy_check.scm " + mdlCom.gstrDrsDir + "\\dbf\\$algopxy_check.txt\r\n";
                strBuff += "exit";

                strFile = mdlCom.gstrDrsDir + "\\win3\\$splist_algopxy_check.txt";

                sw_of_login = new System.IO.StreamWriter(strFile, false, System.Text.Encoding.GetEncoding("shift_jis"));
                sw_of_login.Write(strBuff);
                sw_of_login.Close();
                mdlCom.clsSystemIO.ExecM16Uti32(Path.GetFileName(strFile));

                // If sp_list wrote no listing, this read throws, and the catch deletes the marker.
                sr_of_login = new System.IO.StreamReader(mdlCom.gstrDrsDir + "\\dbf\\$algopxy_check.txt", System.Text.Encoding.GetEncoding("Shift-JIS"));
                strBuff = sr_of_login.ReadToEnd();
                sr_of_login.Close();

                // Both bg16 and bn16 must appear in the lower-cased listing for the table to count
                // as already updated.
                if (!(Strings.InStr(Strings.LCase(strBuff), "bg16", CompareMethod.Binary) == 0) & !(Strings.InStr(Strings.LCase(strBuff), "bn16", CompareMethod.Binary) == 0))
                {
                    //設定ありなら修正済みのためスキップ
                    mdlCom.clsLog.Write("ALGOPXY.DBF追加 = SKIP （データありのため）" + mdlCom.NowDateTime());
                    mdlCom.clsLog.Write(("-------------------------------------------------------------------------------"));
                    return;
                }

                //-----------------------------------------------------------
                if (!Directory.Exists(mdlCom.gstrBackupDir + "\\dbf"))
                {
                    // The backup's dbf folder is created first so that dbcpy has a target.
                    Directory.CreateDirectory(mdlCom.gstrBackupDir + "\\dbf");
                }

                //dbcpy 
                strBuff = "";
                strBuff += "setlog $dbcpy_algopxy.log\r\n";
                // dbcpy copies algopxy.dbf to ALGOPXY.DBF in the backup's dbf folder before any
                // change.
                strBuff += "dbcpy algopxy.dbf " + mdlCom.gstrBackupDir + "\\dbf\\ALGOPXY.DBF\r\n";
                strBuff += "exit";

                strFile = mdlCom.gstrDrsDir + "\\win3\\$dbcpy_algopxy.txt";
                StreamWriter sw = new StreamWriter(strFile, false, Encoding.GetEncoding("shift_jis"));
                sw.Write(strBuff);
                sw.Close();
                mdlCom.clsSystemIO.ExecM16Uti32(Path.GetFileName(strFile));

                strBuff = "";
                strBuff += "setlog $dbupdate_algopxy.log\r\n";
                // dbupdate reads dbf\$algopxy.dbf from the DRS folder with the PAPER+LABEL
                // argument, then yndxmak runs on algopxy.dbf and algopxy.ndx with paper and label;
                // the scripts run in this order.
                strBuff += "dbupdate -A algopxy.dbf algopxy.ndx " + mdlCom.gstrDrsDir + "\\dbf\\$algopxy.dbf PAPER+LABEL\r\n";
                strBuff += "exit";

                strFile = mdlCom.gstrDrsDir + "\\win3\\$dbupdate_algopxy.txt";
                StreamWriter sw_of_login1 = new StreamWriter(strFile, false, Encoding.GetEncoding("shift_jis"));
                sw_of_login1.Write(strBuff);
                sw_of_login1.Close();
                mdlCom.clsSystemIO.ExecM16Uti32(Path.GetFileName(strFile));

                strBuff = "";
                strBuff += "setlog $yndxmak_algopxy.log\r\n";
                strBuff += "yndxmak algopxy.dbf algopxy.ndx  paper label\r\n";
                strBuff += "exit";

                strFile = mdlCom.gstrDrsDir + "\\win3\\$yndxmak_algopxy.txt";
                StreamWriter sw_of_login2 = new StreamWriter(strFile, false, Encoding.GetEncoding("shift_jis"));
                sw_of_login2.Write(strBuff);
                sw_of_login2.Close();
                mdlCom.clsSystemIO.ExecM16Uti32(Path.GetFileName(strFile));

                //-----------------------------------------------------------
                //algopxy.dbfが存在し、正常になっているか調べる
                strBuff = "";
                strBuff += "setlog $splist_algopxy.log\r\n";
                strBuff += "sp_list algopxy.dbf " + mdlCom.gstrDrsDir + "\\dbf\\$algopxy_check.scm " + mdlCom.gstrDrsDir + "\\dbf\\$algopxy_check.txt\r\n";
                strBuff += "exit";

                strFile = mdlCom.gstrDrsDir + "\\win3\\$splist_algopxy_check.txt";

                StreamWriter sw_of_login3 = new StreamWriter(strFile, false, Encoding.GetEncoding("shift_jis"));
                sw_of_login3.Write(strBuff);
                sw_of_login3.Close();
                mdlCom.clsSystemIO.ExecM16Uti32(Path.GetFileName(strFile));

                StreamReader sr_of_login1 = new System.IO.StreamReader(mdlCom.gstrDrsDir + "\\dbf\\$algopxy_check.txt", System.Text.Encoding.GetEncoding("Shift-JIS"));
                strBuff = sr_of_login1.ReadToEnd();
                sr_of_login1.Close();

                // The same listing test decides OK. On NG, the marker is removed and ExecAlgopxy
                // is appended to gstrErr, so the next run repeats the whole step.
                if (!(Strings.InStr(Strings.LCase(strBuff), "bg16", CompareMethod.Binary) == 0) & !(Strings.InStr(Strings.LCase(strBuff), "bn16", CompareMethod.Binary) == 0))
                {
                    mdlCom.clsLog.Write("ALGOPXY.DBF追加 = OK" + mdlCom.NowDateTime());
                }
                else {
                    if (clsSystemIO.Exists(filepath, 0))
                    {
                        try
                        {
                            File.Delete(filepath);
                        }
                        catch (Exception ex)
                        {
                            //ignore
                        }
                    }
                    mdlCom.clsLog.Write("ALGOPXY.DBF追加 = NG" + mdlCom.NowDateTime());
                    mdlCom.gstrErr += ",ExecAlgopxy()," ;
                }
                mdlCom.clsLog.Write("-------------------------------------------------------------------------------");
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                //エラー時はファイルを消しておく
                if (clsSystemIO.Exists(filepath, 0))
                {
                    // On an exception, the marker is also deleted before the message is shown.
                    File.Delete(filepath);
                }

                mdlCom.clsMsg.Show(ex.Message, "Main.ExecAlgopxy()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
            }
        }

        /// <summary>
        /// Runs the master patch program named by RUNMASPATCH_EXE_FILE once per version for each
        /// DRS folder or share. It needs gstrExcelVer, a missing UPDAGENT marker and two
        /// confirmations; then it restarts DBMAN32 in a way set by UseODBC, waits, runs the patch
        /// and copies RunMaspatch.log in. It returns false when it stops at the switch, a dialog or
        /// an existing marker, or on an exception.
        /// </summary>
        private static bool ExecRunmaspatch()
        {
            const string constworkinfo = "UPDAGENT";
            // After DBMAN32 is started with /M, dbg.txt is polled for this text, compared in lower
            // case.
            const string constexebadcmdnotfind = "dbman32.exe:";
            bool functionReturnValue = false;

            try
            {
                int i;
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_RUNMASPATCH")) == 0)
                {
                    mdlCom.clsLog.Write("EXEC_RUNMASPATCH = SKIP " + mdlCom.NowDateTime());
                    return functionReturnValue;
                }
                else
                {
                    string filepath;
                    string[] tempfile;
                    string filein;
                    string Args;
                    string[] path_array;
                    string path;
                    string logfilepath;
                    StreamWriter sw;
                    int i_login1;
                    Process p;
                    StreamReader sr;
                    string buf;
                    Process p2;
                    string yndxmakfilepath;
                    string yndxmakfile;
                    StreamReader sr_of_login;
                    string buf_of_login;

                    mdlCom.clsLog.Write("");

                    mdlCom.clsLog.Write("EXEC_RUNMASPATCH = START " + mdlCom.NowDateTime());

                    // When CheckOffice found no version, the else branch shows a notice instead of
                    // running the patch.
                    if (String.CompareOrdinal(gstrExcelVer, "") != 0)
                    {
                        int liResult;
                        liResult = 0;

                        string strfilepath;
                        string strbuf;

                        //マスタ共通パスが存在する場合は共通を優先
                        strbuf = Strings.Trim(mdlCom.clsSystemIO.GetFiletblCommonName());
                        // An unreachable share is taken as none, so the marker and the questions
                        // below use the drs folder.
                        if (String.CompareOrdinal(strbuf, "") != 0 && !Directory.Exists(strbuf)) strbuf = "";
                        // Example: INSTALLER_VERSION 105 gives UPDAGENT105.log. It is placed in
                        // the shared path when there is one, otherwise in the DRS folder, so other
                        // machines on the same share find it and skip.
                        strfilepath = constworkinfo + mdlCom.clsXml.ReadInstallerXml("INSTALLER_VERSION") + ".log";

                        //参照先がない場合は\drsを優先
                        if (String.CompareOrdinal(strbuf, "") == 0 | Directory.Exists(strbuf))
                        {
                            if (String.CompareOrdinal(strbuf, "") == 0)
                            {
                                strfilepath = mdlCom.gstrDrsDir + "\\" + strfilepath;
                            }
                            else
                            {
                                strfilepath = strbuf + "\\" + strfilepath;
                            }

                            //既に実行していないかを判定
                            if (!File.Exists(strfilepath))
                            {
                                // A No to the first question, or Cancel on the second, ends the
                                // step with SKIP and false before anything is written.
                                liResult = (int)MessageBox.Show("ファイルの更新が終了しました。引き続きマスタの更新を実行しますか?\r\n別のマシンで実行済みであれば必要ありません。", mdlCom.gstrAppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (liResult == (int) DialogResult.No)
                                {
                                    mdlCom.clsLog.Write("EXEC_RUNMASPATCH = SKIP (Answer = No)" + mdlCom.NowDateTime());
                                    return functionReturnValue;
                                }
                                mdlCom.clsLog.Write("EXEC_RUNMASPATCH = show Message Dialog" + mdlCom.NowDateTime());

                                liResult = (int)MessageBox.Show("マスタ更新を開始します。\r\n更新が完了するまでBRAINSは操作できません。\r\n全台、カルテ記入画面、DBMANを終了してください。\r\nＯＫを押すとDBMANを起動後、マスタ更新を開始します。", mdlCom.gstrAppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if ((liResult == (int)DialogResult.Cancel))
                                {
                                    mdlCom.clsLog.Write("EXEC_RUNMASPATCH = SKIP (Answer = Cancel)" + mdlCom.NowDateTime());
                                    return functionReturnValue;
                                }

                                // The empty marker is created only after both confirmations, and
                                // before DBMAN32 is restarted or the patch is run.
                                using (sw = new StreamWriter(strfilepath, false, Encoding.GetEncoding("shift_jis")))
                                {
                                    ;
                                }
                                mdlCom.clsLog.Write("作成 : " + strfilepath + mdlCom.NowDateTime());
                            }
                            else
                            {
                                mdlCom.clsLog.Write("EXEC_RUNMASPATCH = SKIP (実行済み)" + mdlCom.NowDateTime());
                                return functionReturnValue;
                            }

                        }

                        // Example: tool\RunMaspatch.exe a b splits into the program
                        // gstrDrsDir\tool\RunMaspatch.exe and the arguments a b; each argument is
                        // followed by a space, and Trim removes the last one at launch.
                        Args = mdlCom.clsXml.ReadInstallerXml("RUNMASPATCH_EXE_FILE");
                        tempfile = Args.Split(' ');
                        filein = mdlCom.gstrDrsDir + "\\" + tempfile[0];
                        Args = "";

                        if (Information.UBound(tempfile, 1) > 0)
                        {
                            for (i_login1 = 1; i_login1 <= Information.UBound(tempfile, 1); i_login1++)
                            {
                                Args = Args + tempfile[i_login1] + " ";
                            }
                        }

                        filepath = mdlCom.clsXml.ReadInstallerXml("RUNMASPATCH_XLS_FILE");
                        // The program's folder is rebuilt from every path part but the last:
                        // C:\DRS\tool\RunMaspatch.exe gives \C:\DRS\tool, and Mid(path, 2) drops
                        // the leading backslash before the result becomes the current folder.
                        path_array = filein.Split('\\');//把文件路径储存进数组
                        path = "";
                        int len;
                        len = path_array.Length - 1;
                        for (i = 0; i <= (len - 1); i++)
                        {
                            path = path + "\\" + path_array[i];
                        }
                        path = Strings.Mid(path, 2);//把路径放入path
                        Directory.SetCurrentDirectory(path);
                        //旧バージョンのRecednMasterInstall.vbsを退避して削除
                        if (System.IO.File.Exists(mdlCom.gstrDrsDir + "\\win3\\RecednMasterInstall.vbs"))
                        {
                            // The old RecednMasterInstall.vbs is copied to the backup's win3
                            // folder and then deleted; a failure at either step is ignored, and
                            // the patch still runs.
                            try
                            {
                                File.Copy(mdlCom.gstrDrsDir + "\\win3\\RecednMasterInstall.vbs", mdlCom.gstrBackupDir + "\\win3\\RecednMasterInstall.vbs", true);
                                mdlCom.clsLog.Write("退避 : " + mdlCom.gstrDrsDir + "\\win3\\RecednMasterInstall.vbs → " + mdlCom.gstrBackupDir + "\\win3\\RecednMasterInstall.vbs " + mdlCom.NowDateTime());
                                System.IO.File.Delete(mdlCom.gstrDrsDir + "\\win3\\RecednMasterInstall.vbs");
                                mdlCom.clsLog.Write("削除 : " + mdlCom.gstrDrsDir + "\\win3\\RecednMasterInstall.vbs" + mdlCom.NowDateTime());
                            }
                            catch (Exception ex)
                            {
                                //ignore
                            }
                        }
                        int liUseODBC;
                        liUseODBC = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsIniFile.ReadIni("dbman", "UseODBC", mdlCom.gstrDrsDir + "\\win3\\drs.ini")));

                        if (liUseODBC == 1)
                        {
                            // With UseODBC 1, backupTable copies DRSTBL_INFO to DRSTBL_INFO_bak
                            // before DBMAN32 is restarted in /M mode.
                            backupTable("DRSTBL_INFO");
                            mdlCom.clsLog.Write(mdlCom.gstrDrsDir + "\\win3\\DBMAN32.exe /M");
                            mdlCom.clsSystemDiagnostics.ProcessEnd("DBMAN32.EXE");
                            int i_win = 0;
                            System.Diagnostics.Process pDbman;
                            // The old DBMAN32 is polled every 3 seconds up to 100 times, about
                            // five minutes, after which the method goes on regardless.
                            while (true)
                            {
                                pDbman = null;
                                if (mdlCom.clsSystemDiagnostics.GetProcessesByName("DBMAN32.EXE", ref pDbman))
                                {
                                    Thread.Sleep(3000);
                                    i_win = i_win + 1;
                                    if (i_win >= 100)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            try
                            {
                                // After a 5-second pause, dbg.txt is deleted so the poll below
                                // reads only output from the new /M process; a failed delete is
                                // ignored.
                                Thread.Sleep(5000);
                                if (clsSystemIO.Exists(mdlCom.gstrDrsDir + "\\win3\\dbg.txt", 0))
                                {
                                    File.Delete(mdlCom.gstrDrsDir + "\\win3\\dbg.txt");
                                }
                            }
                            catch (Exception ex)
                            {
                                //ignore
                            }
                            Directory.SetCurrentDirectory(mdlCom.gstrDrsDir + "\\win3");
                            p = Process.Start(mdlCom.gstrDrsDir + "\\win3\\DBMAN32.exe", " /M ");
                            i = 0;
                            // The poll reads dbg.txt every 3 seconds, up to 100 times, and stops
                            // early once the file contains dbman32.exe:.
                            do
                            {
                                if (clsSystemIO.Exists(mdlCom.gstrDrsDir + "\\win3\\dbg.txt", 0))
                                {
                                    using (sr = new StreamReader(mdlCom.gstrDrsDir + "\\win3\\dbg.txt", Encoding.GetEncoding("Shift-JIS")))
                                    {
                                        buf = sr.ReadToEnd();
                                        sr.Close();
                                        if (Strings.InStr(Strings.LCase(buf), constexebadcmdnotfind, CompareMethod.Binary) != 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                Thread.Sleep(3000);
                                i = i + 1;
                            } while (i < 100);
                        }
                        // With UseODBC 0, DBMAN32 is restarted without arguments and given 60
                        // seconds; any other value, 1 included, waits 120 seconds instead.
                        if (liUseODBC == 0)
                        {
                            //ローカル
                            mdlCom.clsLog.Write("DBMAN終了" + mdlCom.NowDateTime());
                            mdlCom.clsSystemDiagnostics.ProcessEnd("DBMAN32.EXE");
                            Thread.Sleep(5000);

                            mdlCom.clsLog.Write("DBMAN起動" + mdlCom.NowDateTime());
                            Directory.SetCurrentDirectory(mdlCom.gstrDrsDir + "\\win3");
                            p2 = Process.Start(mdlCom.gstrDrsDir + "\\win3\\DBMAN32.exe");

                            Thread.Sleep(60000);
                        }
                        else
                        {
                            //ネットワークありなら２分
                            Thread.Sleep(120000);
                        }

                        // When win3\M16_yndxmak.txt is present, it is run through
                        // clsSystemIO.ExecM16Uti32 by file name.
                        yndxmakfilepath = mdlCom.gstrDrsDir + "\\win3\\M16_yndxmak.txt";

                        if (File.Exists(yndxmakfilepath))
                        {
                            yndxmakfile = mdlCom.gstrDrsDir + "\\win3\\" + Path.GetFileName(yndxmakfilepath);
                            mdlCom.clsSystemIO.ExecM16Uti32(Path.GetFileName(yndxmakfile));
                        }

                        // An old RunMaspatch.log beside the patch program is first copied to the
                        // backup and deleted, so the log read after the run comes from this run;
                        // errors here are ignored.
                        logfilepath = path + "\\RunMaspatch.log";

                        if (clsSystemIO.Exists(logfilepath, 0))
                        {
                            if (!Directory.Exists(mdlCom.gstrBackupDir + "\\win3"))
                            {
                                Directory.CreateDirectory(mdlCom.gstrBackupDir + "\\win3");
                            }
                            try
                            {
                                File.Copy(logfilepath, mdlCom.gstrBackupDir + "\\win3\\RunMaspatch.log", true);
                                mdlCom.clsLog.Write("  退避： " + logfilepath + " → " + mdlCom.gstrBackupDir + "\\win3\\RunMaspatch.log " + mdlCom.NowDateTime());
                                File.Delete(logfilepath);
                            }
                            catch (Exception ex)
                            {
                                //ignore
                            }
                        }
                        mdlCom.clsLog.Write(filein + " " + Strings.Trim(Args));
                        // The patch starts with the trimmed arguments and is waited for, so its
                        // log is complete before it is read.
                        p = Process.Start(filein, Strings.Trim(Args));
                        p.WaitForExit();

                        {
                            if (clsSystemIO.Exists(logfilepath, 0))
                            {
                                using (sr_of_login = new StreamReader(logfilepath, Encoding.GetEncoding("Shift-JIS")))
                                {
                                    buf_of_login = sr_of_login.ReadToEnd();
                                    sr_of_login.Close();
                                    mdlCom.clsLog.Write(buf_of_login);
                                }
                            }
                        }


                    }
                    else
                    {
                        // Without gstrExcelVer, the user is told to run the patch on another
                        // machine, and the step still ends with END and true.
                        MessageBox.Show("ファイルの更新が終了しました。\r\nこのPCにはExcelがインストールされていないため、マスタ更新は実行できませんでした。\r\nExcelがインストールされているPCでマスタ更新を実行して下さい。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mdlCom.clsLog.Write("EXEC_RUNMASPATCH = SKIP (Excel = Noting)" + mdlCom.NowDateTime());
                    }
                }

                mdlCom.clsLog.Write("EXEC_RUNMASPATCH = END " + mdlCom.NowDateTime());
                mdlCom.ShowMsg("");
                // Reaching this point, including through the no-version branch, returns true.
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecRunmaspatch()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }

            return functionReturnValue;
        }

        /// <summary>
        /// With EXEC_UPDATE_MENU at 1 or more, delegates to clsSystemIO.ExecUpdateMenu; otherwise
        /// it logs SKIP.
        /// </summary>
        private static void ExexUpdateMenu()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_MENU")) >= 1)
                {
                    mdlCom.clsSystemIO.ExecUpdateMenu();
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_UPDATE_MENU = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExexUpdateMenu()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// With EXEC_UPDATE_RecednCheckerxml at 1 or more, delegates to
        /// clsSystemIO.ExexUpdateRecednCheckerxml; otherwise it logs SKIP.
        /// </summary>
        private static void ExexUpdateRecednCheckerxml()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_RecednCheckerxml")) >= 1)
                {
                    mdlCom.clsSystemIO.ExexUpdateRecednCheckerxml();
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_UPDATE_RecednCheckerxml = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExexUpdateRecednCheckerxml()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// With EXEC_COPY_KEIYOLICENSE at 1 or more, delegates to
        /// clsSystemIO.ExexCopyeKeiyoLicense; otherwise it logs SKIP.
        /// </summary>
        private static void ExexCopyeLorronixLicense()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_COPY_KEIYOLICENSE")) >= 1)
                {
                    mdlCom.clsSystemIO.ExexCopyeKeiyoLicense();
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_COPY_KEIYOLICENSE = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.EXEC_COPY_KEIYOLICENSE()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Copies one table into the backup's dbf folder through this module's ExecM16Uti32,
        /// creating that folder first.
        /// </summary>
        private static void ExecDBCOPY(string strDbfFileName)
        {
            try
            {
                if (!Directory.Exists(mdlCom.gstrBackupDir + "\\dbf"))
                {
                    Directory.CreateDirectory(mdlCom.gstrBackupDir + "\\dbf");
                }

                object file;
                file = mdlCom.gstrBackupDir + "\\dbf\\" + strDbfFileName;

                mdlCom.clsLog.Write("dbcpy : " + Conversions.ToString(Operators.AddObject(file, mdlCom.NowDateTime())));
                //dbcpy
                string strBuff;
                strBuff = "";
                {
                    strBuff = "";
                    // Example: HOKNAME.DBF gives a setlog line for gstrBackupDir\dbcpy_hokname.log
                    // and the command dbcpy HOKNAME.DBF gstrBackupDir\dbf\HOKNAME.DBF.
                    strBuff += "setlog " + mdlCom.gstrBackupDir + "\\dbcpy_" + Strings.LCase(strDbfFileName).Replace(".dbf", "") + ".log" + "\r\n";
                    strBuff += Conversions.ToString(Operators.AddObject("dbcpy " + strDbfFileName + " ", file)) + "\r\n";
                    strBuff += "exit";
                    // ExecM16Uti32 appends its own exit line, so the script ends with two exit
                    // lines.
                    ExecM16Uti32(strBuff);

                }
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecDBCOPY()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        /// <summary>
        /// Writes the command text plus a final exit line to win3\$M16Argument.txt in shift_jis,
        /// then runs M16UTI32.exe with /e and the file's quoted path, with no window and win3 as
        /// working folder, and waits for it to exit. It returns the started process's Id, or 0 when
        /// any step throws.
        /// </summary>
        public static int ExecM16Uti32(string strCommand)
        {
            int ret = 0;

            try
            {
                strCommand += "\r\n";
                strCommand += "exit";

                object workFile;
                workFile = mdlCom.gstrDrsDir + "\\win3\\$M16Argument.txt";

                StreamWriter strFile;
                // Every call overwrites the same work file, so calls must not overlap.
                strFile = new StreamWriter(Conversions.ToString(workFile), false, Encoding.GetEncoding("shift_jis"));
                strFile.Write(strCommand);
                strFile.Close();

                var psInfo = new ProcessStartInfo();
                psInfo.FileName = mdlCom.gstrDrsDir + "\\win3\\M16UTI32.exe";
                // The path is quoted so that a DRS folder containing spaces stays one argument.
                psInfo.Arguments = Conversions.ToString(Operators.AddObject(Operators.AddObject(" /e \"", workFile), "\""));
                psInfo.CreateNoWindow = true;
                psInfo.WorkingDirectory = mdlCom.gstrDrsDir + "\\win3\\";
                psInfo.WindowStyle = ProcessWindowStyle.Minimized;

                Process p;
                p = Process.Start(psInfo);
                p.WaitForExit();
                ret = p.Id;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecDBCOPY()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
            return ret;
        }

        /// <summary>
        /// For any UseODBC value other than 1, backs up HOKNAME.DBF, runs win3\AddHojikoge2.bat
        /// through ExecBatFile, then runs win3\AddHojikoge2.exe and copies its log in; with UseODBC
        /// 1 it only logs SKIP. It returns true unless something throws.
        /// </summary>
        private static bool ExecAddhojikoge2()
        {
            bool functionReturnValue = false;

            try
            {
                int liUseODBC = (int)Math.Round(mdlCom.ToNumber(mdlCom.clsIniFile.ReadIni("dbman", "UseODBC", mdlCom.gstrDrsDir + "\\win3\\drs.ini")));
                if (liUseODBC == 1)           //oracle
                {
                    mdlCom.clsLog.Write("EXEC_ADDHOJIKOGE2 = SKIP (oracle)" + mdlCom.NowDateTime());
                }
                else
                {
                    ExecDBCOPY("HOKNAME.DBF");

                    string strBatFiles, strExecFile, strLogFile;
                    strBatFiles = @"win3\AddHojikoge2.bat";
                    strExecFile = mdlCom.gstrDrsDir + @"\win3\AddHojikoge2.exe";
                    strLogFile = mdlCom.gstrDrsDir + @"\win3\AddHojikoge2.log";

                    mdlCom.clsLog.Write("");
                    mdlCom.clsLog.Write("BAT_ADDHOJIKOGE2_FILES = START " + mdlCom.NowDateTime());
                    mdlCom.clsSystemIO.ExecBatFile(strBatFiles, "", 0);
                    mdlCom.clsLog.Write("BAT_ADDHOJIKOGE2_FILES = END   " + mdlCom.NowDateTime());

                    mdlCom.clsLog.Write("EXEC_ADDHOJIKOGE2 = START " + mdlCom.NowDateTime());

                    // The current folder is set to win3 before the program starts, so that is the
                    // folder it runs in.
                    Directory.SetCurrentDirectory(mdlCom.gstrDrsDir + @"\win3");
                    Process p = Process.Start(strExecFile);
                    p.WaitForExit();
                    if (clsSystemIO.Exists(strLogFile, 0))
                    {
                        string strTemp;
                        StreamReader sr = new StreamReader(strLogFile, Encoding.GetEncoding("Shift-JIS"));
                        strTemp = sr.ReadToEnd();
                        sr.Close();
                        mdlCom.clsLog.Write(strTemp);
                    }

                    mdlCom.clsLog.Write("EXEC_ADDHOJIKOGE2 = END   " + mdlCom.NowDateTime());
                }
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecAddhojikoge2()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }

            return functionReturnValue;
        }

        private static void ExecCopySystem()
        {
            try
            {
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_COPY")) == 1)
                {
                    mdlCom.clsSystemIO.ExecCopyFileSystem(mdlCom.gstrCdDrive + "Files\\system", "");
                }
                else
                {
                    mdlCom.clsLog.Write("EXEC_COPY = SKIP " + mdlCom.NowDateTime());
                }
                mdlCom.ShowMsg("");
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "Main.ExecCopy2()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "");
            }
        }

        //---------------------------------------------------------------------------
        //
        // テーブル退避
        // @param string strTableName
        //---------------------------------------------------------------------------
        private static void backupTable(string strTableName)
        {
            //テーブル名が空の場合
            if (String.CompareOrdinal(Strings.Trim(strTableName), "") == 0) return;

            //退避テーブル名
            object tableName = Strings.Trim(strTableName) + "_bak";

            //DB接続
            System.Data.OleDb.OleDbConnection cn = mdlCom.clsUpdateServer.CreateOraOleDbConnection();

            //■□■□■□■□■□■□■□■□■□■□
            //■退避テーブル削除
            //■□■□■□■□■□■□■□■□■□■□
            System.Data.OleDb.OleDbCommand cmd = null;
            // The backup is named after the table plus _bak; for DRSTBL_INFO the statements are
            // drop table DRSTBL_INFO_bak and create table DRSTBL_INFO_bak as select * from
            // DRSTBL_INFO.
            string sql = "";
            try
            {
                // The old backup is dropped first so the create below does not fail on an existing
                // name; when there is no such table, the drop throws and the error is ignored.
                sql = Conversions.ToString(Operators.AddObject("drop table ", tableName));
                cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                mdlCom.clsLog.Write(sql);
            }
            catch (Exception ex)
            {
                //テーブル、シーケンスが存在しない場合、エラーになるが無視
            }

            //■□■□■□■□■□■□■□■□■□■□
            //■テーブル退避
            //■□■□■□■□■□■□■□■□■□■□
            try
            {
                sql = "";
                // A failed create is also ignored; only statements that ran are logged.
                sql = Conversions.ToString(Operators.AddObject(sql, Operators.AddObject("create table ", tableName)));
                sql = sql + " as select * from " + Strings.Trim(strTableName);
                cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                mdlCom.clsLog.Write(sql);
            }
            catch (Exception ex)
            {
                //ignore
            }

            //DB切断
            cn.Close();
            // The connection from clsUpdateServer.CreateOraOleDbConnection is closed and disposed
            // after both statements.
            cn.Dispose();
        }

        /// <summary>
        /// 保険転送PG用 A_HOKEN_NAMEテーブルの更新(108追加)
        /// </summary>
        /// <remarks>
        /// 新規項目対応
        /// </remarks>
        /// <return>なし</return>
        private static void UpdateA_HOKEN_NAME()
        {
            // Every error in this method is swallowed, so the update goes on whether or not the
            // table could be checked.
            try
            {
                // The program folder is looked for under Program Files and then Program Files
                // (x86); if neither exists, or DataFile.mdb is missing, the method returns at
                // once.
                string targetDir = "C:\\Program Files\\TransHokenB2A";
                bool exists = false;
                exists = System.IO.Directory.Exists(targetDir);

                //64bitの場合、フォルダ名が異なるため再チェック
                if (!exists)
                {
                    targetDir = "C:\\Program Files (x86)\\TransHokenB2A";
                    exists = System.IO.Directory.Exists(targetDir);
                }

                //保険転送エンジン自体がインストールされていない場合
                //ここで処理を抜けておけば、以降の処理は実行されない
                if (!exists)
                {
                    return;
                }

                string mdbFile = targetDir + "\\DataFile.mdb";
                if (!File.Exists(mdbFile))
                {
                    return;
                }

                string strCon;
                // The .mdb path is quoted inside the Jet OLE DB connection string.
                strCon = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=""" + mdbFile + @""";";

                //AccessのオブジェクトへのConnection
                OleDbConnection cnRcp = new OleDbConnection();
                cnRcp.ConnectionString = strCon;
                cnRcp.Open();

                //AccessのオブジェクトへのSQL実行結果
                OleDbCommand cmdRcp = null;
                OleDbDataReader drdRcp = null;

                //SQL
                string sql = "";
                string strUSER = "";
                string strPASS = "";
                string strServerName = "";

                //環境情報の取得
                sql = "";
                sql += " select *";
                sql += "   from 環境";

                cmdRcp = cnRcp.CreateCommand();
                cmdRcp.CommandText = sql;
                drdRcp = cmdRcp.ExecuteReader();

                // Only the first row of the 環境 table is read for server, user and password; if any
                // of the three is empty, nothing more is done.
                if (drdRcp.Read())
                {
                    strServerName = Strings.Trim(drdRcp["サーバー名"].ToString());
                    strUSER = Strings.Trim(drdRcp["ユーザー名"].ToString());
                    strPASS = Strings.Trim(drdRcp["パスワード"].ToString());
                }
                drdRcp.Close();
                cmdRcp.Dispose();


                //環境情報が存在しない為、SKIP
                if (String.CompareOrdinal(strServerName, "") == 0 | String.CompareOrdinal(strUSER, "") == 0 | String.CompareOrdinal(strPASS, "") == 0)
                {
                    return;
                }

                //本機能の実装以前に
                //同一型番を投入してしまった場合は、
                //更新バッチが正常に終了しませんが
                //ダウンロードCDから読み込み直してもらう判断とした

                //判定用クエリ実行
                exists = false;

                //OracleのオブジェクトへのConnection
                OleDbConnection cnOracle;
                cnOracle = new OleDbConnection();

                // The three values read from the .mdb form the OraOLEDB.Oracle connection string.
                strCon = @"Provider=OraOLEDB.Oracle;Data Source=" + strServerName + @";User ID=" + strUSER + @";PassWord=" + strPASS;
                cnOracle.ConnectionString = strCon;
                cnOracle.Open();

                //判定用クエリ
                sql = "";
                sql += " select *";
                sql += "   from A_HOKEN_NAME";
                sql += "  where HO_SYURUI = 108";
                cmdRcp = cnOracle.CreateCommand();
                cmdRcp.CommandText = sql;
                drdRcp = cmdRcp.ExecuteReader();

                // HasRows tells whether any A_HOKEN_NAME row has HO_SYURUI 108; the row is
                // inserted only when none does, so a second run adds nothing.
                exists = drdRcp.HasRows;
                drdRcp.Close();
                cmdRcp.Dispose();


                if (!exists)
                {
                    //追加用クエリ
                    sql = "";
                    sql += " insert into A_HOKEN_NAME";
                    sql += " (HO_SYURUI,HO_NUM,NAME) values (108,54,'難病特定疾患')";
                    cmdRcp = cnOracle.CreateCommand();
                    cmdRcp.CommandText = sql;
                    cmdRcp.ExecuteNonQuery();
                    cmdRcp.Dispose();

                    mdlCom.clsLog.Write("保険転送PG対応");
                    // The log gets the provider, server and user but not the password, followed by
                    // the insert statement.
                    mdlCom.clsLog.Write("  " + @"Provider=OraOLEDB.Oracle;Data Source=" + strServerName + @";User ID=" + strUSER);
                    mdlCom.clsLog.Write("  " + sql);

                }

                //Connectionクローズ
                cnOracle.Close();
                cnOracle.Dispose();
            }
            catch (Exception ex)
            {
                //エラーを無視
            }
        }
    }
}
