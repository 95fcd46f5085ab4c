/*
 * Records whether the 連記 message should appear again, either in the stored settings or for this
 * run only.
 */
using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 計算したレセプトに連記レセプト(用紙106)があることを知らせる画面です。
    /// 次から出さない選び方は position.ini に残すか、この起動の間だけにするかを選べます。
    /// </summary>
    public partial class FormRenkiMsg : Form
    {
        public FormRenkiMsg()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Leaving rbShowAgain checked writes nothing, so the message keeps appearing.
            if (rbNoShow.Checked)
            {
                DrsIni.Settings.NoShowRenkiMsg = 1;
            }
            else if (rbNoShowThisTime.Checked)
            {
                DrsIni.Settings.SetNoShowRenkiMsgThisTime(1);
            }
            Close();
        }
    }
}
