// Stand-in for the DRS table utility M16UTI32.exe: "M16UTI32 /e SCRIPT" runs a script of
// utility commands, one a line. Tables are named relative to the DRS dbf folder (..\dbf from
// this program's win3 folder); other paths may use "\". Commands:
//   setlog NAME                 what follows is logged to NAME (in win3 unless a path)
//   dbcpy TABLE DEST            copies the table file to DEST
//   sp_list TABLE SCM TXT       writes the table's field list (name type length decimals,
//                               read from its dBase header) to SCM and its record count to TXT
//   exit                        ends the script
// Index building and data updates (yndxmak, dbupdate, ...) are beyond this stand-in: they
// are logged as not done.
using System;
using System.IO;
using System.Text;

class M16Uti32
{
    static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
    static string win3 = Path.GetDirectoryName(Path.GetFullPath(typeof(M16Uti32).Assembly.Location));
    static string dbf = Path.Combine(Path.GetDirectoryName(win3), "dbf");
    static StreamWriter log;

    static string MapPath(string path, string dir)
    {
        path = path.Trim('"').Replace('\\', '/');
        return Path.IsPathRooted(path) ? path : Path.Combine(dir, path);
    }

    static void Log(string text)
    {
        Console.WriteLine(text);
        if (log != null) log.WriteLine(text);
    }

    static int Main(string[] args)
    {
        if (args.Length < 2 || args[0].ToLower() != "/e") { Console.Error.WriteLine("usage: M16UTI32 /e SCRIPT"); return 1; }
        int rc = 0;
        foreach (string raw in File.ReadAllLines(MapPath(string.Join(" ", args, 1, args.Length - 1), win3), Sjis))
        {
            string[] p = raw.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0) continue;
            string command = p[0].ToLower();
            try
            {
                switch (command)
                {
                    case "exit":
                        if (log != null) log.Close();
                        return rc;
                    case "setlog":
                        if (log != null) log.Close();
                        log = new StreamWriter(MapPath(p[1], win3), false, Sjis);
                        break;
                    case "dbcpy":
                        File.Copy(MapPath(p[1], dbf), MapPath(p[2], dbf), true);
                        Log("dbcpy " + p[1] + " -> " + p[2] + " : OK");
                        break;
                    case "sp_list":
                        SpList(MapPath(p[1], dbf), MapPath(p[2], dbf), MapPath(p[3], dbf));
                        Log("sp_list " + p[1] + " : OK");
                        break;
                    default:
                        Log(raw.Trim() + " : not done (stand-in)");
                        break;
                }
            }
            catch (Exception ex)
            {
                Log(raw.Trim() + " : " + ex.Message);
                rc = 1;
            }
        }
        if (log != null) log.Close();
        return rc;
    }

    // dBase III header: record count at 4, header length at 8, 32-byte field descriptors from 32.
    static void SpList(string table, string scm, string txt)
    {
        byte[] b = File.ReadAllBytes(table);
        int records = BitConverter.ToInt32(b, 4);
        int headerLength = BitConverter.ToUInt16(b, 8);
        var sb = new StringBuilder();
        for (int pos = 32; pos + 32 <= headerLength && b[pos] != 0x0D; pos += 32)
        {
            string name = Encoding.ASCII.GetString(b, pos, 11).TrimEnd('\0');
            sb.AppendLine(name + " " + (char)b[pos + 11] + " " + b[pos + 16] + " " + b[pos + 17]);
        }
        File.WriteAllText(scm, sb.ToString(), Sjis);
        File.WriteAllText(txt, "records " + records + "\r\n", Sjis);
    }
}
