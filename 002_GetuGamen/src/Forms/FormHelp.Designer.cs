namespace GetuGamen.Forms
{
    partial class FormHelp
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
            this.tbHelp = new System.Windows.Forms.TextBox();
            this.grpSumOpt = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudMode = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudTaisho = new System.Windows.Forms.NumericUpDown();
            this.btnKobetu = new System.Windows.Forms.Button();
            this.btnMainichi = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpSumOpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbHelp
            // 
            this.tbHelp.Location = new System.Drawing.Point(16, 12);
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Size = new System.Drawing.Size(568, 200);
            this.tbHelp.TabIndex = 0;
            this.tbHelp.Multiline = true;
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // grpSumOpt
            // 
            this.grpSumOpt.Controls.Add(this.label1);
            this.grpSumOpt.Controls.Add(this.nudMode);
            this.grpSumOpt.Controls.Add(this.label2);
            this.grpSumOpt.Controls.Add(this.nudTaisho);
            this.grpSumOpt.Controls.Add(this.btnKobetu);
            this.grpSumOpt.Controls.Add(this.btnMainichi);
            this.grpSumOpt.Location = new System.Drawing.Point(16, 220);
            this.grpSumOpt.Name = "grpSumOpt";
            this.grpSumOpt.Size = new System.Drawing.Size(568, 120);
            this.grpSumOpt.TabIndex = 1;
            this.grpSumOpt.Text = "集計オプション";
            this.grpSumOpt.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "モード";
            // 
            // nudMode
            // 
            this.nudMode.Location = new System.Drawing.Point(76, 24);
            this.nudMode.Name = "nudMode";
            this.nudMode.Size = new System.Drawing.Size(70, 23);
            this.nudMode.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(160, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "対象";
            // 
            // nudTaisho
            // 
            this.nudTaisho.Location = new System.Drawing.Point(224, 24);
            this.nudTaisho.Name = "nudTaisho";
            this.nudTaisho.Size = new System.Drawing.Size(70, 23);
            this.nudTaisho.TabIndex = 5;
            // 
            // btnKobetu
            // 
            this.btnKobetu.Location = new System.Drawing.Point(12, 64);
            this.btnKobetu.Name = "btnKobetu";
            this.btnKobetu.Size = new System.Drawing.Size(180, 40);
            this.btnKobetu.TabIndex = 6;
            this.btnKobetu.Text = "個別集計";
            this.btnKobetu.UseVisualStyleBackColor = true;
            this.btnKobetu.Click += new System.EventHandler(this.btnKobetu_Click);
            // 
            // btnMainichi
            // 
            this.btnMainichi.Location = new System.Drawing.Point(204, 64);
            this.btnMainichi.Name = "btnMainichi";
            this.btnMainichi.Size = new System.Drawing.Size(180, 40);
            this.btnMainichi.TabIndex = 7;
            this.btnMainichi.Text = "毎日集計・印刷";
            this.btnMainichi.UseVisualStyleBackColor = true;
            this.btnMainichi.Click += new System.EventHandler(this.btnMainichi_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(484, 350);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 36);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSumOpt);
            this.Controls.Add(this.tbHelp);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelp";
            this.Text = "ヘルプ";
            this.grpSumOpt.ResumeLayout(false);
            this.grpSumOpt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbHelp;
        private System.Windows.Forms.GroupBox grpSumOpt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudTaisho;
        private System.Windows.Forms.Button btnKobetu;
        private System.Windows.Forms.Button btnMainichi;
        private System.Windows.Forms.Button btnClose;
    }
}
