/*
 * Keeps one installer log file in Shift_JIS and copies each line into the txtLog box on frmMain.
 * Create deletes any earlier file and writes a header that holds the installer version and a start
 * time. Write appends one line per call and opens and closes the file each time. Close either
 * writes a footer and moves the file, marked read-only, to Installer<version>.log under
 * mdlCom.gstrDrsDir, or deletes the file. Create must run before Write, and Close comes last
 * because it changes gstrInstallerLogFileName. Errors are reported through mdlCom.clsMsg.Show,
 * which itself writes to the log through Write.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Installer
{
    public class clsLog
    {
        /// <summary>
        /// The system folder path plus a separator; only its drive root is used, in the
        /// constructor.
        /// </summary>
        private DirectoryInfo hDirInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar);
        private DirectoryInfo hRootInfo;

        public string gstrInstallerLogFileName;

        public clsLog()
        {
            hRootInfo = hDirInfo.Root; 
            // The root's FullName already ends with a separator, so a system folder of
            // C:\Windows\system32 gives C:\Installer.log.
            gstrInstallerLogFileName = hRootInfo.FullName + @"Installer.log";
        }

        public void Create()
        {
            StreamWriter hSw = null;
            try
            {
                if (clsSystemIO.Exists(gstrInstallerLogFileName, 0))
	            {
		            // Read-only is cleared only when the attributes are exactly ReadOnly plus
		            // Archive, because File.Delete fails on a read-only file; XOR removes just
		            // that flag.
		            if (File.GetAttributes(gstrInstallerLogFileName) == (FileAttributes.ReadOnly | FileAttributes.Archive)) 
	                {
		                File.SetAttributes(gstrInstallerLogFileName,File.GetAttributes(gstrInstallerLogFileName) ^ FileAttributes.ReadOnly);
	                }
		            File.Delete(gstrInstallerLogFileName);
	            }
	            // The false argument overwrites rather than appends, and this file is what every
	            // later Write call appends to.
	            hSw = new StreamWriter(gstrInstallerLogFileName,false,Encoding.GetEncoding("shift_jis"));
	            hSw.WriteLine( "-----------------------------------------------------------------------");
	            hSw.WriteLine( "Installer ログファイル                                                 ");
	            hSw.WriteLine( "                                                     (株)jaltebex");
	            hSw.WriteLine( "　バージョン　：　" + mdlCom.clsXml.ReadInstallerXml("INSTALLER_VERSION"));
	            hSw.WriteLine( "");
	            hSw.WriteLine( "-----------------------------------------------------------------------");
	            hSw.WriteLine( "");
	            hSw.WriteLine( "[START]");
	            hSw.WriteLine(mdlCom.NowDateTime());
	            hSw.Close();
            }
            catch (Exception ex)
            {
                // With blnError true, the message box appears, the error is logged, and the
                // closing steps in clsMsg.Show run.
                mdlCom.clsMsg.Show(ex.Message, "clsLog.Create()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
            finally
            {
                if ((hSw != null))
	            {
		            hSw.Dispose(); 
	            }
            }
        }

        public void Write(string strValue)
        {
            StreamWriter hSw = null;
            try
            {
                // Append mode creates the file if it is missing, so Write works even if Create
                // failed.
                hSw = new StreamWriter(gstrInstallerLogFileName, true, Encoding.GetEncoding("shift_jis"));
                hSw.WriteLine(strValue);
                // The leading line break puts each entry on its own line in the text box.
                Installer.My.MyProject.Forms.frmMain.txtLog.AppendText("\r\n" + strValue);
                // Moving the caret to the end and scrolling keeps the newest line in view.
                Installer.My.MyProject.Forms.frmMain.txtLog.SelectionStart = Installer.My.MyProject.Forms.frmMain.txtLog.Text.Length;
                Installer.My.MyProject.Forms.frmMain.txtLog.ScrollToCaret();
                // Pumps pending window messages so that the form repaints between steps of a long
                // install.
                Application.DoEvents();
                hSw.Close();
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsLog.Write()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
            finally
            {
                if ((hSw != null))
                {
                    hSw.Dispose();
                }
            }
        }

        /// <summary>
        /// An empty strKbn finishes the log and keeps it; any other value deletes it without a
        /// footer.
        /// </summary>
        public void Close(string strKbn = "")
        {
            try
            {
                if (string.IsNullOrEmpty(strKbn))
                {
                    // These lines go through mdlCom.clsLog rather than this instance, so they land
                    // in whatever file that object points to.
                    mdlCom.clsLog.Write("");
                    mdlCom.clsLog.Write("[E N D]");
                    mdlCom.clsLog.Write("");

                    string strKanja = mdlCom.clsSystemIO.getHomedat(1);

                    mdlCom.clsLog.Write("-----------------------------------------------------------------------");
                    mdlCom.clsLog.Write("  医療機関:       " + strKanja);
                    mdlCom.clsLog.Write("  コンピュータ名: " + System.Net.Dns.GetHostName());
                    mdlCom.clsLog.Write("-----------------------------------------------------------------------");
                    string strVersion = mdlCom.clsXml.ReadInstallerXml("INSTALLER_VERSION");
                    // With a version of 1.2, the target is gstrDrsDir + \Installer1.2.log; any
                    // earlier copy is removed first because File.Move fails when the destination
                    // exists.
                    if (clsSystemIO.Exists(mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log", 0))
                    {
                        // Read-only is cleared whether or not Archive is also set, before the
                        // delete.
                        if (File.GetAttributes(mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log") == (FileAttributes.ReadOnly | FileAttributes.Archive) |
                            File.GetAttributes(mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log") == FileAttributes.ReadOnly)
                        {
                            File.SetAttributes(mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log",
                                File.GetAttributes(mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log") ^ FileAttributes.ReadOnly);
                        }
                        File.Delete(mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log");
                    }
                    File.Move(gstrInstallerLogFileName, mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log");
                    // Later calls on this object now use the moved file.
                    gstrInstallerLogFileName = mdlCom.gstrDrsDir + @"\Installer" + strVersion + ".log";
                    // OR adds read-only and keeps the other attributes.
                    File.SetAttributes(gstrInstallerLogFileName,(File.GetAttributes(gstrInstallerLogFileName) | FileAttributes.ReadOnly));
                }
                else
                {
                    if (File.GetAttributes(gstrInstallerLogFileName) == (FileAttributes.ReadOnly | FileAttributes.Archive) |
                        File.GetAttributes(gstrInstallerLogFileName) == FileAttributes.ReadOnly)
                    {
                        File.SetAttributes(gstrInstallerLogFileName, File.GetAttributes(gstrInstallerLogFileName) ^ FileAttributes.ReadOnly);
                    }
                    File.Delete(gstrInstallerLogFileName);
                }
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsLog.Close()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
        }
    }
}
