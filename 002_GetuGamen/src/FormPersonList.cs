/*
 * Shows a read-only grid of the receipts chosen for one claim month and lets the user export it as
 * comma-separated text. The rows come from each paper item's receipts first, then from a separate
 * patient list. The constructor stores the inputs, builds the controls, adapts the headers to the
 * mode and fills the grid through ViewKanjaList, which turns each receipt into one row with
 * MakeLineObj. Rows whose claim month differs from the form's month are shaded grey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GetuGamen.Forms;

namespace GetuGamen {

    public class FormPersonList : Form {
        private Button btnClose;
        private DataGridView dgvList;
        private Label labelTitle;
        private DataGridViewTextBoxColumn ColPidnum;
        private DataGridViewTextBoxColumn colShurui;
        private DataGridViewTextBoxColumn ColName;
        private DataGridViewTextBoxColumn ColShinryo;
        private DataGridViewTextBoxColumn ColSeikyu;
        private DataGridViewTextBoxColumn ColCalcState;
        private DataGridViewTextBoxColumn ColLastCalc;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsFileOut;
        /// <summary>
        /// Paper items whose Recepts are listed first, before the receipts in aRe; both arrays are
        /// only read.
        /// </summary>
        private YoushiItem[] aYi;
        private ReceptElement[] aRe;
        /// <summary>
        /// KAMI or FDMO; decides what the kind and calculation columns contain.
        /// </summary>
        private UCYoushiList.Mode mode;
        private DRSTsuki seikyuTsuki;

        private IContainer components;

        /// <summary>
        /// InitializeComponent must run before labelTitle and the columns are touched, and
        /// seikyuTsuki is assigned before ViewKanjaList because every row is compared with it.
        /// </summary>
        public FormPersonList(DRSTsuki tuki, YoushiItem[] aYi, ReceptElement[] aKanjaList, UCYoushiList.Mode mode) {
            this.aYi = aYi;
            this.aRe = aKanjaList;
            this.mode = mode;
            this.InitializeComponent();
            labelTitle.Text = String.Format("{0}年{1}月レセプト印刷対象の患者番号一覧", tuki.Year, tuki.Month);
            seikyuTsuki = tuki;
            foreach (DataGridViewColumn c in dgvList.Columns) {
                c.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            }
            // In KAMI mode the last column shows a print time and the kind column the paper type,
            // so their headers are renamed.
            if (UCYoushiList.Mode.KAMI == mode) {
                ColLastCalc.HeaderText = "印刷日時";
                colShurui.HeaderText = "用紙種類";
            }
            ViewKanjaList();
        }

        /// <summary>
        /// Rebuilds the grid from scratch; each colour test applies to the row just added, which is
        /// the last one.
        /// </summary>
        private void ViewKanjaList() {
            dgvList.Rows.Clear();
            foreach (YoushiItem yi in aYi) {
                foreach (ReceptElement re in yi.Recepts) {
                    dgvList.Rows.Add(MakeLineObj(re));
                    if (re.SeikyuTsuki != seikyuTsuki) {
                        dgvList.Rows[dgvList.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
            }

            foreach (ReceptElement re in aRe) {
                dgvList.Rows.Add(MakeLineObj(re));
                if (re.SeikyuTsuki != seikyuTsuki) {
                    dgvList.Rows[dgvList.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Returns the cell values in grid column order: patient number, kind, name, treatment
        /// month, claim month, calculation state and last calculation time. The kind stays null
        /// when no paper table matches.
        /// </summary>
        private Object[] MakeLineObj(ReceptElement re) {
            List<Object> ret = new List<Object>();
            ret.Add(re.Pidnum);
            string shurui = null;
            PaperNameTable pnt = PaperNameTable.GetPaperNameTable(re.PaperId, re.ShinryoTsuki);
            if (UCYoushiList.Mode.KAMI == mode && pnt != null) {
                shurui = pnt.PaperName;
            } else if (UCYoushiList.Mode.FDMO == mode && pnt != null) {
                shurui = Funcs.GetKindName(pnt.GetYoushiKind());
            }
            ret.Add(shurui);
            ret.Add(re.Pname);
            ret.Add(re.ShinryoTsuki.StrSeireki);
            // The claim month is blank when SeikyuTsuki is undetermined, or when OtherMethodSeisan
            // is set and OtherTsuki is undetermined. Otherwise OtherTsuki replaces SeikyuTsuki
            // whenever OtherMethodSeisan is set, and UseSeikyuNextMonth shows the following month,
            // so July displays as August.
            if (re.SeikyuTsuki.IsMitei() || (re.OtherMethodSeisan && re.OtherTsuki.IsMitei())) {
                ret.Add("");
            } else if (Funcs.UseSeikyuNextMonth) {
                ret.Add(re.OtherMethodSeisan ? re.OtherTsuki.NextMonth().StrSeireki : re.SeikyuTsuki.NextMonth().StrSeireki);
            } else {
                ret.Add(re.OtherMethodSeisan ? re.OtherTsuki.StrSeireki : re.SeikyuTsuki.StrSeireki);
            }

            if (UCYoushiList.Mode.FDMO == mode) {
                // In FDMO mode a receipt counts as calculated only when KeisanzumiSeisan holds and
                // either KeisanzumiDensan or Is0TenSeisan holds; DirtyFlagSeisan then picks "要再計算"
                // over "計算済み".
                if (re.KeisanzumiSeisan && (re.KeisanzumiDensan || re.Is0TenSeisan)) {
                    ret.Add(re.DirtyFlagSeisan ? "要再計算" : "計算済み");
                    ret.Add(re.LastCalcDate.ToString("yyyy-MM-dd HH:mm:ss"));
                } else {
                    ret.Add("未計算");
                    ret.Add("");
                }
            } else if (UCYoushiList.Mode.KAMI == mode) {
                // KAMI mode checks KeisanzumiSeisan alone.
                if (re.KeisanzumiSeisan) {
                    ret.Add(re.DirtyFlagSeisan ? "要再計算" : "計算済み");
                    ret.Add(re.LastCalcDate.ToString("yyyy-MM-dd HH:mm:ss"));
                } else {
                    ret.Add("未計算");
                    ret.Add("");
                }
            }

            return ret.ToArray();
        }

        private string GetKanjaString(ReceptElement re) {
            string ret = string.Format("{0} - {1}/{2}", re.Pidnum, re.ShinryoTsuki.Year, re.ShinryoTsuki.Month);
            return ret;
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void コピーToolStripMenuItem_Click(object sender, EventArgs e) {
            DataObject dataObj = dgvList.GetClipboardContent();
            String str = dataObj.GetText(TextDataFormat.Text);
            Clipboard.SetDataObject(str);
        }

        /// <summary>
        /// Writes the grid as comma-separated lines in the system default encoding, replacing any
        /// existing file. Pass i = -1 emits the header row before the data rows, cell text is
        /// written as is, and null values become empty text.
        /// </summary>
        private void tsFileOut_Click(object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "";
            sfd.Title = "ファイル出力";
            sfd.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            String oldpath = System.IO.Directory.GetCurrentDirectory();
            if (DialogResult.Cancel == sfd.ShowDialog()) {
                // Cancelling puts back the working directory saved before the dialog opened.
                System.IO.Directory.SetCurrentDirectory(oldpath);
                return;
            }

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sfd.FileName, false, Encoding.Default)) {
                for (int i = -1; i < dgvList.Rows.Count; i++) {
                    string s = null;
                    for (int j = 0; j < dgvList.Columns.Count; j++) {
                        string o = null;
                        if (-1 == i) {
                            o = dgvList.Columns[j].HeaderText;
                        } else {
                            o = Convert.ToString(dgvList[j, i].Value);
                        }
                        if (0 != j) s += ",";
                        s += o;
                    }
                    sw.WriteLine(s);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout; the order of the columns added to dgvList must match the order of
        /// values MakeLineObj produces.
        /// </summary>
        private void InitializeComponent() {
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.ColPidnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShurui = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColShinryo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSeikyu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCalcState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLastCalc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelTitle = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsFileOut = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(13, 408);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(112, 31);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColPidnum,
            this.colShurui,
            this.ColName,
            this.ColShinryo,
            this.ColSeikyu,
            this.ColCalcState,
            this.ColLastCalc});
            this.dgvList.Location = new System.Drawing.Point(13, 64);
            this.dgvList.Margin = new System.Windows.Forms.Padding(4);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.Size = new System.Drawing.Size(914, 343);
            this.dgvList.TabIndex = 2;
            // 
            // ColPidnum
            // 
            this.ColPidnum.HeaderText = "患者番号";
            this.ColPidnum.Name = "ColPidnum";
            this.ColPidnum.ReadOnly = true;
            // 
            // colShurui
            // 
            this.colShurui.HeaderText = "レセプト種類";
            this.colShurui.Name = "colShurui";
            this.colShurui.ReadOnly = true;
            this.colShurui.Width = 120;
            // 
            // ColName
            // 
            this.ColName.HeaderText = "氏名";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            this.ColName.Width = 150;
            // 
            // ColShinryo
            // 
            this.ColShinryo.HeaderText = "診療年月";
            this.ColShinryo.Name = "ColShinryo";
            this.ColShinryo.ReadOnly = true;
            this.ColShinryo.Width = 120;
            // 
            // ColSeikyu
            // 
            this.ColSeikyu.HeaderText = "請求年月";
            this.ColSeikyu.Name = "ColSeikyu";
            this.ColSeikyu.ReadOnly = true;
            this.ColSeikyu.Width = 120;
            // 
            // ColCalcState
            // 
            this.ColCalcState.HeaderText = "レセプト計算状況";
            this.ColCalcState.Name = "ColCalcState";
            this.ColCalcState.ReadOnly = true;
            this.ColCalcState.Width = 150;
            // 
            // ColLastCalc
            // 
            this.ColLastCalc.HeaderText = "最終計算日時";
            this.ColLastCalc.Name = "ColLastCalc";
            this.ColLastCalc.ReadOnly = true;
            this.ColLastCalc.Width = 150;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(15, 33);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(301, 16);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "2010年7月レセプト印刷対象の患者番号一覧";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFileOut});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(945, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsFileOut
            // 
            this.tsFileOut.Name = "tsFileOut";
            this.tsFileOut.Size = new System.Drawing.Size(75, 20);
            this.tsFileOut.Text = "ファイル出力";
            this.tsFileOut.Click += new System.EventHandler(this.tsFileOut_Click);
            // 
            // FormPersonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 443);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormPersonList";
            this.Text = "患者番号一覧";
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
