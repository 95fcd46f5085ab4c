/*
 * Dialog that turns the typed billing month into a DRSTsuki when OK is pressed. Blank input gives
 * MITEI_TSUKI. Unreadable input shows a message and keeps the dialog open. Other input is stored,
 * one month earlier when Funcs.UseSeikyuNextMonth is set, and the caller reads it through
 * SeikyuMonth.
 */
using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 患者個別欄で選択した行の請求年月をまとめて指定する画面です。呼び出し側が dgvList に
    /// 行を入れて開き、OK のあと SeikyuMonth を読みます。
    /// </summary>
    public partial class FormSeikyuMonthShitei : Form
    {
        /// <summary>
        /// Stays MITEI_TSUKI when OK never succeeds, for example after Cancel.
        /// </summary>
        private DRSTsuki seikyuMonth = DRSTsuki.MITEI_TSUKI;

        public FormSeikyuMonthShitei()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 指定した請求年月。空欄なら MITEI_TSUKI。画面に請求月の翌月を出す設定
        /// (Funcs.UseSeikyuNextMonth)では、入力は提出月なので1か月前にして返します。
        /// </summary>
        public DRSTsuki SeikyuMonth
        {
            get { return seikyuMonth; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbSeikyuMonth.Text.Trim() == "")
            {
                seikyuMonth = DRSTsuki.MITEI_TSUKI;
            }
            else
            {
                DRSTsuki tuki = new DRSTsuki(tbSeikyuMonth.Text);
                if (!tuki.Enable)
                {
                    MessageBox.Show("請求年月を正しく入力してください。");
                    return;
                }
                // With the setting on, input for month N is stored as tuki.PrevMonth(), the month
                // before it.
                seikyuMonth = Funcs.UseSeikyuNextMonth ? tuki.PrevMonth() : tuki;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
