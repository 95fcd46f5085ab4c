// Stand-in for Notepad: shows the text file named on the command line (in the system encoding, as the DRS
// programs write it) in a window, as GetuGamen's Process.Start("Notepad", "getugamen.err") expects.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DrsPrograms
{
    static class Notepad
    {
        [STAThread]
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? string.Join(" ", args) : "";
            Form f = new Form();
            f.Text = (file == "" ? "無題" : Path.GetFileName(file)) + " - メモ帳";
            f.Size = new System.Drawing.Size(640, 400);
            TextBox tb = new TextBox();
            tb.Multiline = true;
            tb.ScrollBars = ScrollBars.Both;
            tb.Dock = DockStyle.Fill;
            tb.Text = File.Exists(file) ? File.ReadAllText(file, Encoding.Default).Replace("\r\n", "\n").Replace("\n", "\r\n") : "";
            f.Controls.Add(tb);
            Application.Run(f);
        }
    }
}
