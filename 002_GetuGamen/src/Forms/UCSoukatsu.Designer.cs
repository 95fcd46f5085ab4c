namespace GetuGamen.Forms
{
    partial class UCSoukatsu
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
            this.grpTaisho = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbYear = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbMonth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelTaisho = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.labelSetsumei = new System.Windows.Forms.Label();
            this.grpTaisho.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTaisho
            // 
            this.grpTaisho.Controls.Add(this.label3);
            this.grpTaisho.Controls.Add(this.tbYear);
            this.grpTaisho.Controls.Add(this.label5);
            this.grpTaisho.Controls.Add(this.tbMonth);
            this.grpTaisho.Controls.Add(this.label4);
            this.grpTaisho.Controls.Add(this.labelTaisho);
            this.grpTaisho.Controls.Add(this.btnStart);
            this.grpTaisho.Location = new System.Drawing.Point(4, 4);
            this.grpTaisho.Name = "grpTaisho";
            this.grpTaisho.Size = new System.Drawing.Size(590, 110);
            this.grpTaisho.TabIndex = 0;
            this.grpTaisho.Text = "請求対象";
            this.grpTaisho.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "西暦";
            this.label3.AutoSize = true;
            // 
            // tbYear
            // 
            this.tbYear.Location = new System.Drawing.Point(59, 23);
            this.tbYear.Name = "tbYear";
            this.tbYear.Size = new System.Drawing.Size(54, 23);
            this.tbYear.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(121, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "年";
            this.label5.AutoSize = true;
            // 
            // tbMonth
            // 
            this.tbMonth.Location = new System.Drawing.Point(153, 23);
            this.tbMonth.Name = "tbMonth";
            this.tbMonth.Size = new System.Drawing.Size(28, 23);
            this.tbMonth.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(189, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "月";
            this.label4.AutoSize = true;
            // 
            // labelTaisho
            // 
            this.labelTaisho.Location = new System.Drawing.Point(221, 26);
            this.labelTaisho.Name = "labelTaisho";
            this.labelTaisho.Size = new System.Drawing.Size(361, 47);
            this.labelTaisho.TabIndex = 6;
            this.labelTaisho.Text = "2009年12月10日までに提出するレセプトについて請求する場合には、2009年11月と指定してください。";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(14, 53);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(171, 45);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "出力開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // labelSetsumei
            // 
            this.labelSetsumei.Location = new System.Drawing.Point(8, 124);
            this.labelSetsumei.Name = "labelSetsumei";
            this.labelSetsumei.Size = new System.Drawing.Size(586, 48);
            this.labelSetsumei.TabIndex = 8;
            this.labelSetsumei.Text = "指定した請求年月の診療報酬請求書(総括表)を月末計算で作成します。";
            // 
            // UCSoukatsu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(758, 496);
            this.Controls.Add(this.labelSetsumei);
            this.Controls.Add(this.grpTaisho);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCSoukatsu";
            this.grpTaisho.ResumeLayout(false);
            this.grpTaisho.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTaisho;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbYear;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbMonth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelTaisho;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label labelSetsumei;
    }
}
