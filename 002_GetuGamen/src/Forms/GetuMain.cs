/*
 * Builds the main month-end window and sends menu commands to whichever UCYoushiList is active.
 * The constructor restores the saved window geometry and starts both lists, one in FDMO mode and
 * one in KAMI mode. It also picks a default billing month, shows the one-time notices, and decides
 * which tabs stay. The validList field is the shared state: tab changes update it, and most menu
 * handlers act on it. The returned-claim tab reaches the RecDnNetWrapper object through reflection
 * to import, list and delete data. On closing, the form saves its position and size to settings
 * and compacts the database.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using HoumonShinryoLib;
using KouseishinTazaiTouyoLib;
using GetuGamen;


namespace GetuGamen.Forms
{
    public partial class GetuMain : Form
    {
        /// <summary>
        /// 印刷条件
        /// </summary>
        public static InsatsuJouken IJ
        {
            // Reads the static backing field, so every GetuMain instance shares one InsatsuJouken.
            get { return GetuGamen.Forms.GetuMain._ij; }
            // The setter is private; only miJouken_Click replaces the value.
            private set { GetuGamen.Forms.GetuMain._ij = value; }
        }
        /// <summary>
        /// Starts with a default InsatsuJouken, so IJ returns an object even before the settings
        /// dialog has been used.
        /// </summary>
        private static InsatsuJouken _ij = new InsatsuJouken();

        /// <summary>
        /// 電算タブのタブ“Sheet”のインデックス
        /// </summary>
        private const int TABIDX_FDMO = 0;

        /// <summary>
        /// 用紙タブのタブ“Sheet”のインデックス
        /// </summary>
        private const int TABIDX_KAMI = 2;

        /// <summary>
        /// 返戻タブのタブ“Sheet”のインデックス
        /// </summary>
        private const int TABIDX_HENREI = 1;

        /// <summary>
        /// 診療報酬請求書タブのタブ“Sheet”のインデックス
        /// </summary>
        private const int TABIDX_SHINRYOSEIKYU = 3;

        /// <summary>
        /// 患者請求書タブのタブ“Sheet”のインデックス
        /// </summary>
        private const int TABIDX_KANJASEIKYU = 4;

        /// <summary>
        /// 当該メソッド実行後に集計用メソッドの実行が成功した場合にtrueを返します。
        /// </summary>
        private bool bAfterShiwake;

        /// <summary>
        /// メインフォーム初期化中かを表します。
        /// 
        /// </summary>
        private bool bInitializing;

        /// <summary>
        /// ユーザーが選択した請求年月を表します。
        /// </summary>
        private DRSTsuki tukiNow;

        /// <summary>
        /// 現在選択中、もしくは最後に選択されたUCYoushiListUCです。
        /// </summary>
        private UCYoushiList validList;

        /// <summary>
        /// 必要なコンポーネントを格納します。
        /// </summary>
        private IContainer components;
        /// <summary>
        /// After the constructor removes one of the two statement tabs, the page order is FDMO 0,
        /// returned files 1, paper 2, statement 3, patient bill 4, matching the TABIDX constants.
        /// </summary>
        private TabControl tabMain;
        private TabPage tabFDMO;
        private TabPage tabKami;
        /// <summary>
        /// Both lists share one type; the mode set in the constructor decides their behaviour.
        /// </summary>
        private UCYoushiList ucFDMO;
        private UCYoushiList ucKami;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem メニューToolStripMenuItem;
        /// <summary>
        /// Its text switches between calculate and print as the selected tab changes, and
        /// EnableControls switches it on.
        /// </summary>
        private ToolStripMenuItem miStartCalc;
        /// <summary>
        /// Shown only after EnableControls(true) and while the FDMO tab is selected.
        /// </summary>
        private ToolStripMenuItem miFDMO;
        private ToolStripMenuItem miKanjaList;
        private ToolStripMenuItem miKensuuCheck;
        private ToolStripMenuItem miDelete;
        private ToolStripMenuItem miEnd;
        private ToolStripMenuItem HelpToolStripMenuItem;
        private ToolStripMenuItem miPrint;
        /// <summary>
        /// This item and miDisablePrint work as a pair: each CheckedChanged handler sets the other
        /// to the opposite state.
        /// </summary>
        private ToolStripMenuItem miEnablePrint;
        private ToolStripMenuItem miDisablePrint;
        private ToolStripMenuItem miPrintConfig;
        private ToolStripMenuItem miReadBatchFile;
        private ToolStripMenuItem miCopyBatchList;
        private ToolStripMenuItem miClear;
        private ToolStripMenuItem miSaiShiwake;
        private TabPage tabNyuinSeikyu;
        private TabPage tabSoukatu;
        private ToolStripMenuItem tsHenrei;
        private ToolStripMenuItem miJouken;
        /// <summary>
        /// CheckOnClick item; its Checked state is what the HokenTxt property returns.
        /// </summary>
        private ToolStripMenuItem miHokenTxt;
        private ToolStripMenuItem miMitei;
        private ToolStripMenuItem miKensuuShougou;
        private ToolStripMenuItem miMakeFD;
        private ToolStripMenuItem miViewEachYoushi;
        /// <summary>
        /// Its CheckedChanged event passes the new state to the active list.
        /// </summary>
        private ToolStripMenuItem tsSkipRecept;
        private TabPage tabHenrei;
        private DataGridView dgvHenrei;
        private Button bthHenrei;
        private TextBox tbHenrei;
        private Label label23;
        private ToolStripMenuItem miNaiyouHyouji;
        private ToolStripMenuItem miErrorCheck;
        private ToolStripMenuItem miDeleteKhms;
        private UCSoukatsu ucSoukatsu;
        /// <summary>
        /// Only one of this page and tabSoukatu stays in tabMain, chosen by UseSoukatuCustomize.
        /// </summary>
        private TabPage tabSoukatuCustomize;
        private Button btnStartSoukh;
        private GroupBox groupBox1;
        private Label label3;
        private Label label4;
        public Label labelSoukatuTaisho;
        /// <summary>
        /// Parsed as the year in btnStartSoukh_Click; the constructor fills it with the default
        /// billing year.
        /// </summary>
        private TextBox tbYearSoukatu;
        private Label label5;
        private TextBox tbMonthSoukatu;
        private UCKanjyaSeikyusho ucKanjyaSeikyusho;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mi14Settings;
        private ToolStripMenuItem miPrint40;
        private ToolStripMenuItem miDPCData;
        private Label label1;
        private Button btnDelete;

        /// <summary>
        /// GetuMainクラスを初期化します。
        /// </summary>
        /// <param name="args">raw text argments</param>
        public GetuMain(string[] args)
        {
            // Set before anything else so that OutShuukeisakiMsg stays silent while the
            // constructor sets the print menu checks, which raise CheckedChanged.
            bInitializing = true;
            // Creates the controls; every line below depends on them existing.
            InitializeComponent();

            #region init window pos,size
            // WindowPos is a space-separated "X Y Width Height" string, the same form
            // GetuMain_FormClosing writes, e.g. "100 50 800 600" gives location (100,50) and size
            // 800x600.
            if (DrsIni.Settings.WindowPos != "")
            {
                string[] p = DrsIni.Settings.WindowPos.Split(' ');
                // A value with fewer than four parts is ignored and the default start position is
                // kept.
                if (p.Length >= 4)
                {
                    // int.Parse throws if any of the first four parts is not a whole number.
                    Point pt = new Point(int.Parse(p[0]), int.Parse(p[1]));
                    // Only the position is range-checked, to 0..4999 on each axis; the stored size
                    // is applied as it is.
                    if (0 <= pt.X
                        && pt.X < 5000
                        && 0 <= pt.Y
                        && pt.Y < 5000)
                    {
                        // Manual start position makes the form keep the Location assigned next.
                        this.StartPosition = FormStartPosition.Manual;
                        this.Location = new Point(int.Parse(p[0]), int.Parse(p[1]));
                        this.Size = new Size(int.Parse(p[2]), int.Parse(p[3]));
                    }
                }
            }
            #endregion

            #region begin - add ucs into tabs
            // Each list gets a back-reference to this form, then its mode, and only then Init.
            ucFDMO.SetMainWindow(this);
            ucFDMO.SetMode(UCYoushiList.Mode.FDMO);
            ucFDMO.Init();
            ucKami.SetMainWindow(this);
            ucKami.SetMode(UCYoushiList.Mode.KAMI);
            ucKami.Init();
            // The FDMO tab is selected at start, so its list is active; NotExistPastKhms below
            // reads this field.
            validList = ucFDMO;
            #endregion

            // The default billing month is the previous month up to day 10 and the current month
            // after that, e.g. 5 March gives February and 11 March gives March.
            DateTime now = DateTime.Now;
            tukiNow = new DRSTsuki(now.Year, now.Month);
            if (now.Day <= 10)
            {
                tukiNow = tukiNow.PrevMonth();
            }

            UCKanjyaSeikyusho f = this.ucKanjyaSeikyusho;
            // The patient-bill range covers the whole billing month, e.g. a 29-day February runs
            // from the 1st to the 29th.
            f.Start = new DateTime(tukiNow.Year, tukiNow.Month, 1);
            f.End = new DateTime(tukiNow.Year, tukiNow.Month
                , DateTime.DaysInMonth(tukiNow.Year, tukiNow.Month));
            f.SetGetuMain(this);

            // The statement control and the custom statement text boxes start with the same
            // billing month.
            ucSoukatsu.Init(this, tukiNow.Year, tukiNow.Month);
            tbYearSoukatu.Text = tukiNow.Year.ToString();
            tbMonthSoukatu.Text = tukiNow.Month.ToString();

            bool bIntegrateRecedn = DrsIni.Settings.IntegrateRecedn != 0;
            //月を超えた請求ではなく当月持ち越しの場合に通知を行う
            if (Funcs.UseSeikyuNextMonth && DrsIni.Settings.NoShowSeikyuMsg == 0)
            {
                // NotExistPastKhms returns false when an older intermediate file opens, and only
                // then is the notice shown.
                if (!NotExistPastKhms())
                {
                    // The notice text is built from the month after tukiNow, and the example also
                    // uses tukiNow and the month before it.
                    String msg = string.Format("このバージョンの月末計算プログラムから、「請求年月」の考え方を変えました。{0}年{1}月10日までに提出するレセプトの「請求年月」は{0}年{1}月、です。"
                        , tukiNow.NextMonth().Year, tukiNow.NextMonth().Month);
                    String msg2 = string.Format("\n\n例1）{0}年{1}月診療分を{2}年{3}月5日に提出する場合、そのレセプトの請求年月は{2}年{3}月、です。"
                        , tukiNow.Year, tukiNow.Month, tukiNow.NextMonth().Year, tukiNow.NextMonth().Month);
                    String msg3 = msg + msg2 + string.Format("\n\n例2）{0}年{1}月診療分を返戻され、それを{2}年{3}月診療分と一緒に{4}年{5}月5日に再度提出する場合、返戻再請求レセプトの請求年月は{4}年{5}月、です。"
                        , tukiNow.PrevMonth().Year, tukiNow.PrevMonth().Month, tukiNow.Year, tukiNow.Month, tukiNow.NextMonth().Year, tukiNow.NextMonth().Month);
                    FormSeikyuChangeMsg f2 = new FormSeikyuChangeMsg(msg3);
                    f2.ShowDialog();
                    // Ticking the dialog's checkbox stores the flag, so the notice is not shown on
                    // later starts.
                    if (f2.IsChecked())
                    {
                        DrsIni.Settings.NoShowSeikyuMsg = 1;
                    }
                }
                else
                {
                    //既に持ち越しレセプトが存在しない場合は通知しない。
                    DrsIni.Settings.NoShowSeikyuMsg = 1;
                }
            }

            // Second notice, handled like the first: shown only if older files exist, and
            // suppressed for good once ticked.
            if (DrsIni.Settings.NoShowSeikyuMsg2 == 0)
            {
                if (!NotExistPastKhms())
                {
                    String msg = "このバージョンの月末計算プログラムから、「レセ電」「紙レセプト」タブでは計算対象年月ではなく請求年月を入力するように変更になりました。"
                        + Environment.NewLine
                        + "また、「診療報酬請求書」タブで入力する請求年月が他のタブとずれていたのを変更しました。";
                    FormSeikyuChangeMsg f2 = new FormSeikyuChangeMsg(msg);
                    f2.ShowDialog();
                    if (f2.IsChecked())
                    {
                        DrsIni.Settings.NoShowSeikyuMsg2 = 1;
                    }
                }
                else
                {
                    //既に持ち越しレセプトが存在しない場合は通知しない。
                    DrsIni.Settings.NoShowSeikyuMsg2 = 1;
                }
            }

            // Asks only when the setting is still -1. Yes stores 1, No stores 0, and Cancel stores
            // nothing, so the question comes back on the next start.
            if (DrsIni.Settings.UseKaigo == 1)
            {
                if (DrsIni.Settings.KaigoRecednGetuGamen == -1)
                {
                    string msg = "drs.iniの[getu]UseKaigoMDB=0の設定が無いので、新月末計算プログラムでは、電算ファイルの作成ができません。設定を変更しますか？\r\n" + 
                                "設定を変更した場合、従来の介護用電算ファイル作成プログラムでは使用できなくなります。\r\n" +
                                "設定を変更せず、このメッセージを再表示しない場合は、いいえを選んで下さい。\r\n" +
                                "設定を変更せず、このメッセージを再表示する場合は、キャンセルを選んで下さい。";
                    DialogResult ret = MessageBox.Show(msg, "警告", MessageBoxButtons.YesNoCancel);
                    if (ret == DialogResult.Yes)
                    {
                        DrsIni.Settings.KaigoRecednGetuGamen = 1;
                    }
                    else if (ret == DialogResult.No)
                    {
                        DrsIni.Settings.KaigoRecednGetuGamen = 0;
                    }
                }
            }

            // Registers this form before SetTitle runs.
            DrsIni.Settings.MainForm = this;
            DrsIni.Settings.SetTitle();

            //印刷有無設定
            if (DrsIni.Settings.PrintRecept == 0)
            {
                // PrintRecept 0 checks file output and 1 checks printing; any other value keeps
                // the designer default, with printing checked.
                miDisablePrint.Checked = true;
            }
            else if (DrsIni.Settings.PrintRecept == 1)
            {
                miEnablePrint.Checked = true;
            }
            // Command-line switches override the setting: "/Z" checks printing and "/P" checks
            // file output. If both are given, the one processed last wins.
            foreach (string s in args)
            {
                if (s.StartsWith("/Z"))
                {
                    miEnablePrint.Checked = true;
                }
                if (s.StartsWith("/P"))
                {
                    miDisablePrint.Checked = true;
                }
            }

            //追加メニュー
            if (0 != DrsIni.Settings.Scripts.Count)
            {
                // Each script entry is a comma-separated "label,wait flag,command" string. The
                // menu item shows splt[0] and keeps the whole array in Tag for tsi_Click.
                ToolStripMenuItem mi = new ToolStripMenuItem(DrsIni.Settings.ScriptMenu);
                for (int i = 0; i < DrsIni.Settings.Scripts.Count; i++)
                {
                    string[] splt = DrsIni.Settings.Scripts[i].Split(',');
                    string s = splt[0];
                    // An entry without a comma throws IndexOutOfRangeException here.
                    string ss = splt[1];
                    ToolStripMenuItem mi2 = new ToolStripMenuItem(s);
                    mi2.Click += new EventHandler(tsi_Click);
                    mi2.Tag = splt;
                    mi.DropDownItems.Add(mi2);
                }
                // Added after the Help menu, as the last top-level menu.
                this.menuStrip1.Items.Add(mi);
            }

            int useMngRdt = DrsIni.Settings.UseMngRdt;

            // Exactly one of the two statement pages is removed, which keeps the statement tab at
            // index 3.
            this.tabMain.SuspendLayout();
            if (DrsIni.Settings.UseSoukatuCustomize != 0)
            {
                this.tabMain.TabPages.Remove(this.tabSoukatu);
            }
            else
            {
                this.tabMain.TabPages.Remove(this.tabSoukatuCustomize);
            }
            this.tabMain.ResumeLayout();

            // The returned-file menu item is hidden; returned files are handled on tabHenrei
            // instead.
            this.tsHenrei.Visible = false;
            // Restores the last imported returned-file path that bthHenrei_Click saved.
            tbHenrei.Text = DrsIni.Settings.HenreiFilePath;

            if (DrsIni.Settings.YAKKYOKU == 1)//薬局なら
            {
                // In pharmacy mode the patient-bill page is removed, so index 4 no longer exists.
                tabMain.Controls.Remove(tabNyuinSeikyu);
            }
            // From here on, changes to the print checks can show OutShuukeisakiMsg.
            bInitializing = false;
        }

        /// <summary>
        /// Returns false as soon as an intermediate file opens; an OpenDB result of 0 is treated as
        /// opened and the file is closed again. Returns true only when none of the four files
        /// opens.
        /// </summary>
        public bool NotExistPastKhms()
        {
            PantbObject pantb = new PantbObject();

            if (pantb.OpenDB("khms.dbf", "") == 0)
            {
                pantb.CloseDB();
                return false;
            }

            // Depends on validList already being set, which the constructor does before calling
            // this.
            DRSTsuki tuki = validList.SeikyuNengetsu;

            // Checks the active billing month and the two months before it.
            for (int i = 0; i < 3; i++)
            {
                // The file name is built from the last two digits of the year and a two-digit
                // month, e.g. year 2009, month 3 gives khms0903.dbf.
                string fileName = String.Format("khms{0:D2}{1:D2}.dbf", tuki.Year % 100, tuki.Month);
                if (pantb.OpenDB(fileName, "") == 0)
                {
                    pantb.CloseDB();
                    return false;
                }
                tuki = tuki.PrevMonth();
            }
            return true;
        }

        /// <summary>
        /// 返戻ファイル読み込みウィジェットのデータを初期化します。
        /// </summary>
        public void InitHenrei()
        {
            // The wrapper exposes the underlying object and its Type. Methods are looked up by
            // name, so a component that lacks them gets a message and no grid update.
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            Type rt = r.Type;
            MethodInfo miSetNengetsu = rt.GetMethod("SetSEMonth");
            if (miSetNengetsu != null)
            {
                // The billing month of the active list is passed before the returned data is read.
                miSetNengetsu.Invoke(r.Object, new object[] { this.validList.SeikyuNengetsu.KHHDMonth });
            }
            else
            {
                MessageBox.Show("Recdn2kh.exeのバージョンが古いため、返戻ファイル読み込み機能が使用できません。2011/10/25以降のバージョンを使用してください。");
                return;
            }
            MethodInfo mi = rt.GetMethod("ReadHenreiDbf");
            DataTable dt = null;
            if (mi != null)
            {
                // Takes no arguments and returns the rows to show in dgvHenrei.
                dt = (DataTable)mi.Invoke(r.Object, new object[] { });
            }
            else
            {
                MessageBox.Show("Recdn2kh.exeのバージョンが古いため、返戻ファイル読み込み機能が使用できません。2011/10/25以降のバージョンを使用してください。");
                return;
            }
            this.dgvHenrei.DataSource = dt;
            // The widths assume the table has at least seven columns; with fewer, the indexer
            // throws.
            this.dgvHenrei.Columns[0].Width = 75;
            this.dgvHenrei.Columns[1].Width = 150;
            this.dgvHenrei.Columns[6].Width = 200;
        }

        private void tsi_Click(object sender, EventArgs args)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            string[] splt = (string[])mi.Tag;
            // A wait flag of 1 means wait for the process, any other integer means don't wait, and
            // non-numeric text throws.
            bool bWait = int.Parse(splt[1]) == 1 ? true : false;
            string argments = splt[2];
            // The third comma field is the command, so an entry needs at least three fields.
            Process p = Process.Start(splt[2]);
            if (bWait)
            {
                // Waiting happens on the UI thread, so the window does not respond until the
                // process exits.
                p.WaitForExit();
            }
        }

        /// <summary>
        /// メニュー項目の有効・無効を切り換えます。
        /// </summary>
        /// <param name="b"></param>
        public void EnableControls(bool b)
        {
            // Runs with true after a successful sort step. Except for miFDMO, these items are all
            // switched together.
            miStartCalc.Enabled = b;
            // miFDMO only changes while the FDMO tab is selected; on other tabs it keeps its
            // current state.
            if (tabMain.SelectedIndex == TABIDX_FDMO)
            {
                miFDMO.Enabled = b;
            }
            miKanjaList.Enabled = b;
            miKensuuCheck.Enabled = b;
            miDelete.Enabled = b;
            miCopyBatchList.Enabled = b;
            miMitei.Enabled = b;
            miKensuuShougou.Enabled = b;
            // Stored so that tabMain_SelectedIndexChanged can show miFDMO later.
            bAfterShiwake = b;
        }

        /// <summary>
        /// Form内部での処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 電算タブ／用紙タブを切り換えた際の動作
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // miFDMO is visible only after EnableControls(true) and only on the FDMO tab.
            miFDMO.Visible = bAfterShiwake && tabMain.SelectedIndex == TABIDX_FDMO;
            miStartCalc.Text = (tabMain.SelectedIndex == TABIDX_FDMO) ? "レセプト計算" : "レセプト印刷";
            // Only tabs 0 and 2 change validList; on the other tabs, menu commands keep acting on
            // the last list chosen.
            if (tabMain.SelectedIndex == TABIDX_FDMO)
            {
                validList = ucFDMO;
            }
            else if (tabMain.SelectedIndex == TABIDX_KAMI)
            {
                validList = ucKami;
            }
            if (tabMain.SelectedIndex == TABIDX_HENREI)
            {
                // The returned-data grid is reloaded each time its tab is entered.
                InitHenrei();
            }
        }

        /// <summary>
        /// Formのメニューをクリックした場合の処理
        /// </summary>
        private void miEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Help opens for the active list's billing month, without blocking the main form.
            FormHelp fh = new FormHelp(this.validList.SeikyuNengetsu);
            fh.Show();
        }

        /// <summary>
        /// 拡張用Formが使う
        /// </summary>
        public void ExtendUCKami(int sizeToExtend)
        {
            // Only the height grows; the width stays the same.
            this.ucKami.Size = new Size(this.ucKami.Size.Width, this.ucKami.Size.Height + sizeToExtend);
        }

        /// <summary>
        /// フォームのポップアップメニューその１
        /// </summary>
        private void miPrintConfig_Click(object sender, EventArgs e)
        {
            // Preselects the stored printer when one is set.
            PrintDialog pd = new PrintDialog();
            if (DrsIni.Settings.WinAPIPrinterName != "")
            {
                pd.PrinterSettings.PrinterName = DrsIni.Settings.WinAPIPrinterName;
            }
            pd.ShowDialog();
            // The printer name is saved whichever button closes the dialog.
            DrsIni.Settings.WinAPIPrinterName = pd.PrinterSettings.PrinterName;
        }

        private void OutShuukeisakiMsg()
        {
            // Stays silent while the constructor is applying the initial print checks.
            if (bInitializing)
            {
                return;
            }
            // b picks the order of the tab names: the current one comes first, then the other one
            // to select instead.
            bool b = validList == ucFDMO;
            String msg = String.Format("現在、{0}タブが選択されています。この後、出力したレセプト・請求書には、{1}として集計されます。もし、{2}で請求する場合には、{3}タブを選択してから、レセプト計算を実行してください。"
                , b ? "レセ電" : "紙レセプト", b ? "レセ電" : "紙レセプト", b ? "紙レセプト" : "レセ電", b ? "紙レセプト" : "レセ電");
            MessageBox.Show(msg);
        }

        /// <summary>
        /// フォームのポップアップメニューその２
        /// </summary>
        private void miEnablePrint_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the partner item raises its handler, which sets this item to the value it
            // already has; no further change event fires, so the calls stop there.
            miDisablePrint.Checked = !miEnablePrint.Checked;
            DrsIni.Settings.PrintRecept = miEnablePrint.Checked ? 1 : 0;
            // The message appears only on the two list tabs.
            if (this.tabMain.SelectedIndex == TABIDX_FDMO
                || this.tabMain.SelectedIndex == TABIDX_KAMI)
            {
                OutShuukeisakiMsg();
            }
        }

        /// <summary>
        /// フォームのポップアップメニューその３
        /// </summary>
        private void miDisablePrint_CheckedChanged(object sender, EventArgs e)
        {
            miEnablePrint.Checked = !miDisablePrint.Checked;
            DrsIni.Settings.PrintRecept = miEnablePrint.Checked ? 1 : 0;
            // Only the active list gets the Is14OutExcel flag.
            this.validList.Is14OutExcel = miDisablePrint.Checked;
        }
        private void miReadBatchFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Title = "読み込むファイルを指定してください。";
            op.RestoreDirectory = true;
            if (op.ShowDialog() == DialogResult.OK)
            {
                // Reads the whole file and joins its lines with "\n", so every line, including the
                // last, ends in "\n" before being passed on.
                StreamReader sr = new StreamReader(op.OpenFile());
                string nextLine;
                string fileText = "";
                while ((nextLine = sr.ReadLine()) != null)
                {
                    fileText += nextLine + "\n";
                }
                sr.Close();

                // The text goes to the per-patient control of the active list.
                this.validList.ucKanjaKobetu.PopupKanjaBatch(fileText);
            }
        }
        /// <summary>
        /// フォームのポップアップメニューその４
        /// </summary>
        private void miCopyBatchList_Click(object sender, EventArgs e)
        {
            this.validList.ucKanjaKobetu.PastePersonList();
        }

        /// <summary>
        /// 計算開始
        /// </summary>
        private void miStartCalc_Click(object sender, EventArgs e)
        {
            // Calculates or prints, depending on which list is active.
            this.validList.StartCalc(false);
        }
        /// <summary>
        /// クリア
        /// </summary>
        private void miClear_Click(object sender, EventArgs e)
        {
            this.validList.ClearShiwake();
        }
        /// <summary>
        /// FDMO書込み
        /// </summary>
        private void miFDMO_Click(object sender, EventArgs e)
        {
            this.validList.OutFDMO();
        }
        /// <summary>
        /// 計算結果削除
        /// </summary>
        private void miDelete_Click(object sender, EventArgs e)
        {
            this.validList.DeleteKeisanKekka();
        }
        /// <summary>
        /// 再集計
        /// </summary>
        private void miSaiShiwake_Click(object sender, EventArgs e)
        {
            this.validList.Shiwake();
        }
        /// <summary>
        /// FDチェック
        /// </summary>
        private void miKensuuCheck_Click(object sender, EventArgs e)
        {
            this.validList.UpdateReceptKensuu();
        }
        /// <summary>
        /// 患者別レセプト枚数
        /// </summary>
        private void miKanjaList_Click(object sender, EventArgs e)
        {
            this.validList.ViewKanjaList();
        }
        private void tsHenrei_Click(object sender, EventArgs e)
        {
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            // Uses the billing month of the active list.
            r.ShowHenreiFile(this.validList.SeikyuNengetsu.KHHDMonth);
        }
        private void miJouken_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current conditions. Its result replaces IJ once the
            // dialog closes and is then pushed to both lists, and the title is refreshed.
            FormInsatsuJouken f = new FormInsatsuJouken(GetuMain.IJ);
            f.ShowDialog();
            GetuMain.IJ = f.GetSettings();
            this.ucKami.SetInsatsuJouken(GetuMain.IJ);
            this.ucFDMO.SetInsatsuJouken(GetuMain.IJ);
            DrsIni.Settings.SetTitle();
        }
        private void miHokenTxt_Click(object sender, EventArgs e)
        {
            // Both lists and the global Funcs.G_ps log flag follow the same check state.
            this.ucKami.SetHokenTxtOut(this.miHokenTxt.Checked);
            this.ucFDMO.SetHokenTxtOut(this.miHokenTxt.Checked);
            Funcs.G_ps.OutLog = this.miHokenTxt.Checked;
        }

        private void 請求月未定レセプト一覧ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSeikyuMitei f = new FormSeikyuMitei(this.validList.SeikyuNengetsu);
            f.Show();
            // The list receives the new window, which stays open without blocking the main form.
            this.validList.SetFormSeikyuMitei(f);
        }

        private void miKensuuShougou_Click(object sender, EventArgs e)
        {
            // Starts a current-month run with the matching mode switched on.
            GetuOption gop = new GetuOption();
            gop.ShougouMode = true;
            Funcs.StartGetu(ReceptOutMethod.TOUGETSU, gop);
        }

        private void GetuMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Written in the "X Y Width Height" form that the constructor parses.
            string windowPos = this.Location.X + " " + this.Location.Y + " " + this.Size.Width + " " + this.Size.Height;
            DrsIni.Settings.WindowPos = windowPos;

            try
            {
                // A progress window covers the compaction. A failure is reported and closing
                // continues, and Stop always runs.
                FormWaitProgress.Show(this);
                FormWaitProgress.SetMessage("データベースの最適化を行なっています。" + Environment.NewLine + "終了までお待ちください。");
                RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
                r.CompactMdb();
            }
            catch (Exception ex)
            {
                MessageBox.Show("データベースの最適化に失敗しました。" + Environment.NewLine + ex.Message);
            }
            finally
            {
                FormWaitProgress.Stop();
            }
        }

        private void miMakeFD_Click(object sender, EventArgs e)
        {
            // Modal dialog for the active list's billing month, disposed after it closes.
            FormMakeFD fm = new FormMakeFD(this, this.validList.SeikyuNengetsu);
            fm.ShowDialog();
            fm.Dispose();
        }

        private void miViewEachYoushi_Click(object sender, EventArgs e)
        {
            // Only the FDMO list follows this setting.
            this.ucFDMO.SetYoushiShiteiMode(this.miViewEachYoushi.Checked);
        }

        private void tsSkipRecept_CheckedChanged(object sender, EventArgs e)
        {
            this.validList.SetSkipReceptMode(this.tsSkipRecept.Checked);
        }

        private void bthHenrei_Click(object sender, EventArgs e)
        {
            // An empty path opens a file dialog whose filter depends on pharmacy mode.
            if (this.tbHenrei.Text == null || this.tbHenrei.Text == "")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = "";
                ofd.Title = "返戻ファイルを開く";
                if (DrsIni.Settings.YAKKYOKU == 1)
                {
                    ofd.Filter =
                    "返戻ファイル (RECEIPTY.HEN, RECEIPTY.SAH)|RECEIPTY.HEN;RECEIPTY.SAH|すべてのファイル(*.*)|*.*";
                }
                else
                {
                    ofd.Filter =
                    "返戻ファイル (RECEIPTC.HEN, RECEIPTC.SAH)|RECEIPTC.HEN;RECEIPTC.SAH|すべてのファイル(*.*)|*.*";
                }

                // The working directory is saved and restored because the file dialog can change
                // it.
                string path = Directory.GetCurrentDirectory();
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.tbHenrei.Text = ofd.FileName;
                }
                Directory.SetCurrentDirectory(path);
            }

            if (this.tbHenrei.Text != null && this.tbHenrei.Text != "")
            {
                // Only paths ending in .hen or .sah are accepted, ignoring case.
                if (this.tbHenrei.Text.EndsWith(".hen", StringComparison.CurrentCultureIgnoreCase)
                    || this.tbHenrei.Text.EndsWith(".sah", StringComparison.CurrentCultureIgnoreCase))
                {
                    RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
                    Type rt = r.Type;
                    MethodInfo mi = rt.GetMethod("ImportHENFile");
                    if (mi != null)
                    {
                        // Any exception from the import is ignored; the path is still saved and
                        // the grid reloaded.
                        try
                        {
                            mi.Invoke(r.Object, new object[] { this.tbHenrei.Text });
                        }
                        catch
                        {
                        }
                        DrsIni.Settings.HenreiFilePath = this.tbHenrei.Text;
                        this.InitHenrei();
                    }
                    else
                    {
                        MessageBox.Show("RecDn2kh.exeのバージョンが古いため、返戻ファイルを読み込むことができません。2011/10/25以降のバージョンを使用してください。");
                    }
                }
                else
                {
                    MessageBox.Show("ファイルを読み込めません。.HENファイル又は.SAHファイルを指定してください。", "注意");
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvHenrei.SelectedRows.Count == 0)
            {
                MessageBox.Show("削除する行を選択してください。");
                return;
            }
            if (MessageBox.Show("選択した行のデータを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The selected rows' indices are collected and sorted ascending before they go to the
            // wrapper with the grid's DataTable.
            List<int> delRows = new List<int>();
            for (int ii = 0; ii < this.dgvHenrei.SelectedRows.Count; ii++)
            {
                delRows.Add(this.dgvHenrei.SelectedRows[ii].Index);
            }
            delRows.Sort();
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            // The grid is not reloaded here.
            r.DeleteHenreiData((DataTable)this.dgvHenrei.DataSource, delRows.ToArray());
        }

        private void miNaiyouHyouji_Click(object sender, EventArgs e)
        {
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            r.ShowFDdump();
        }

        private void miErrorCheck_Click(object sender, EventArgs e)
        {
            FormErrorCheck f = new FormErrorCheck();
            f.ShowDialog();
            f.Dispose();
        }

        private void miDeleteKhms_Click(object sender, EventArgs e)
        {
            // Not available in client mode.
            if (FileTable.GetInstance().IsClient())
            {
                MessageBox.Show("クライアント環境ではこの機能は使用できません。");
                return;
            }
            // Uses the constructor's default month rather than the active list's billing month.
            FormDeleteKhms f = new FormDeleteKhms(this.tukiNow);
            f.Show();
        }

        public void SetNdxIsSoukatu(bool b)
        {
            this.ucKami.SetNdxIsSoukatu(true);
            this.ucFDMO.SetNdxIsSoukatu(true);
        }

        public bool HokenTxt
        {
            get { return miHokenTxt.Checked; }
        }

        private void btnStartSoukh_Click(object sender, EventArgs e)
        {
            // Only checks that both boxes hold whole numbers; the values are not range-checked.
            int nYear, nMonth;
            //年月が正しく入力されているかチェックする。
            if (!int.TryParse(tbYearSoukatu.Text, out nYear)
                || !int.TryParse(tbMonthSoukatu.Text, out nMonth))
            {
                MessageBox.Show("請求月に年、月を入力してください。");
                return;
            }
            //2011年3月の計算対象年月2010年11-12月の計算とごちゃごちゃになる件
            //drs.iniのRECEVTHISを編集しない
            DRSTsuki tuki = new DRSTsuki(nYear, nMonth);
            // The order matters: the temp table is written with the same start and end month,
            // hnmain starts, both lists are marked, and only then does the statement run start.
            GetuTmp gt = new GetuTmp();
            gt.MakeGetuTmp(tuki, tuki, 0
                , GetuTmp.HnmainMode.Soukatsu, null);
            Funcs.StartHnmain(HokenTxt);

            this.SetNdxIsSoukatu(true);

            //計算処理を開始する
            GetuOption gopt = new GetuOption();
            gopt.HnMainMode = GetuTmp.HnmainMode.Soukatsu;
            gopt.OutHokenTxt = this.HokenTxt;
            Funcs.StartGetu(ReceptOutMethod.TOUGETSU, gopt);
        }

        private void miEnablePrint_Click(object sender, EventArgs e)
        {
            // A click only ever checks this item, and the CheckedChanged pair unchecks the other,
            // so the two items behave like radio buttons.
            this.miEnablePrint.Checked = true;
        }

        private void miDisablePrint_Click(object sender, EventArgs e)
        {
            this.miDisablePrint.Checked = true;
        }

        private void mi14Settings_Click(object sender, EventArgs e)
        {
            // Opens the facility-address registration provided by HoumonShinryoLib.
            IMain main = new HoumonShinryoLib.Main();
            main.ShowRegistAddress();
        }

        private void miPrint40_Click(object sender, EventArgs e)
        {
                // Billing months at or above the threshold get the form that takes year and month;
                // earlier months get the form that takes the year only.
                if (this.validList.SeikyuNengetsu.YYYYMM >= 201604)
                {
                    FormPrintKouseishinH28 f = new FormPrintKouseishinH28(this.validList.SeikyuNengetsu.Year
                    , this.validList.SeikyuNengetsu.Month
                    , this.HokenTxt);
                    f.ShowDialog();
                    f.Dispose();
                }
                else
                {
                    FormPrintKouseishin2 f = new FormPrintKouseishin2(this.validList.SeikyuNengetsu.Year, this.HokenTxt);
                    f.ShowDialog();
                    f.Dispose();
                }
            
        }

        private void miDPCData_Click(object sender, EventArgs e)
        {
            // Modal dialog for the active list's billing month, disposed after it closes.
            FormDPCData fd = new FormDPCData(this.validList.SeikyuNengetsu, this.HokenTxt);
            fd.ShowDialog();
            fd.Dispose();
        }

        private void GetuMain_Shown(object sender, EventArgs e)
        {
            // Widths are set once the form is shown, when the tab pages have their final size.
            this.ucFDMO.SetWidth(tabFDMO.Width);
            this.ucKami.SetWidth(tabKami.Width);
        }
    }
}
