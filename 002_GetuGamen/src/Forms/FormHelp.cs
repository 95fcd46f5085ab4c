using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// ヘルプ画面。指定中の請求年月で「請求年月」の考え方を説明し、集計オプションファイル
    /// (sumopt.txt)を作って月末計算を実行する個別集計・毎日集計を行えます。
    /// </summary>
    public partial class FormHelp : Form
    {
        private DRSTsuki seikyuNengetsu;

        public FormHelp(DRSTsuki seikyuNengetsu)
        {
            InitializeComponent();
            this.seikyuNengetsu = seikyuNengetsu;
            if (seikyuNengetsu != DRSTsuki.MITEI_TSUKI)
            {
                DRSTsuki next = seikyuNengetsu.NextMonth();
                tbHelp.Text = string.Format("「レセ電」「紙レセプト」タブの請求年月には、レセプトを提出する年月を入力します。\r\n"
                    + "例）{0}年{1}月診療分を{2}年{3}月10日までに提出する場合、請求年月は{2}年{3}月です。\r\n\r\n"
                    + "「患者個別」では、計算方法（当月分、月送り、月遅れ、返戻再請求、差分請求）を選んで患者ごとにレセプトを計算します。",
                    seikyuNengetsu.Year, seikyuNengetsu.Month, next.Year, next.Month);
            }
        }

        /// <summary>
        /// 集計オプションを書いたあと、請求年月で月末計算を実行します。
        /// </summary>
        private void StartSumOpt()
        {
            GetuTmp getuTmp = new GetuTmp();
            getuTmp.MakeGetuTmp(seikyuNengetsu, null, 0, GetuTmp.HnmainMode.HajimeKara, null);
            GetuOption option = new GetuOption();
            option.UseSumOpt = true;
            Funcs.StartGetu(ReceptOutMethod.TOUGETSU, option);
        }

        private void btnKobetu_Click(object sender, EventArgs e)
        {
            if (seikyuNengetsu == DRSTsuki.MITEI_TSUKI)
            {
                MessageBox.Show("請求月に年、月を入力してください。");
                return;
            }
            new GetuTmp().MakeSumOpt((int)nudMode.Value, (int)nudTaisho.Value);
            StartSumOpt();
        }

        private void btnMainichi_Click(object sender, EventArgs e)
        {
            if (seikyuNengetsu == DRSTsuki.MITEI_TSUKI)
            {
                MessageBox.Show("請求月に年、月を入力してください。");
                return;
            }
            new GetuTmp().MakeSumOpt((int)nudMode.Value);
            StartSumOpt();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
