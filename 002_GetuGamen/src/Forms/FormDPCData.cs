/*
 * Dialog that makes a DPC data file for one billing month. The constructor keeps the billing month
 * and the bOutHokenTxt flag, shows the month and the submission month, and fills the output folder
 * from saved settings. The start button checks the input, runs the month-end calculation in DPC
 * data mode, then has the RecDn wrapper write the D or EF file for the following month into that
 * folder. Finally it saves the folder back to the settings.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// DPC施行データ(Dファイル、EFファイル)を作ります。月末計算をDPCデータモード(/Z18、/Z19)で
    /// 実行してから、RecDn で請求月のファイルを出力先に書きます。出力先は position.ini に残します。
    /// </summary>
    public partial class FormDPCData : Form
    {
        private DRSTsuki seikyuNengetsu;
        private bool bOutHokenTxt;

        public FormDPCData(DRSTsuki seikyuNengetsu, bool bOutHokenTxt)
        {
            InitializeComponent();
            this.seikyuNengetsu = seikyuNengetsu;
            this.bOutHokenTxt = bOutHokenTxt;
            // The label always uses the following month as the submission month. The billing month
            // it shows is that following month when Funcs.UseSeikyuNextMonth is set, and
            // seikyuNengetsu itself otherwise; for billing month 3, the label shows submission
            // month 4 and billing month 4 or 3.
            DRSTsuki teishutsu = seikyuNengetsu.NextMonth();
            lSeikyuTsuki.Text = string.Format("請求月：{0}年{1}月({2}年{3}月10日までに提出するデータ)",
                Funcs.UseSeikyuNextMonth ? teishutsu.Year : seikyuNengetsu.Year,
                Funcs.UseSeikyuNextMonth ? teishutsu.Month : seikyuNengetsu.Month,
                teishutsu.Year, teishutsu.Month);
            tbFolder.Text = DrsIni.Settings.DPCDataPath;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = tbFolder.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbFolder.Text = dialog.SelectedPath;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // This check comes before any work starts, so no calculation or output runs without a
            // real month.
            if (seikyuNengetsu == DRSTsuki.MITEI_TSUKI)
            {
                MessageBox.Show("請求月に年、月を入力してください。");
                return;
            }
            if (tbFolder.Text == "")
            {
                MessageBox.Show("出力先を入力してください。");
                return;
            }
            if (!Directory.Exists(tbFolder.Text))
            {
                // A missing output folder is created, together with any missing parent folders,
                // instead of being rejected.
                Directory.CreateDirectory(tbFolder.Text);
            }
            // The whole run happens on the UI thread, so the button is disabled for its length.
            // The Refresh calls repaint the status label because the message loop does not run in
            // the meantime.
            btnStart.Enabled = false;
            // 0:Dファイル、1:EFファイル
            int dOrEF = rbDFile.Checked ? 0 : 1;

            labelStatus.Text = "月末計算中";
            labelStatus.Refresh();
            GetuTmp getuTmp = new GetuTmp();
            // The temporary month data is rebuilt from the start, and then Funcs.StartHnmain and
            // Funcs.StartGetu run in that order, all before any file is written.
            getuTmp.MakeGetuTmp(seikyuNengetsu, null, 0, GetuTmp.HnmainMode.HajimeKara, null);
            Funcs.StartHnmain(bOutHokenTxt, true);
            GetuOption option = new GetuOption();
            option.IsFDMO = true;
            option.ForceGout = true;
            option.OutHokenTxt = bOutHokenTxt;
            // DPCDataMode is dOrEF plus one, so it is 1 for the D file and 2 for the EF file.
            // RecDn below takes the 0/1 value as it is.
            option.DPCDataMode = dOrEF + 1;
            Funcs.StartGetu(ReceptOutMethod.TOUGETSU, option);

            labelStatus.Text = "DPC施行データ作成中";
            labelStatus.Refresh();
            // Output uses the month after the billing month, the same month the label shows as the
            // submission month.
            DRSTsuki teishutsu = seikyuNengetsu.NextMonth();
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            int kensuu = r.OutputDPCData(teishutsu.Year, teishutsu.Month, dOrEF, tbFolder.Text);
            string fileName = r.MakeDPCDataFileName(teishutsu.Year, teishutsu.Month, dOrEF);
            // The folder is saved only after output finishes, so a run that throws leaves the
            // earlier setting in place.
            DrsIni.Settings.DPCDataPath = tbFolder.Text;
            labelStatus.Text = "";
            btnStart.Enabled = true;
            MessageBox.Show(string.Format("DPC施行データ({0})の作成が終了しました。\n{1}件のデータを出力しました。", fileName, kensuu));
        }
    }
}
