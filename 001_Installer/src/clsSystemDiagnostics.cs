/*
 * Handles processes for the installer: it detects a second running copy, finds a process by name,
 * starts programs with or without waiting, and stops a program. ProcessEnd fills a Process
 * reference through GetProcessesByName, asks that process to close its main window, and kills it
 * if the request fails. Each method catches its own exceptions, reports them through
 * mdlCom.clsMsg.Show and then returns false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace Installer
{
    public class clsSystemDiagnostics
    {
        public clsSystemDiagnostics()
        { }

        /// <summary>
        /// The current process is included in the count, so more than one process with this name
        /// means another copy is running.
        /// </summary>
        public bool PrevInstance()
        {
            string procName = Process.GetCurrentProcess().ProcessName;
            if (Process.GetProcessesByName(procName).Length > 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when at least one process matches. The ref argument receives the last match
        /// and is left unchanged when nothing matches.
        /// </summary>
        public bool GetProcessesByName(string strTarget, [Optional, DefaultParameterValue(null)] ref Process Process)
        {
            bool p = false;
            try
            {
                string strProcessName;
                // InStr is 1-based and returns 0 when there is no dot; for "setup.exe" it returns
                // 6, and Mid(1, 5) gives "setup". Only text before the first dot is kept.
                if (Strings.InStr(strTarget,".",CompareMethod.Binary) == 0)
	            {
                    strProcessName = strTarget; 
	            }
            	else
	            {
                    strProcessName = Strings.Mid(strTarget, 1, (Strings.InStr(strTarget, ".", CompareMethod.Binary) - 1));
	            }
                
                Process[] ProcessArray = System.Diagnostics.Process.GetProcessesByName(strProcessName);
                // Mono lists a program that it runs as mono-sgen: there the process whose command line runs <name>.exe counts too.
                if (ProcessArray.Length == 0 && Path.DirectorySeparatorChar == '/') { ProcessArray = Array.FindAll(System.Diagnostics.Process.GetProcesses(), h => File.Exists("/proc/" + h.Id + "/cmdline") && File.ReadAllText("/proc/" + h.Id + "/cmdline").Split('\0').Any(a => Path.GetFileName(a).Equals(strProcessName + ".exe", StringComparison.OrdinalIgnoreCase))); }
	            // The list of process IDs is built only to test whether any process was found.
	            string processIDStr_Renamed = string.Empty;
	            foreach (Process hProcess in ProcessArray)
	            {
                    processIDStr_Renamed = processIDStr_Renamed + Convert.ToString(hProcess.Id) + Environment.NewLine;
		            // Each pass overwrites the reference, so the last process in the array wins.
		            Process = hProcess;
	            }
	            if (processIDStr_Renamed != string.Empty)
	            {
                    p = true;
	            }
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemDiagnostics.GetProcessesByName()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);     
            }
            return p;
        }

        /// <summary>
        /// Blocks the caller until the started program exits; true means it started and exited,
        /// whatever its exit code.
        /// </summary>
        public bool ProcessStart(string strFileName)
        {
            bool blnRet = false;
            try
            {
                Process p = Process.Start(strFileName);
                p.WaitForExit();
                blnRet = true;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemDiagnostics.ProcessStart()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
            return blnRet;
        }

	    /// <summary>
	    /// Same as ProcessStart, but passes Arg as the command line.
	    /// </summary>
	    public bool ProcessStart2(string strFileName, string Arg = "")
        {
            bool blnRet = false;
            try
            {
                Process p = Process.Start(strFileName, Arg);
                p.WaitForExit();
                blnRet = true;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemDiagnostics.ProcessStart2()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
            return blnRet;
        }
        
        public bool ProcessStartInfo(ProcessStartInfo hPsInfo)
        {
            bool blnRet = false;
            try
            {
                // Does not wait for the started process to exit.
                Process.Start(hPsInfo);
                blnRet = true;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemDiagnostics.ProcessStartInfo()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
            return blnRet;
        }

        /// <summary>
        /// The name is trimmed at the first dot here as well; trimming it again inside
        /// GetProcessesByName has no further effect.
        /// </summary>
        public bool ProcessEnd(string strTarget)
        {
            bool p = false;
            try
            {
                if (Strings.InStr(strTarget,".",CompareMethod.Binary) != 0)
                {
                    strTarget = Strings.Mid(strTarget, 1, (Strings.InStr(strTarget, ".", CompareMethod.Binary) - 1));
                }

                Process hProcess = null;

                // Only one process is stopped per call, the last one found.
                mdlCom.clsSystemDiagnostics.GetProcessesByName(strTarget, ref hProcess);
                if (hProcess != null)
                {
                    // CloseMainWindow returns false when the process has no main window or the
                    // request cannot be sent, so the process is then killed.
                    if (!hProcess.CloseMainWindow())
                    {
                        hProcess.Kill();
                    }

                    hProcess.Close();
                    hProcess.Dispose();
                }
                // Returns true even when no matching process was running.
                p = true;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemDiagnostics.ProcessEnd()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
            return p;
        }
    }
}
