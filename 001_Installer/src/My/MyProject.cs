/*
 * Holds the program's shared objects and starts it. MyProject hands out one Computer, one
 * MyApplication and one MyForms, each created once when the class is first used. MyForms keeps the
 * main form and builds a new one whenever the stored instance is null or disposed. Main turns on
 * visual styles and runs the message loop on the form that MyForms returns.
 */
using System;
using System.Windows.Forms;

// The VB "My" module of this program: My.Computer, My.Application and the default form
// instances of My.Forms, over Microsoft.VisualBasic.dll, and the program's start.
namespace Installer.My
{
    internal static class MyProject
    {
        private static readonly Microsoft.VisualBasic.Devices.Computer m_Computer = new Microsoft.VisualBasic.Devices.Computer();
        private static readonly MyApplication m_Application = new MyApplication();
        private static readonly MyForms m_Forms = new MyForms();

        internal static Microsoft.VisualBasic.Devices.Computer Computer
        {
            get { return m_Computer; }
        }

        internal static MyApplication Application
        {
            get { return m_Application; }
        }

        internal static MyForms Forms
        {
            get { return m_Forms; }
        }

        /// <summary>
        /// 既定のフォームインスタンス（破棄されていれば作り直す）
        /// </summary>
        internal sealed class MyForms
        {
            private Installer.frmMain m_frmMain;

            public Installer.frmMain frmMain
            {
                get
                {
                    // A closed form is disposed, so reading frmMain again after Close yields a
                    // fresh form instead of the dead one.
                    if (m_frmMain == null || m_frmMain.IsDisposed)
                    {
                        m_frmMain = new Installer.frmMain();
                    }
                    return m_frmMain;
                }
                set { m_frmMain = value; }
            }
        }
    }

    internal sealed class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        /// <summary>
        /// 起動：メイン画面 frmMain を表示する
        /// </summary>
        [STAThread]
        internal static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(MyProject.Forms.frmMain);
        }
    }
}
