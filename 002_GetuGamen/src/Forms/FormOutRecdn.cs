/*
 * Confirms and runs a receipt file export for the billing target given by the YoushiKind passed
 * in. The constructor fills the labels from the billing month and kind, and shows or hides the
 * medical-month picker, the error-check choice, the medium panel and cbFukuhon. It also loads the
 * output folder from a per-kind setting read through RecDnNetWrapper. btnStart_Click checks or
 * creates the folder and maps the kind to a mode number. It then calls one of the wrapper's output
 * methods, writes the folder back under the same setting key, and, if SetParentForm was called,
 * passes the wrapper's report forms to that parent before closing.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using KouseishinTazaiTouyoLib;

namespace GetuGamen.Forms
{
    public partial class FormOutRecdn : Form
    {
        /// <summary>
        /// Billing month passed in; its Year and Month go to every output call in btnStart_Click.
        /// </summary>
        private DRSTsuki seikyuTsuki;
        /// <summary>
        /// Read only when bSabunSeikyu is true; each element supplies medical month, Pidnum and
        /// PaperId for one output target.
        /// </summary>
        private ReceptElement[] KanjaList;
        private YoushiKind kind;
        /// <summary>
        /// May be null. For SHAHO and SHAHO_CHOKUSETSU_SEIKYU a null is filled from
        /// Funcs.GetPaperIdList at start time, and a null that remains selects the full OutputUKE
        /// path.
        /// </summary>
        private int[] paperid;
        /// <summary>
        /// When true, the label gets a suffix and btnStart_Click takes the per-receipt path for
        /// every kind except TOKUTEI_KENSHIN.
        /// </summary>
        private bool bSabunSeikyu;

        // Constructor
        public FormOutRecdn(List<DRSTsuki> shinryoTsuki, DRSTsuki seikyuTsuki, ReceptElement[] KanjaList,
            YoushiKind kind, int[] paperid, bool bSabunSeikyu)
        {
            InitializeComponent();

            this.KanjaList = KanjaList;
            this.seikyuTsuki = seikyuTsuki;
            // Without UseSeikyuNextMonth the shown month is the one before seikyuTsuki, while the
            // deadline text in brackets still uses seikyuTsuki itself; a billing month of 5 shows
            // month 4 followed by a deadline in month 5.
            if (Funcs.UseSeikyuNextMonth)
            {
                lSeikyuTsuki.Text = "請求月：" + seikyuTsuki.Year.ToString() +
                 "年" + seikyuTsuki.Month.ToString() + "月" + string.Format("({0}年{1}月10日までに提出するレセプト)", seikyuTsuki.Year, seikyuTsuki.Month);
            }
            else
            {
                lSeikyuTsuki.Text = "請求月：" + seikyuTsuki.PrevMonth().Year.ToString() +
                 "年" + seikyuTsuki.PrevMonth().Month.ToString() + "月" + string.Format("({0}年{1}月10日までに提出するレセプト)", seikyuTsuki.Year, seikyuTsuki.Month);
            }
            this.kind = kind;
            this.paperid = paperid;

            // The label is rebuilt per kind by appending; TOKUTEI_KENSHIN replaces the whole text
            // instead, and an unmatched kind keeps only the prefix.
            lSeikyuSaki.Text = "請求先：";
            if (kind == YoushiKind.KOKUHO_KOUKI)
            {
                lSeikyuSaki.Text += "国保連合会";
            }
            else if (kind == YoushiKind.SHAHO)
            {
                lSeikyuSaki.Text += "支払基金";
            }
            else if (kind == YoushiKind.TOKUTEI_KENSHIN)
            {
                lSeikyuSaki.Text = "特定検診XML出力";
            }
            else if (kind == YoushiKind.KOKUHO_KOUKI_DPC)
            {
                lSeikyuSaki.Text += "国保連合会(DPC)";
            }
            else if (kind == YoushiKind.SHAHO_DPC)
            {
                lSeikyuSaki.Text += "支払基金(DPC)";
            }
            else if (kind == YoushiKind.SHAHO_CHOKUSETSU_SEIKYU)
            {
                lSeikyuSaki.Text += "直接請求";
            }
            else if (kind == YoushiKind.KOKUHO_YAMANASHI)
            {
                lSeikyuSaki.Text += "山梨県国保連合会(国保分)";
            }
            else if (kind == YoushiKind.SHAHO_YAMANASHI)
            {
                lSeikyuSaki.Text += "山梨県国保連合会(社保分)";
            }
            else if (kind == YoushiKind.KAIGO)
            {
                lSeikyuSaki.Text += "国保連合会(介護)";

                // With one medical month the combo box is hidden but its Text still gets that
                // month, because btnStart_Click parses cbShinryoMonth.Text for KAIGO. With
                // several, or none, the user must pick or type one, or start is refused.
                if (shinryoTsuki.Count == 1)
                {
                    cbShinryoMonth.Visible = false;
                    cbShinryoMonth.Text = string.Format("{0}年{1}月", shinryoTsuki[0].Year, shinryoTsuki[0].Month);
                    lShinryoMonth.Text = string.Format("診療月：{0}年{1}月", shinryoTsuki[0].Year, shinryoTsuki[0].Month);
                }
                else
                {
                    foreach (DRSTsuki t in shinryoTsuki)
                    {
                        cbShinryoMonth.Items.Add(string.Format("{0}年{1}月", t.Year, t.Month));
                    }
                }
            }
            else if (kind == YoushiKind.ROUSAI_RECEDN)
            {
                lSeikyuSaki.Text += "労働局";
            }
            this.bSabunSeikyu = bSabunSeikyu;

            // Runs after the per-kind suffix, so this marker always comes last in the label.
            if (bSabunSeikyu)
            {
                lSeikyuSaki.Text += "(差分請求)";
            }

            // Only KAIGO shows the medium panel and medical month, and it hides cbFukuhon because
            // the KAIGO output path never reads it.
            if (kind == YoushiKind.KAIGO)
            {
                panel1.Visible = true;
                lShinryoMonth.Visible = true;
                cbFukuhon.Visible = false;

            }
            else
            {
                panel1.Visible = false;
                lShinryoMonth.Visible = false;
                cbShinryoMonth.Visible = false;
            }
            // Each kind reads its own setting key, and the same key is written back after output.
            // SHAHO_CHOKUSETSU_SEIKYU has no key, so it keeps the designer default "C:", as does
            // any kind whose stored value is empty.
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();

            string path = "";
            if (kind == YoushiKind.KOKUHO_KOUKI)
            {
                path = r.ReadSettingFromMDB("UKEPathKokuho", "");
            }
            else if (kind == YoushiKind.SHAHO)
            {
                path = r.ReadSettingFromMDB("UKEPathShaho", "");
            }
            else if (kind == YoushiKind.TOKUTEI_KENSHIN)
            {
                path = r.ReadSettingFromMDB("UKEPathTokutei", "");
            }
            else if (kind == YoushiKind.KOKUHO_KOUKI_DPC)
            {
                path = r.ReadSettingFromMDB("UKEPathKokuhoDPC", "");
            }
            else if (kind == YoushiKind.SHAHO_DPC)
            {
                path = r.ReadSettingFromMDB("UKEPathShahoDPC", "");
            }
            else if (kind == YoushiKind.KAIGO)
            {
                path = r.ReadSettingFromMDB("UKEPathKaigo", "");
            }
            else if (kind == YoushiKind.ROUSAI_RECEDN)
            {
                path = r.ReadSettingFromMDB("UKEPathRousai", "");
            }
            else if (kind == YoushiKind.KOKUHO_YAMANASHI)
            {
                path = r.ReadSettingFromMDB("UKEPathKokuhoYamanashi", "");
            }
            else if (kind == YoushiKind.SHAHO_YAMANASHI)
            {
                path = r.ReadSettingFromMDB("UKEPathShahoYamanashi", "");
            }
            if (path != "")
            {
                tbDrive.Text = path;
            }
            // DPC kinds force the error check off and hide the choice, so false is what reaches
            // the output call.
            if (kind == YoushiKind.KOKUHO_KOUKI_DPC ||
                kind == YoushiKind.SHAHO_DPC)
            {
                rbErrCheckNo.Checked = true;
                rbErrCheckYes.Visible = false;
                rbErrCheckNo.Visible = false;
                labelErrCheck.Visible = false;
            }
            // cbFukuhon is unchecked by default, so hiding it here also means OutputFukuhon is
            // never called.
            if (DrsIni.Settings.YAKKYOKU == 1)
            {
                cbFukuhon.Visible = false;
            }
        }

        /// <summary>
        /// Stores the form that will own the wrapper's report forms after a run; without this call
        /// those forms are not attached anywhere.
        /// </summary>
        public void SetParentForm(Form f)
        {
            fParent = f;
        }

        private Form fParent = null;
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // Disabled for the run and re-enabled on each early return and after output, so a
            // failed attempt can be retried.
            btnStart.Enabled = false;
            RecDnNetWrapper r = Funcs.GetRecdnNetWrapper();
            // The wrapper gets labelStatus, the label inside the progress group box.
            r.LabelStatus = this.labelStatus;
            int Kensuu = 0;
            string dirname = tbDrive.Text;
            // A lone drive letter such as "D" becomes "D:" before the existence check; the saved
            // setting still uses the raw tbDrive.Text.
            if (dirname.Length == 1)
                dirname += ":";
            // If creating the folder throws, the message is shown and nothing is exported or
            // saved.
            if (!System.IO.Directory.Exists(dirname))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(dirname);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    btnStart.Enabled = true;
                    return;
                }
            }
            // TOKUTEI_KENSHIN and KAIGO leave iMode at 0 and never pass it; for ROUSAI_RECEDN,
            // YAKKYOKU 1 selects 4 instead of 3.
            int iMode = 0;
            if (kind == YoushiKind.KOKUHO_KOUKI
                || kind == YoushiKind.KOKUHO_KOUKI_DPC)
            {
                iMode = 2;
            }
            else if (kind == YoushiKind.SHAHO
                || kind == YoushiKind.SHAHO_DPC
                || kind == YoushiKind.SHAHO_CHOKUSETSU_SEIKYU)
            {
                iMode = 1;
            }
            else if (kind == YoushiKind.ROUSAI_RECEDN)
            {
                iMode = 3;
                if (DrsIni.Settings.YAKKYOKU == 1)
                    iMode = 4;
            }
            else if (kind == YoushiKind.KOKUHO_YAMANASHI)
            {
                iMode = 8;
            }
            else if (kind == YoushiKind.SHAHO_YAMANASHI)
            {
                iMode = 7;
            }
            // Checked before bSabunSeikyu, so this kind never takes the per-receipt path.
            if (kind == YoushiKind.TOKUTEI_KENSHIN)
            {
                r.OutputKenshin(seikyuTsuki.Year, seikyuTsuki.Month, rbErrCheckYes.Checked, false, dirname);
                if (cbFukuhon.Checked)
                {
                    r.OutputFukuhon(dirname);
                }

            }
            else
            {
                // 選択された患者のみ
                if (bSabunSeikyu)
                {
                    // Each selected receipt becomes one target from its medical month, Pidnum and
                    // PaperId; the wrapped array restricts output to these, and the last argument
                    // is true for the two DPC kinds.
                    List<object> shinryoTsukiList = new List<object>();
                    foreach (ReceptElement re2 in KanjaList)
                    {
                        object a1 = r.MakeTarget(re2.ShinryoTsuki.Year, re2.ShinryoTsuki.Month, re2.Pidnum, re2.PaperId);
                        shinryoTsukiList.Add(a1);
                    }
                    object BumonValues = r.MakeTargetArray(shinryoTsukiList.ToArray());
                    r.OutputUKE_KanjaPaper(seikyuTsuki.Year, seikyuTsuki.Month, iMode, rbErrCheckYes.Checked, dirname, BumonValues, false,
                        kind == YoushiKind.KOKUHO_KOUKI_DPC || kind == YoushiKind.SHAHO_DPC);
                    if (cbFukuhon.Checked)
                    {
                        r.OutputFukuhon(dirname);
                    }
                }
                else if (this.kind == YoushiKind.KAIGO)
                {
                    // rbFD is checked by default, so outMode is normally 4; it stays 0 only if no
                    // radio in panel1 is checked.
                    int outMode = 0;
                    if (rbFD.Checked)
                        outMode = 4;
                    else if (rbMO.Checked)
                        outMode = 5;
                    else if (rbOnline.Checked)
                        outMode = 6;
                    DRSTsuki shinryougetu = new DRSTsuki(cbShinryoMonth.Text);
                    // Covers an empty or unparsable combo box text; the user can correct it and
                    // press start again.
                    if (!shinryougetu.Enable)
                    {
                        MessageBox.Show("診療月の入力が必要です。");
                        btnStart.Enabled = true;
                        return;
                    }
                    // Months are passed as year times 100 plus month, keeping the month in the
                    // last two digits.
                    r.OutputKaigo(seikyuTsuki.Year * 100 + seikyuTsuki.Month, shinryougetu.Year * 100 + shinryougetu.Month,
                        outMode, dirname);
                }
                else
                {
                    bool bDpc = (this.kind == YoushiKind.KOKUHO_KOUKI_DPC
                                || this.kind == YoushiKind.SHAHO_DPC);
                    // Only these two kinds fall back to Funcs.GetPaperIdList; other kinds with a
                    // null paperid go to full output.
                    if (kind == YoushiKind.SHAHO ||
                        kind == YoushiKind.SHAHO_CHOKUSETSU_SEIKYU)
                    {
                        if (paperid == null)
                        {
                            paperid = Funcs.GetPaperIdList(kind);
                        }
                    }
                    if (paperid == null)
                    {
                        r.OutputUKE(seikyuTsuki.Year, seikyuTsuki.Month, iMode,
                        rbErrCheckYes.Checked, dirname, false, bDpc);
                        if (cbFukuhon.Checked)
                        {
                            r.OutputFukuhon(dirname);
                        }
                    }
                    else
                    {
                        // Targets carry zero month and patient number with only the paper id set,
                        // so output is narrowed by paper id alone.
                        List<object> shinryoTsukiList = new List<object>();
                        foreach (int d in paperid)
                        {
                            object a1 = r.MakeTarget(0, 0, 0, d);
                            shinryoTsukiList.Add(a1);
                        }
                        object BumonValues = r.MakeTargetArray(shinryoTsukiList.ToArray());
                        r.OutputUKE_KanjaPaper(seikyuTsuki.Year, seikyuTsuki.Month, iMode,
                            rbErrCheckYes.Checked, dirname, BumonValues, false, bDpc);
                        if (cbFukuhon.Checked)
                        {
                            r.OutputFukuhon(dirname);
                        }
                    }
                }
            }
            // KAIGO gets no completion message, and r.Kensuu is not read for it.
            if (kind != YoushiKind.KAIGO)
            {
                Kensuu = r.Kensuu;
                MessageBox.Show("レセプト電算ファイルの出力が終了しました。\n" + Kensuu + "件のレセプトを出力しました。");
            }
            btnStart.Enabled = true;
            // Reached only after output, so a run that fails early keeps the old stored folder;
            // SHAHO_CHOKUSETSU_SEIKYU writes nothing.
            if (kind == YoushiKind.KOKUHO_KOUKI)
            {
                r.WriteSettingToMDB("UKEPathKokuho", tbDrive.Text);
            }
            else if (kind == YoushiKind.SHAHO)
            {
                r.WriteSettingToMDB("UKEPathShaho", tbDrive.Text);
            }
            else if (kind == YoushiKind.TOKUTEI_KENSHIN)
            {
                r.WriteSettingToMDB("UKEPathTokutei", tbDrive.Text);
            }
            else if (kind == YoushiKind.KOKUHO_KOUKI_DPC)
            {
                r.WriteSettingToMDB("UKEPathKokuhoDPC", tbDrive.Text);
            }
            else if (kind == YoushiKind.SHAHO_DPC)
            {
                r.WriteSettingToMDB("UKEPathShahoDPC", tbDrive.Text);
            }
            else if (kind == YoushiKind.KAIGO)
            {
                r.WriteSettingToMDB("UKEPathKaigo", tbDrive.Text);
            }
            else if (kind == YoushiKind.ROUSAI_RECEDN)
            {
                r.WriteSettingToMDB("UKEPathRousai", tbDrive.Text);
            }
            else if (kind == YoushiKind.KOKUHO_YAMANASHI)
            {
                r.WriteSettingToMDB("UKEPathKokuhoYamanashi", tbDrive.Text);
            }
            else if (kind == YoushiKind.SHAHO_YAMANASHI)
            {
                r.WriteSettingToMDB("UKEPathShahoYamanashi", tbDrive.Text);
            }
            // Non-null report forms from the wrapper are added as owned forms of fParent before
            // this dialog closes.
            if (fParent != null)
            {
                System.Windows.Forms.Form[] frm = r.GetReportForms();
                foreach (System.Windows.Forms.Form f in frm)
                {
                    if (f != null)
                    {
                        fParent.AddOwnedForm(f);
                    }
                }
            }
            Close();
        }

        private void btnPath_Click(object sender, System.EventArgs e)
        {
            // The dialog opens at the current text; Cancel leaves tbDrive unchanged.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = tbDrive.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbDrive.Text = dialog.SelectedPath;
            }
        }
    }
}
