namespace GetuGamen.Forms
{
    partial class UCKanjaKobetu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvKanjaShitei = new System.Windows.Forms.DataGridView();
            this.ColumnShiteiSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnShiteiType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colKD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiBango = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiPName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnYoushiShurui = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiShinryo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiSeikyu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiLastDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lKobetuSeikyubi = new System.Windows.Forms.Label();
            this.labelKobetu = new System.Windows.Forms.Label();
            this.btnDeselectAll2 = new System.Windows.Forms.Button();
            this.btnSelectAll2 = new System.Windows.Forms.Button();
            this.btnCheckPaper = new System.Windows.Forms.Button();
            this.cmsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeikyuShitei = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBatchInput = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKanjaShitei)).BeginInit();
            this.cmsList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvKanjaShitei
            // 
            this.dgvKanjaShitei.AllowDrop = true;
            this.dgvKanjaShitei.AllowUserToDeleteRows = false;
            this.dgvKanjaShitei.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKanjaShitei.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKanjaShitei.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKanjaShitei.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnShiteiSelect,
            this.ColumnShiteiType,
            this.colKD,
            this.ColumnShiteiBango,
            this.ColumnShiteiPName,
            this.ColumnYoushiShurui,
            this.ColumnShiteiShinryo,
            this.ColumnShiteiSeikyu,
            this.ColumnShiteiLastDay});
            this.dgvKanjaShitei.Location = new System.Drawing.Point(0, 45);
            this.dgvKanjaShitei.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgvKanjaShitei.Name = "dgvKanjaShitei";
            this.dgvKanjaShitei.RowHeadersWidth = 30;
            this.dgvKanjaShitei.RowTemplate.Height = 21;
            this.dgvKanjaShitei.Size = new System.Drawing.Size(687, 253);
            this.dgvKanjaShitei.TabIndex = 4;
            this.dgvKanjaShitei.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvKanjaShitei_MouseDown);
            this.dgvKanjaShitei.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvKanjaShitei_CellValidating);
            this.dgvKanjaShitei.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKanjaShitei_CellValidated);
            this.dgvKanjaShitei.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKanjaShitei_RowValidated);
            this.dgvKanjaShitei.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKanjaShitei_CellClick);
            this.dgvKanjaShitei.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvKanjaShitei_DragEnter);
            this.dgvKanjaShitei.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvKanjaShitei_DataError);
            this.dgvKanjaShitei.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvKanjaShitei_DragDrop);
            // 
            // ColumnShiteiSelect
            // 
            this.ColumnShiteiSelect.FillWeight = 42.15505F;
            this.ColumnShiteiSelect.HeaderText = "選択";
            this.ColumnShiteiSelect.Name = "ColumnShiteiSelect";
            // 
            // ColumnShiteiType
            // 
            this.ColumnShiteiType.FillWeight = 67.44808F;
            this.ColumnShiteiType.HeaderText = "計算方法";
            this.ColumnShiteiType.Name = "ColumnShiteiType";
            this.ColumnShiteiType.ReadOnly = true;
            // 
            // colKD
            // 
            this.colKD.FillWeight = 40F;
            this.colKD.HeaderText = "紙/電算";
            this.colKD.Name = "colKD";
            this.colKD.ReadOnly = true;
            // 
            // ColumnShiteiBango
            // 
            this.ColumnShiteiBango.FillWeight = 84.3101F;
            this.ColumnShiteiBango.HeaderText = "患者番号";
            this.ColumnShiteiBango.Name = "ColumnShiteiBango";
            // 
            // ColumnShiteiPName
            // 
            this.ColumnShiteiPName.FillWeight = 101.1721F;
            this.ColumnShiteiPName.HeaderText = "患者氏名";
            this.ColumnShiteiPName.Name = "ColumnShiteiPName";
            this.ColumnShiteiPName.ReadOnly = true;
            // 
            // ColumnYoushiShurui
            // 
            this.ColumnYoushiShurui.FillWeight = 84.3101F;
            this.ColumnYoushiShurui.HeaderText = "用紙種類";
            this.ColumnYoushiShurui.Name = "ColumnYoushiShurui";
            this.ColumnYoushiShurui.ReadOnly = true;
            // 
            // ColumnShiteiShinryo
            // 
            this.ColumnShiteiShinryo.FillWeight = 84.3101F;
            this.ColumnShiteiShinryo.HeaderText = "診療年月";
            this.ColumnShiteiShinryo.Name = "ColumnShiteiShinryo";
            this.ColumnShiteiShinryo.ReadOnly = true;
            // 
            // ColumnShiteiSeikyu
            // 
            this.ColumnShiteiSeikyu.FillWeight = 84.3101F;
            this.ColumnShiteiSeikyu.HeaderText = "請求年月";
            this.ColumnShiteiSeikyu.Name = "ColumnShiteiSeikyu";
            this.ColumnShiteiSeikyu.ReadOnly = true;
            // 
            // ColumnShiteiLastDay
            // 
            this.ColumnShiteiLastDay.FillWeight = 101.1721F;
            this.ColumnShiteiLastDay.HeaderText = "最終計算日時";
            this.ColumnShiteiLastDay.Name = "ColumnShiteiLastDay";
            this.ColumnShiteiLastDay.ReadOnly = true;
            this.ColumnShiteiLastDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnShiteiLastDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lKobetuSeikyubi
            // 
            this.lKobetuSeikyubi.AutoSize = true;
            this.lKobetuSeikyubi.Location = new System.Drawing.Point(4, 27);
            this.lKobetuSeikyubi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lKobetuSeikyubi.Name = "lKobetuSeikyubi";
            this.lKobetuSeikyubi.Size = new System.Drawing.Size(515, 16);
            this.lKobetuSeikyubi.TabIndex = 27;
            this.lKobetuSeikyubi.Text = "2011年8月請求レセプトとは、2011年9月10日までに提出するレセプトのことです。";
            // 
            // labelKobetu
            // 
            this.labelKobetu.AutoSize = true;
            this.labelKobetu.Location = new System.Drawing.Point(-3, 3);
            this.labelKobetu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelKobetu.Name = "labelKobetu";
            this.labelKobetu.Size = new System.Drawing.Size(72, 16);
            this.labelKobetu.TabIndex = 26;
            this.labelKobetu.Text = "患者個別";
            // 
            // btnDeselectAll2
            // 
            this.btnDeselectAll2.Location = new System.Drawing.Point(171, 0);
            this.btnDeselectAll2.Name = "btnDeselectAll2";
            this.btnDeselectAll2.Size = new System.Drawing.Size(87, 23);
            this.btnDeselectAll2.TabIndex = 46;
            this.btnDeselectAll2.Text = "全て解除";
            this.btnDeselectAll2.UseVisualStyleBackColor = true;
            this.btnDeselectAll2.Click += new System.EventHandler(this.btnDeselectAll2_Click);
            // 
            // btnSelectAll2
            // 
            this.btnSelectAll2.Location = new System.Drawing.Point(76, 0);
            this.btnSelectAll2.Name = "btnSelectAll2";
            this.btnSelectAll2.Size = new System.Drawing.Size(88, 23);
            this.btnSelectAll2.TabIndex = 45;
            this.btnSelectAll2.Text = "すべて選択";
            this.btnSelectAll2.UseVisualStyleBackColor = true;
            this.btnSelectAll2.Click += new System.EventHandler(this.btnSelectAll2_Click);
            // 
            // btnCheckPaper
            // 
            this.btnCheckPaper.Location = new System.Drawing.Point(264, 0);
            this.btnCheckPaper.Name = "btnCheckPaper";
            this.btnCheckPaper.Size = new System.Drawing.Size(140, 23);
            this.btnCheckPaper.TabIndex = 47;
            this.btnCheckPaper.Text = "用紙種類チェック";
            this.btnCheckPaper.UseVisualStyleBackColor = true;
            this.btnCheckPaper.Click += new System.EventHandler(this.btnCheckPaper_Click);
            // 
            // cmsList
            // 
            this.cmsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPaste,
            this.tsSeikyuShitei,
            this.tsBatchInput});
            this.cmsList.Name = "cmsList";
            this.cmsList.Size = new System.Drawing.Size(251, 70);
            // 
            // tsPaste
            // 
            this.tsPaste.Name = "tsPaste";
            this.tsPaste.Size = new System.Drawing.Size(250, 22);
            this.tsPaste.Text = "患者番号をクリップボードから貼り付け";
            this.tsPaste.Click += new System.EventHandler(this.tsPaste_Click);
            // 
            // tsSeikyuShitei
            // 
            this.tsSeikyuShitei.Name = "tsSeikyuShitei";
            this.tsSeikyuShitei.Size = new System.Drawing.Size(250, 22);
            this.tsSeikyuShitei.Text = "請求月をまとめて入力";
            this.tsSeikyuShitei.Click += new System.EventHandler(this.tsSeikyuShitei_Click);
            // 
            // tsBatchInput
            // 
            this.tsBatchInput.Name = "tsBatchInput";
            this.tsBatchInput.Size = new System.Drawing.Size(250, 22);
            this.tsBatchInput.Text = "患者番号をまとめて入力";
            this.tsBatchInput.Click += new System.EventHandler(this.tsBatchInput_Click);
            // 
            // UCKanjaKobetu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelKobetu);
            this.Controls.Add(this.dgvKanjaShitei);
            this.Controls.Add(this.btnSelectAll2);
            this.Controls.Add(this.lKobetuSeikyubi);
            this.Controls.Add(this.btnCheckPaper);
            this.Controls.Add(this.btnDeselectAll2);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UCKanjaKobetu";
            this.Size = new System.Drawing.Size(687, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKanjaShitei)).EndInit();
            this.cmsList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvKanjaShitei;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnShiteiSelect;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnShiteiType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnShiteiBango;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnShiteiPName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnYoushiShurui;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnShiteiShinryo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnShiteiSeikyu;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnShiteiLastDay;
        private System.Windows.Forms.Label lKobetuSeikyubi;
        private System.Windows.Forms.Label labelKobetu;
        private System.Windows.Forms.Button btnDeselectAll2;
        private System.Windows.Forms.Button btnSelectAll2;
        private System.Windows.Forms.Button btnCheckPaper;
        private System.Windows.Forms.ContextMenuStrip cmsList;
        private System.Windows.Forms.ToolStripMenuItem tsPaste;
        private System.Windows.Forms.ToolStripMenuItem tsSeikyuShitei;
        private System.Windows.Forms.ToolStripMenuItem tsBatchInput;
    }
}
