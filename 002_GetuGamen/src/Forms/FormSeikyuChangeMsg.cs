/*
 * Dialog that shows a caller-supplied message and lets the caller read, through IsChecked, whether
 * the checkbox on it was ticked.
 */
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 請求年月の考え方の変更などを知らせる画面です。「今後表示しない」が選ばれたかを返します。
    /// </summary>
    public partial class FormSeikyuChangeMsg : Form
    {
        public FormSeikyuChangeMsg(string message)
        {
            InitializeComponent();
            // Bare \n and \r\n both end up as \r\n, the form a multiline TextBox needs to break
            // lines.
            tbMessage.Text = message.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        public bool IsChecked()
        {
            return cbNoShow.Checked;
        }
    }
}
