namespace GetuGamen.Forms
{
    partial class FormRenkiMsg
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.rbShowAgain = new System.Windows.Forms.RadioButton();
            this.rbNoShowThisTime = new System.Windows.Forms.RadioButton();
            this.rbNoShow = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(16, 16);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(448, 64);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "計算したレセプトの中に連記(複数の用紙に続けて記載する)レセプトがあります。\r\n連記レセプトは用紙の順番を確認してから提出してください。";
            // 
            // rbShowAgain
            // 
            this.rbShowAgain.Location = new System.Drawing.Point(16, 88);
            this.rbShowAgain.Name = "rbShowAgain";
            this.rbShowAgain.Size = new System.Drawing.Size(440, 24);
            this.rbShowAgain.TabIndex = 1;
            this.rbShowAgain.Text = "次回もこのメッセージを表示する";
            this.rbShowAgain.Checked = true;
            // 
            // rbNoShowThisTime
            // 
            this.rbNoShowThisTime.Location = new System.Drawing.Point(16, 112);
            this.rbNoShowThisTime.Name = "rbNoShowThisTime";
            this.rbNoShowThisTime.Size = new System.Drawing.Size(440, 24);
            this.rbNoShowThisTime.TabIndex = 2;
            this.rbNoShowThisTime.Text = "プログラムを終了するまで表示しない";
            // 
            // rbNoShow
            // 
            this.rbNoShow.Location = new System.Drawing.Point(16, 136);
            this.rbNoShow.Name = "rbNoShow";
            this.rbNoShow.Size = new System.Drawing.Size(440, 24);
            this.rbNoShow.TabIndex = 3;
            this.rbNoShow.Text = "今後このメッセージを表示しない";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(364, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormRenkiMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 200);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rbNoShow);
            this.Controls.Add(this.rbNoShowThisTime);
            this.Controls.Add(this.rbShowAgain);
            this.Controls.Add(this.labelMessage);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.AcceptButton = this.btnOK;
            this.Name = "FormRenkiMsg";
            this.Text = "連記レセプト";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.RadioButton rbShowAgain;
        private System.Windows.Forms.RadioButton rbNoShowThisTime;
        private System.Windows.Forms.RadioButton rbNoShow;
        private System.Windows.Forms.Button btnOK;
    }
}
