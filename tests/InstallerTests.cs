using System;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001_Installer: the update window (run under xvfb-run).
    /// </summary>
    public class InstallerTests
    {
        [Fact]
        public void Start_ShowsWindowWithButtonsAndEmptyLog_EndClosesIt()
        {
            bool shown = false;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Installer.frmMain frm = Installer.My.MyProject.Forms.frmMain;
                shown = frm.Visible && frm.btnStart.Enabled && frm.btnEnd.Enabled && frm.txtLog.Text == "";
                frm.btnEnd.PerformClick();
            };
            timer.Start();

            // Main returns only when the window has closed.
            Installer.My.MyApplication.Main();

            Assert.True(shown);
            Assert.Equal("Installer", Installer.mdlCom.gstrAppTitle);
        }
    }
}
