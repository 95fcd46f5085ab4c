namespace GetuGamen.Forms
{
    partial class FormSeikyuMonthShitei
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
            this.label1 = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.Pidnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShinryoMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaperName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSeikyuMonth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(588, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "選択した患者の請求年月をまとめて指定します。空欄にすると請求月未定になります。";
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pidnum,
            this.Pname,
            this.ShinryoMonth,
            this.PaperName});
            this.dgvList.Location = new System.Drawing.Point(16, 56);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new System.Drawing.Size(588, 190);
            this.dgvList.TabIndex = 1;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 21;
            // 
            // Pidnum
            // 
            this.Pidnum.HeaderText = "患者番号";
            this.Pidnum.Name = "Pidnum";
            this.Pidnum.ReadOnly = true;
            // 
            // Pname
            // 
            this.Pname.HeaderText = "患者氏名";
            this.Pname.Name = "Pname";
            this.Pname.ReadOnly = true;
            // 
            // ShinryoMonth
            // 
            this.ShinryoMonth.HeaderText = "診療年月";
            this.ShinryoMonth.Name = "ShinryoMonth";
            this.ShinryoMonth.ReadOnly = true;
            // 
            // PaperName
            // 
            this.PaperName.HeaderText = "用紙名";
            this.PaperName.Name = "PaperName";
            this.PaperName.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 262);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "請求年月";
            // 
            // tbSeikyuMonth
            // 
            this.tbSeikyuMonth.Location = new System.Drawing.Point(100, 258);
            this.tbSeikyuMonth.Name = "tbSeikyuMonth";
            this.tbSeikyuMonth.Size = new System.Drawing.Size(120, 23);
            this.tbSeikyuMonth.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(228, 262);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "(例：2024年7月)";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(388, 292);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(504, 292);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormSeikyuMonthShitei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 340);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSeikyuMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormSeikyuMonthShitei";
            this.Text = "請求月のまとめて指定";
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pidnum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShinryoMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaperName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSeikyuMonth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
