// Stand-in for the master-update program that RUNMASPATCH_EXE_FILE names. The Installer starts
// it in its own folder, waits for it and copies RunMaspatch.log from that folder into its log.
// This stand-in checks that the workbook named in its arguments exists and writes that log.
using System;
using System.IO;

class RunMaspatch
{
    static int Main(string[] args)
    {
        string dir = Path.GetDirectoryName(Path.GetFullPath(typeof(RunMaspatch).Assembly.Location));
        string book = args.Length > 0 ? string.Join(" ", args).Trim().Trim('"').Replace('\\', '/') : "";
        bool found = book != "" && File.Exists(Path.Combine(dir, book));
        File.WriteAllText(Path.Combine(dir, "RunMaspatch.log"),
            "RunMaspatch " + book + " : " + (found ? "OK" : "NG (not found)") + "\r\n");
        return found ? 0 : 1;
    }
}
