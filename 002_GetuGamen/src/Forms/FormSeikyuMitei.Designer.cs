using System.Windows.Forms;

namespace GetuGamen.Forms
{
    partial class FormSeikyuMitei
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvKanjaShitei = new System.Windows.Forms.DataGridView();
            this.ColumnShiteiSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnShiteiType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColumnShiteiBango = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiPName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnYoushiShurui = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiShinryo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiSeikyu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShiteiLastDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKanjaShitei)).BeginInit();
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
            this.ColumnShiteiBango,
            this.ColumnShiteiPName,
            this.ColumnYoushiShurui,
            this.ColumnShiteiShinryo,
            this.ColumnShiteiSeikyu,
            this.ColumnShiteiLastDay});
            this.dgvKanjaShitei.Location = new System.Drawing.Point(12, 13);
            this.dgvKanjaShitei.Margin = new System.Windows.Forms.Padding(4);
            this.dgvKanjaShitei.Name = "dgvKanjaShitei";
            this.dgvKanjaShitei.RowHeadersVisible = false;
            this.dgvKanjaShitei.RowHeadersWidth = 30;
            this.dgvKanjaShitei.RowTemplate.Height = 21;
            this.dgvKanjaShitei.Size = new System.Drawing.Size(716, 240);
            this.dgvKanjaShitei.TabIndex = 4;
            this.dgvKanjaShitei.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKanjaShitei_CellLeave);
            this.dgvKanjaShitei.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKanjaShitei_CellValidated);
            this.dgvKanjaShitei.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKanjaShitei_CellEnter);
            this.dgvKanjaShitei.CellContentClick += new DataGridViewCellEventHandler(dgvKanjaShitei_CellContentClick);
            // 
            // ColumnShiteiSelect
            // 
            this.ColumnShiteiSelect.FillWeight = 50F;
            this.ColumnShiteiSelect.HeaderText = "選択";
            this.ColumnShiteiSelect.Name = "ColumnShiteiSelect";
            // 
            // ColumnShiteiType
            // 
            this.ColumnShiteiType.FillWeight = 80F;
            this.ColumnShiteiType.HeaderText = "計算方法";
            this.ColumnShiteiType.Name = "ColumnShiteiType";
            // 
            // ColumnShiteiBango
            // 
            this.ColumnShiteiBango.HeaderText = "患者番号";
            this.ColumnShiteiBango.Name = "ColumnShiteiBango";
            // 
            // ColumnShiteiPName
            // 
            this.ColumnShiteiPName.FillWeight = 120F;
            this.ColumnShiteiPName.HeaderText = "患者氏名";
            this.ColumnShiteiPName.Name = "ColumnShiteiPName";
            this.ColumnShiteiPName.ReadOnly = true;
            // 
            // ColumnYoushiShurui
            // 
            this.ColumnYoushiShurui.HeaderText = "用紙種類";
            this.ColumnYoushiShurui.Name = "ColumnYoushiShurui";
            this.ColumnYoushiShurui.ReadOnly = true;
            // 
            // ColumnShiteiShinryo
            // 
            this.ColumnShiteiShinryo.HeaderText = "診療年月";
            this.ColumnShiteiShinryo.Name = "ColumnShiteiShinryo";
            this.ColumnShiteiShinryo.ReadOnly = true;
            // 
            // ColumnShiteiSeikyu
            // 
            this.ColumnShiteiSeikyu.HeaderText = "請求年月";
            this.ColumnShiteiSeikyu.Name = "ColumnShiteiSeikyu";
            this.ColumnShiteiSeikyu.ReadOnly = true;
            // 
            // ColumnShiteiLastDay
            // 
            this.ColumnShiteiLastDay.FillWeight = 120F;
            this.ColumnShiteiLastDay.HeaderText = "最終計算日時";
            this.ColumnShiteiLastDay.Name = "ColumnShiteiLastDay";
            this.ColumnShiteiLastDay.ReadOnly = true;
            this.ColumnShiteiLastDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnShiteiLastDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSelectAll
            //
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Location = new System.Drawing.Point(12, 260);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(110, 32);
            this.btnSelectAll.TabIndex = 5;
            this.btnSelectAll.Text = "すべて選択";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // FormSeikyuMitei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 304);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.dgvKanjaShitei);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSeikyuMitei";			
            this.Text = "請求月未定レセプト一覧";
            ((System.ComponentModel.ISupportInitialize)(this.dgvKanjaShitei)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView dgvKanjaShitei;
        private DataGridViewCheckBoxColumn ColumnShiteiSelect;
        private DataGridViewComboBoxColumn ColumnShiteiType;
        private DataGridViewTextBoxColumn ColumnShiteiBango;
        private DataGridViewTextBoxColumn ColumnShiteiPName;
        private DataGridViewTextBoxColumn ColumnYoushiShurui;
        private DataGridViewTextBoxColumn ColumnShiteiShinryo;
        private DataGridViewTextBoxColumn ColumnShiteiSeikyu;
        private DataGridViewTextBoxColumn ColumnShiteiLastDay;
        private Button btnSelectAll;        
    }
}
