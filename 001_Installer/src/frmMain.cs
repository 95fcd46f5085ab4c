/*
 * Main installer window. The start button runs mdlMain.MainCheck directly on the UI thread, and
 * the end button closes the form, which ends the message loop that Main started on it.
 */
using System;
using System.Windows.Forms;

namespace Installer
{
    /// <summary>
    /// 更新画面：更新開始で mdlMain.MainCheck を実行する
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            mdlMain.MainCheck();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
