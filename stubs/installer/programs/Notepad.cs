// Stand-in for Notepad, which the Installer starts to show its log ("Notepad FILE", Shift-JIS) and
// GetuGamen starts to show getugamen.err (Process.Start("Notepad", file), in the system encoding).
// Shows the text file read-only in a window: read in the system encoding when it is valid there,
// else as Shift-JIS. Built by Installer.csproj beside its script "Notepad", which lets the name be
// found on the PATH as notepad.exe is on Windows, and by stubs/programs/notepad for GetuGamen.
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
            Text = File.Exists(file) ? Read(file).Replace("\r\n", "\n").Replace("\n", "\r\n") : "",
        };
        var form = new Form { Text = (file == "" ? "無題" : Path.GetFileName(file)) + " - メモ帳", ClientSize = new Size(640, 480) };
        form.Controls.Add(text);
        Application.Run(form);
    }

    static string Read(string file)
    {
        try
        {
            return File.ReadAllText(file, Encoding.GetEncoding(Encoding.Default.CodePage,
                EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback));
        }
        catch (DecoderFallbackException)
        {
            return File.ReadAllText(file, Encoding.GetEncoding("shift_jis"));
        }
    }
}
