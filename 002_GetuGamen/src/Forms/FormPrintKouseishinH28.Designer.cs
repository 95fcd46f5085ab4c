namespace GetuGamen.Forms
{
    partial class FormPrintKouseishinH28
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
            this.label2 = new System.Windows.Forms.Label();
            this.tbYearSta = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMonthSta = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbYearEnd = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMonthEnd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(428, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "向精神薬の投与状況を集計する期間(診療年月)を指定してください。";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "開始";
            // 
            // tbYearSta
            // 
            this.tbYearSta.Location = new System.Drawing.Point(80, 60);
            this.tbYearSta.Name = "tbYearSta";
            this.tbYearSta.Size = new System.Drawing.Size(60, 23);
            this.tbYearSta.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(144, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "年";
            // 
            // tbMonthSta
            // 
            this.tbMonthSta.Location = new System.Drawing.Point(170, 60);
            this.tbMonthSta.Name = "tbMonthSta";
            this.tbMonthSta.Size = new System.Drawing.Size(36, 23);
            this.tbMonthSta.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(210, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "月";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "終了";
            // 
            // tbYearEnd
            // 
            this.tbYearEnd.Location = new System.Drawing.Point(80, 96);
            this.tbYearEnd.Name = "tbYearEnd";
            this.tbYearEnd.Size = new System.Drawing.Size(60, 23);
            this.tbYearEnd.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(144, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "年";
            // 
            // tbMonthEnd
            // 
            this.tbMonthEnd.Location = new System.Drawing.Point(170, 96);
            this.tbMonthEnd.Name = "tbMonthEnd";
            this.tbMonthEnd.Size = new System.Drawing.Size(36, 23);
            this.tbMonthEnd.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(210, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "月";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(228, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "次へ";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(344, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormPrintKouseishinH28
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 220);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMonthEnd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbYearEnd);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbMonthSta);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbYearSta);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormPrintKouseishinH28";
            this.Text = "様式40帳票を印刷";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbYearSta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMonthSta;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbYearEnd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbMonthEnd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
