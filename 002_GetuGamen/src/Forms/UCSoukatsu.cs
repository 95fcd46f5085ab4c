/*
 * Tab that starts the billing-summary run for one month. Init stores the main form and fills in
 * the year, month and guidance text. The start button then writes the temporary data for that
 * month in Soukatsu mode, starts Hnmain with gm.HokenTxt, marks gm as being in summary mode, and
 * runs the month-end calculation with matching options. Init must run before the button is
 * clicked, because the click handler reads gm.
 */
using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 「診療報酬請求書」タブ。請求年月を指定して、月末計算(総括モード)で診療報酬請求書を作ります。
    /// </summary>
    public partial class UCSoukatsu : UserControl
    {
        private GetuMain gm;

        public UCSoukatsu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 請求年月を既定値にし、ガイダンスをこのタブとカスタマイズ版のタブの両方に出します。
        /// </summary>
        public void Init(GetuMain gm, int year, int month)
        {
            this.gm = gm;
            tbYear.Text = year.ToString();
            tbMonth.Text = month.ToString();
            DRSTsuki tuki = new DRSTsuki(year, month);
            // The deadline shown is the 10th of tuki.NextMonth(), and the month to enter is tuki
            // itself.
            labelTaisho.Text = string.Format("{0}年{1}月10日までに提出するレセプトについて請求する場合には、{2}年{3}月と指定してください。",
                tuki.NextMonth().Year, tuki.NextMonth().Month, tuki.Year, tuki.Month);
            // Copies the same guidance to the label on gm, so both tabs show identical text.
            gm.labelSoukatuTaisho.Text = labelTaisho.Text;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            int nYear, nMonth;
            // Only checks that both fields are integers; any month-range check is left to
            // DRSTsuki.
            if (!int.TryParse(tbYear.Text, out nYear) || !int.TryParse(tbMonth.Text, out nMonth))
            {
                MessageBox.Show("請求月に年、月を入力してください。");
                return;
            }
            DRSTsuki tuki = new DRSTsuki(nYear, nMonth);
            GetuTmp gt = new GetuTmp();
            // The same tuki is passed as both the start and the end month, so exactly one month is
            // processed.
            gt.MakeGetuTmp(tuki, tuki, 0, GetuTmp.HnmainMode.Soukatsu, null);
            Funcs.StartHnmain(gm.HokenTxt);
            gm.SetNdxIsSoukatu(true);

            GetuOption gopt = new GetuOption();
            gopt.HnMainMode = GetuTmp.HnmainMode.Soukatsu;
            gopt.OutHokenTxt = gm.HokenTxt;
            Funcs.StartGetu(ReceptOutMethod.TOUGETSU, gopt);
        }
    }
}
