/*
 * Prints the 様式40 report for one 診療 month through KouseishinTazaiTouyoLib.Main. It first reruns
 * the month-end calculation in 様式40 mode when the checkbox asks for it or when no record exists
 * for that month.
 */
using System;
using System.Windows.Forms;
using KouseishinTazaiTouyoLib;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 様式40(平成28年3月以前)を1か月分集計して印刷します。様式40用のデータがない月は
    /// 月末計算(様式40モード)を先に実行します。
    /// </summary>
    public partial class FormPrintKouseishin2 : Form
    {
        /// <summary>
        /// Passed both to GetuOption.OutHokenTxt and to Funcs.StartHnmain when the recalculation
        /// runs.
        /// </summary>
        private bool bOutHokenTxt;

        public FormPrintKouseishin2(int year, bool bOutHokenTxt)
        {
            InitializeComponent();
            this.bOutHokenTxt = bOutHokenTxt;
            tbYear.Text = year.ToString();
            cbMonth.SelectedIndex = 0;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            int year;
            if (!int.TryParse(tbYear.Text, out year))
            {
                MessageBox.Show("年を入力してください。");
                return;
            }
            // Month index 0 maps to 1 and index 11 to 12; the year is only checked to be an
            // integer.
            DRSTsuki tuki = new DRSTsuki(year, cbMonth.SelectedIndex + 1);
            Main kouseishin = new Main();
            if (cbSaikeisan.Checked || !kouseishin.ExistTazaiRecord(tuki.YYYYMM))
            {
                GetuOption o = new GetuOption();
                o.IsFDMO = true;
                o.ForceGout = true;
                o.Youshiki40Mode = 1;
                o.OutHokenTxt = bOutHokenTxt;
                GetuTmp getuTmp = new GetuTmp();
                // The temporary data is made first, then StartHnmain and StartGetu run in that
                // order.
                getuTmp.MakeGetuTmp(tuki, null, 0, GetuTmp.HnmainMode.HajimeKara, null);
                Funcs.StartHnmain(bOutHokenTxt, true);
                Funcs.StartGetu(ReceptOutMethod.TOUGETSU, o);
            }
            // Printing runs whether or not the recalculation ran.
            kouseishin.PrinterName = DrsIni.Settings.WinAPIPrinterName;
            kouseishin.OutputTazaiTouyoHoukokusho(tuki.YYYYMM);
            MessageBox.Show("集計・印刷が終了しました");
            Close();
        }
    }
}
