namespace GetuGamen.Forms
{
    partial class FormDPCData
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
            this.lSeikyuTsuki = new System.Windows.Forms.Label();
            this.rbDFile = new System.Windows.Forms.RadioButton();
            this.rbEFFile = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lSeikyuTsuki
            // 
            this.lSeikyuTsuki.Location = new System.Drawing.Point(16, 12);
            this.lSeikyuTsuki.Name = "lSeikyuTsuki";
            this.lSeikyuTsuki.Size = new System.Drawing.Size(528, 24);
            this.lSeikyuTsuki.TabIndex = 0;
            this.lSeikyuTsuki.Text = "請求月：";
            // 
            // rbDFile
            // 
            this.rbDFile.Location = new System.Drawing.Point(16, 44);
            this.rbDFile.Name = "rbDFile";
            this.rbDFile.Size = new System.Drawing.Size(200, 24);
            this.rbDFile.TabIndex = 1;
            this.rbDFile.Text = "Dファイル";
            this.rbDFile.Checked = true;
            // 
            // rbEFFile
            // 
            this.rbEFFile.Location = new System.Drawing.Point(224, 44);
            this.rbEFFile.Name = "rbEFFile";
            this.rbEFFile.Size = new System.Drawing.Size(200, 24);
            this.rbEFFile.TabIndex = 2;
            this.rbEFFile.Text = "EFファイル";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "出力先";
            // 
            // tbFolder
            // 
            this.tbFolder.Location = new System.Drawing.Point(100, 84);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(340, 23);
            this.tbFolder.TabIndex = 4;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(448, 82);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(96, 28);
            this.btnFolder.TabIndex = 5;
            this.btnFolder.Text = "参照...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(16, 128);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(528, 24);
            this.labelStatus.TabIndex = 6;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(300, 196);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(130, 40);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "作成開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(438, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 40);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormDPCData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 250);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.tbFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbEFFile);
            this.Controls.Add(this.rbDFile);
            this.Controls.Add(this.lSeikyuTsuki);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormDPCData";
            this.Text = "DPC施行データ作成";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lSeikyuTsuki;
        private System.Windows.Forms.RadioButton rbDFile;
        private System.Windows.Forms.RadioButton rbEFFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
    }
}
