// Stand-in for cmd.exe, only as the Installer uses it: "cmd /c FILE.bat" runs a batch file
// line by line. Knows echo, rem, copy, del and exit; any other line starts the program it
// names (a "\" in a path is a separator; NAME without extension also finds NAME.exe) with the
// rest of the line as arguments, and waits for it. Output goes to standard output.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

class Cmd
{
    static string MapPath(string path)
    {
        return path.Trim('"').Replace('\\', '/');
    }

    static int Main(string[] args)
    {
        if (args.Length < 2 || args[0].ToLower() != "/c") { Console.Error.WriteLine("usage: cmd /c FILE.bat"); return 1; }
        int rc = 0;
        foreach (string raw in File.ReadAllLines(MapPath(args[1]), Encoding.GetEncoding("shift_jis")))
        {
            string line = raw.Trim();
            if (line.StartsWith("@")) line = line.Substring(1);
            string lower = line.ToLower();
            if (line == "" || lower == "echo off" || lower.StartsWith("rem") || line.StartsWith("::")) continue;
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string command = parts[0].ToLower();
            try
            {
                if (command == "exit") break;
                if (command == "echo") { Console.WriteLine(line.Substring(4).Trim()); continue; }
                if (command == "copy")
                {
                    string dst = MapPath(parts[parts.Length - 1]);
                    string src = MapPath(parts[parts.Length - 2]);
                    if (Directory.Exists(dst)) dst = Path.Combine(dst, Path.GetFileName(src));
                    File.Copy(src, dst, true);
                    Console.WriteLine("        1 個のファイルをコピーしました。");
                    continue;
                }
                if (command == "del") { File.Delete(MapPath(parts[parts.Length - 1])); continue; }

                string program = MapPath(parts[0]);
                if (!File.Exists(program) && File.Exists(program + ".exe")) program += ".exe";
                var psi = new ProcessStartInfo(program, line.Substring(parts[0].Length).Trim()) { UseShellExecute = false };
                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit();
                    rc = p.ExitCode;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(line + " : " + ex.Message);
                rc = 1;
            }
        }
        return rc;
    }
}
