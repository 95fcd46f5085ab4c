using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 電算ファイルエラーチェック。指定したレセプト電算ファイルを RecDn でチェックし、
    /// エラーがあればチェック結果を表示します。
    /// </summary>
    public partial class FormErrorCheck : Form
    {
        public FormErrorCheck()
        {
            InitializeComponent();
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            tbFolder.Text = r.ReadSettingFromMDB("UKEPathKokuho", "");
            // 薬局は RECEIPTY、医科は RECEIPTC (返戻ファイルと同じ名前の付け方)
            tbFile.Text = DrsIni.Settings.YAKKYOKU == 1 ? "RECEIPTY.UKE" : "RECEIPTC.UKE";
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

        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (tbFile.Text == "")
            {
                MessageBox.Show("ファイル名を入力してください。");
                return;
            }
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            int nErr = r.ErrorCheck(tbFolder.Text, tbFile.Text);
            if (nErr < 0)
            {
                MessageBox.Show(tbFile.Text + "が見つかりません。");
            }
            else if (nErr == 0)
            {
                MessageBox.Show("エラーはありませんでした。");
            }
            else
            {
                r.ShowErrCheck();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
