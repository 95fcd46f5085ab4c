namespace GetuGamen.Forms
{
    partial class FormPrintKouseishinH28List
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv = new System.Windows.Forms.DataGridView();
            this.ColumnOut = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnKensuu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnStart = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOut,
            this.ColumnTitle,
            this.ColumnKensuu,
            this.ColumnStatus});
            this.dgv.Location = new System.Drawing.Point(21, 63);
            this.dgv.Margin = new System.Windows.Forms.Padding(4);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 21;
            this.dgv.Size = new System.Drawing.Size(675, 191);
            this.dgv.TabIndex = 0;
            // 
            // ColumnOut
            // 
            this.ColumnOut.HeaderText = "実行";
            this.ColumnOut.Name = "ColumnOut";
            this.ColumnOut.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnOut.Width = 50;
            // 
            // ColumnTitle
            // 
            this.ColumnTitle.HeaderText = "項目名";
            this.ColumnTitle.Name = "ColumnTitle";
            this.ColumnTitle.ReadOnly = true;
            this.ColumnTitle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTitle.Width = 150;
            // 
            // ColumnKensuu
            // 
            this.ColumnKensuu.HeaderText = "出力済み患者件数";
            this.ColumnKensuu.Name = "ColumnKensuu";
            this.ColumnKensuu.ReadOnly = true;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.HeaderText = "状態";
            this.ColumnStatus.Name = "ColumnStatus";
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStart.Location = new System.Drawing.Point(21, 314);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(675, 57);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "出力開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(680, 42);
            this.label1.TabIndex = 2;
            this.label1.Text = "指定期間中の向精神薬の投与状況を集計します。\r\n月末計算の再計算を行いたい月の実行欄にチェックを付けてください。";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 269);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(672, 41);
            this.label2.TabIndex = 3;
            this.label2.Text = "月末計算時に様式40用テーブルに書き込んでいない場合は「出力済み患者件数」が0人もしくは極端に少ない数字になります。この場合は各月の月末計算再実行にチェックを入れてください。";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // FormPrintKouseishinH28List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 384);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.dgv);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormPrintKouseishinH28List";
            this.Text = "様式40帳票の印刷一覧";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnKensuu;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        private System.Windows.Forms.Label label2;
    }
}
