/*
 * Selection dialog. OK copies the combo box text into the form's Tag and closes, so the caller
 * reads the choice from Tag after the dialog returns.
 */
using System;
using System.Windows.Forms;

namespace Installer
{
    /// <summary>
    /// ドライブ選択画面：選んだフォルダを Tag に入れて閉じる
    /// </summary>
    public partial class frmSelectDrsDrive : Form
    {
        public frmSelectDrsDrive()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Tag = this.cboDrive.Text;
            this.Close();
        }
    }
}
