/*
 * Checks a 診療 period entered in four text boxes. It then hands the start and end, as YYYYMM
 * values, to FormPrintKouseishinH28List, which does the per-month work.
 */
using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 様式40(平成28年4月以降)の集計期間を指定し、月ごとの再計算と集計・印刷の一覧
    /// (FormPrintKouseishinH28List)を開きます。
    /// </summary>
    public partial class FormPrintKouseishinH28 : Form
    {
        private bool bOutHokenTxt;

        public FormPrintKouseishinH28(int year, int month, bool bOutHokenTxt)
        {
            InitializeComponent();
            this.bOutHokenTxt = bOutHokenTxt;
            // Start and end both begin at the given month, so a single month is the default
            // period.
            tbYearSta.Text = tbYearEnd.Text = year.ToString();
            tbMonthSta.Text = tbMonthEnd.Text = month.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int ys, ms, ye, me;
            if (!int.TryParse(tbYearSta.Text, out ys) || !int.TryParse(tbMonthSta.Text, out ms)
                || !int.TryParse(tbYearEnd.Text, out ye) || !int.TryParse(tbMonthEnd.Text, out me))
            {
                MessageBox.Show("期間に年、月を入力してください。");
                return;
            }
            DRSTsuki sta = new DRSTsuki(ys, ms);
            DRSTsuki end = new DRSTsuki(ye, me);
            // Rejects months that DRSTsuki marks as not Enable and periods whose end comes before
            // the start; an equal start and end is allowed.
            if (!sta.Enable || !end.Enable || end < sta)
            {
                MessageBox.Show("期間を正しく入力してください。");
                return;
            }
            // For example, a start of 2016/3 gives 201603 and is refused, while 2016/4 gives
            // 201604 and passes.
            if (sta.YYYYMM < 201604)
            {
                MessageBox.Show("平成28年3月以前の診療分はこの様式では集計できません。");
                return;
            }
            FormPrintKouseishinH28List f = new FormPrintKouseishinH28List(sta.YYYYMM, end.YYYYMM, bOutHokenTxt);
            f.ShowDialog();
            f.Dispose();
            Close();
        }
    }
}
