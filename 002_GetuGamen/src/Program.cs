/*
 * Starts the month-end calculation window, and refuses to start while another process with the
 * same name is running. Arguments other than /P, /Z and anything starting with -P (in any case)
 * are kept in G_args. GetuMain receives the full unfiltered array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using GetuGamen.Forms;

namespace GetuGamen
{
    static class Program
    {
        /// <summary>
        /// Stays null when no arguments are given.
        /// </summary>
        public static string[] G_args = null;
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Process[] myProcesses = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (myProcesses.Length > 1)
            {
                MessageBox.Show("月末計算プログラムは既に起動しています。");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if(args != null && args.Length > 0)
            {
                List<string> lsArgs = new List<string>();
                foreach (string s in args)
                {
                    if (s.ToUpper().Equals("/P") || s.ToUpper().Equals("/Z") || s.ToUpper().StartsWith("-P"))
                    {
                        continue;
                    }
                    lsArgs.Add(s);
                }
                G_args = lsArgs.ToArray();
            }
            Application.Run(new GetuMain(args));
        }
    }
}
