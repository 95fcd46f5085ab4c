// Stand-in for HoumonShinryoLib, the library that writes the 様式14 visit-care record sheet
// (訪問診療に係る記録書) and keeps the address printed on it. Only the members GetuGamen calls:
// Main.UseExcel, PrinterName, OutputHoumonShinryoKirokusho(WithDate) and IMain.ShowRegistAddress.
// The sheet is written as a CSV file in the current (DRS) folder, and printed on PrinterName
// unless UseExcel is set; the address is kept in houmon14.txt there.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace HoumonShinryoLib
{
    public interface IMain
    {
        void ShowRegistAddress();
    }

    public class Main : IMain
    {
        public static readonly string ADDRESS_FILE = "houmon14.txt";

        public bool UseExcel { get; set; }
        public string PrinterName { get; set; }

        /// <summary>
        /// Writes the sheet of one patient for one month; returns the number of sheets written (1).
        /// </summary>
        public int OutputHoumonShinryoKirokusho(int pidnum, int YYYYMM)
        {
            return Output(pidnum, YYYYMM, "");
        }

        /// <summary>
        /// As OutputHoumonShinryoKirokusho, with the insurance start month and day printed.
        /// </summary>
        public int OutputHoumonShinryoKirokushoWithDate(int pidnum, int YYYYMM, int startTsuki, int startDate)
        {
            return Output(pidnum, YYYYMM, string.Format("{0},{1}", startTsuki, startDate));
        }

        private int Output(int pidnum, int YYYYMM, string start)
        {
            string address = File.Exists(ADDRESS_FILE) ? File.ReadAllText(ADDRESS_FILE, Encoding.Default).Trim() : "";
            string file = string.Format("youshiki14_{0}_{1}.csv", pidnum, YYYYMM);
            File.WriteAllText(file, string.Format("{0},{1},{2},{3},{4}\r\n", pidnum, YYYYMM, start, address,
                UseExcel ? "" : PrinterName), Encoding.Default);
            if (!UseExcel)
            {
                // Printed on the chosen printer (the default one when none is set).
                string text = string.Format("訪問診療に係る記録書(様式14)\n患者番号 {0}\n診療年月 {1}\n開始 {2}\n{3}", pidnum, YYYYMM, start, address);
                using (PrintDocument pd = new PrintDocument())
                using (Font font = new Font(FontFamily.GenericSansSerif, 12))
                {
                    if (!string.IsNullOrEmpty(PrinterName)) pd.PrinterSettings.PrinterName = PrinterName;
                    pd.DocumentName = file;
                    pd.PrintPage += (s, e) => e.Graphics.DrawString(text, font, Brushes.Black, e.PageBounds.Left + 72, e.PageBounds.Top + 72);
                    pd.Print();
                }
            }
            return 1;
        }

        /// <summary>
        /// Asks for the address printed on the sheet and keeps it.
        /// </summary>
        public void ShowRegistAddress()
        {
            using (Form f = new Form())
            {
                f.Text = "様式14 住所登録";
                TextBox tb = new TextBox();
                tb.Dock = DockStyle.Top;
                tb.Text = File.Exists(ADDRESS_FILE) ? File.ReadAllText(ADDRESS_FILE, Encoding.Default).Trim() : "";
                Button ok = new Button();
                ok.Text = "登録";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                f.Controls.Add(tb);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                f.Height = 120;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(ADDRESS_FILE, tb.Text, Encoding.Default);
                }
            }
        }
    }
}
