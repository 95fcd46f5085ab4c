// Stand-in for Notepad, which the Installer starts to show its log ("Notepad FILE"). Shows the
// text file (Shift-JIS, as the Installer writes it) read-only in a window. The script "Notepad"
// beside it lets the name be found on the PATH, as notepad.exe is on Windows.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

class Notepad
{
    [STAThread]
    static void Main(string[] args)
    {
        string file = string.Join(" ", args).Trim().Trim('"').Replace('\\', '/');
        var text = new TextBox
        {
            Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill,
            Text = File.Exists(file) ? File.ReadAllText(file, Encoding.GetEncoding("shift_jis")) : "",
        };
        var form = new Form { Text = Path.GetFileName(file) + " - メモ帳", ClientSize = new Size(640, 480) };
        form.Controls.Add(text);
        Application.Run(form);
    }
}
