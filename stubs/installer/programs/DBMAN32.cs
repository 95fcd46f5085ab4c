// Stand-in for the DRS database manager DBMAN32.exe. The Installer stops and restarts it
// around the master update and, in /M mode, waits for "dbman32.exe:" in win3\dbg.txt. This
// stand-in writes that line to dbg.txt beside itself and ends.
using System;
using System.IO;

class DbMan32
{
    static void Main(string[] args)
    {
        string dir = Path.GetDirectoryName(Path.GetFullPath(typeof(DbMan32).Assembly.Location));
        File.AppendAllText(Path.Combine(dir, "dbg.txt"), "dbman32.exe: started " + string.Join(" ", args).Trim() + "\r\n");
    }
}
