/*
 * A single shared wait window, driven through static methods. Show creates it only when none
 * exists and places it over the owner. SetMessage changes its label. Stop closes it, disposes it
 * and clears the field, so the next Show makes a fresh window. SetMessage and Stop do nothing
 * while no window is up.
 */
using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 時間のかかる処理の間に出す「お待ちください」画面です。Showで出し、SetMessageで文言を変え、
    /// Stopで閉じます。一度に1つだけ出ます。
    /// </summary>
    public partial class FormWaitProgress : Form
    {
        /// <summary>
        /// Non-null from a successful Show until Stop; this field is the only state the static
        /// methods share.
        /// </summary>
        private static FormWaitProgress instance = null;

        public FormWaitProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ownerの前に表示します。既に表示中ならそのままです。
        /// </summary>
        public static void Show(Form owner)
        {
            if (instance != null)
            {
                return;
            }
            instance = new FormWaitProgress();
            if (owner != null)
            {
                instance.StartPosition = FormStartPosition.Manual;
                // Centres by hand over the owner, e.g. owner Left 100 and Width 800 with a
                // 420-wide form gives X = 100 + (800 - 420) / 2 = 290.
                instance.Location = new System.Drawing.Point(
                    owner.Left + (owner.Width - instance.Width) / 2,
                    owner.Top + (owner.Height - instance.Height) / 2);
            }
            ((Form)instance).Show(owner);
            // Paints the window immediately, so it is not left blank while work continues on the
            // same thread before messages are pumped.
            instance.Refresh();
        }

        public static void SetMessage(string message)
        {
            if (instance == null)
            {
                return;
            }
            instance.labelMessage.Text = message;
            // Same immediate repaint, so the new text shows during work that follows on this
            // thread.
            instance.Refresh();
        }

        public static void Stop()
        {
            if (instance == null)
            {
                return;
            }
            instance.Close();
            instance.Dispose();
            instance = null;
        }
    }
}
