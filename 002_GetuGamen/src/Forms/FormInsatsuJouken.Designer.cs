namespace GetuGamen.Forms
{
	partial class FormInsatsuJouken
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

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbTensuu = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbbJoukenTensuu = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbbJoukenMarucho = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rbBeteran = new System.Windows.Forms.RadioButton();
			this.rbAIS = new System.Windows.Forms.RadioButton();
			this.cbKarirece = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cbRdtKo = new System.Windows.Forms.CheckBox();
			this.cbRdtSh = new System.Windows.Forms.CheckBox();
			this.cbRdtRc = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tbTensuu);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cbbJoukenTensuu);
			this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(250, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "点数 レセプト印刷条件設定";
			// 
			// tbTensuu
			// 
			this.tbTensuu.Location = new System.Drawing.Point(85, 66);
			this.tbTensuu.Name = "tbTensuu";
			this.tbTensuu.Size = new System.Drawing.Size(100, 23);
			this.tbTensuu.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(187, 69);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "点";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "指定点数";
			// 
			// cbbJoukenTensuu
			// 
			this.cbbJoukenTensuu.FormattingEnabled = true;
			this.cbbJoukenTensuu.Items.AddRange(new object[] {
			"すべて",
			"指定点数以上のレセプト",
			"指定点数未満のレセプト"});
			this.cbbJoukenTensuu.Location = new System.Drawing.Point(6, 22);
			this.cbbJoukenTensuu.Name = "cbbJoukenTensuu";
			this.cbbJoukenTensuu.Size = new System.Drawing.Size(201, 24);
			this.cbbJoukenTensuu.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbbJoukenMarucho);
			this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox2.Location = new System.Drawing.Point(12, 118);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(250, 63);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "長期高額療養 レセプト印刷条件";
			// 
			// cbbJoukenMarucho
			// 
			this.cbbJoukenMarucho.FormattingEnabled = true;
			this.cbbJoukenMarucho.Items.AddRange(new object[] {
			"全ての患者を印刷する",
			"(長)対象患者を印刷する",
			"(長)対象でない患者を印刷する"});
			this.cbbJoukenMarucho.Location = new System.Drawing.Point(6, 24);
			this.cbbJoukenMarucho.Name = "cbbJoukenMarucho";
			this.cbbJoukenMarucho.Size = new System.Drawing.Size(238, 24);
			this.cbbJoukenMarucho.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rbBeteran);
			this.groupBox3.Controls.Add(this.rbAIS);
			this.groupBox3.Controls.Add(this.cbKarirece);
			this.groupBox3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox3.Location = new System.Drawing.Point(12, 189);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(407, 106);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "医科 レセプト摘要欄印字条件";
			// 
			// rbBeteran
			// 
			this.rbBeteran.AutoSize = true;
			this.rbBeteran.Enabled = false;
			this.rbBeteran.Location = new System.Drawing.Point(25, 73);
			this.rbBeteran.Name = "rbBeteran";
			this.rbBeteran.Size = new System.Drawing.Size(159, 20);
			this.rbBeteran.TabIndex = 2;
			this.rbBeteran.Text = "べてらん君フォーマット";
			this.rbBeteran.UseVisualStyleBackColor = true;
			// 
			// rbAIS
			// 
			this.rbAIS.AutoSize = true;
			this.rbAIS.Checked = true;
			this.rbAIS.Enabled = false;
			this.rbAIS.Location = new System.Drawing.Point(25, 47);
			this.rbAIS.Name = "rbAIS";
			this.rbAIS.Size = new System.Drawing.Size(338, 20);
			this.rbAIS.TabIndex = 1;
			this.rbAIS.TabStop = true;
			this.rbAIS.Text = "マイティーチェッカー用フォーマット（従来フォーマット）";
			this.rbAIS.UseVisualStyleBackColor = true;
			// 
			// cbKarirece
			// 
			this.cbKarirece.AutoSize = true;
			this.cbKarirece.Location = new System.Drawing.Point(6, 22);
			this.cbKarirece.Name = "cbKarirece";
			this.cbKarirece.Size = new System.Drawing.Size(242, 20);
			this.cbKarirece.TabIndex = 0;
			this.cbKarirece.Text = "処方せん薬剤を印刷（仮レセプト）";
			this.cbKarirece.UseVisualStyleBackColor = true;
			this.cbKarirece.CheckedChanged += new System.EventHandler(this.cbKarirece_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cbRdtKo);
			this.groupBox4.Controls.Add(this.cbRdtSh);
			this.groupBox4.Controls.Add(this.cbRdtRc);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox4.Location = new System.Drawing.Point(268, 12);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(263, 154);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "RDT出力条件";
			// 
			// cbRdtKo
			// 
			this.cbRdtKo.AutoSize = true;
			this.cbRdtKo.Location = new System.Drawing.Point(9, 117);
			this.cbRdtKo.Name = "cbRdtKo";
			this.cbRdtKo.Size = new System.Drawing.Size(253, 20);
			this.cbRdtKo.TabIndex = 1;
			this.cbRdtKo.Text = "項目ごとのRDT(RDTKO)を出力する";
			this.cbRdtKo.UseVisualStyleBackColor = true;
			// 
			// cbRdtSh
			// 
			this.cbRdtSh.AutoSize = true;
			this.cbRdtSh.Location = new System.Drawing.Point(9, 91);
			this.cbRdtSh.Name = "cbRdtSh";
			this.cbRdtSh.Size = new System.Drawing.Size(252, 20);
			this.cbRdtSh.TabIndex = 1;
			this.cbRdtSh.Text = "処方ごとのRDT(RDTSH)を出力する";
			this.cbRdtSh.UseVisualStyleBackColor = true;
			// 
			// cbRdtRc
			// 
			this.cbRdtRc.AutoSize = true;
			this.cbRdtRc.Location = new System.Drawing.Point(9, 65);
			this.cbRdtRc.Name = "cbRdtRc";
			this.cbRdtRc.Size = new System.Drawing.Size(246, 20);
			this.cbRdtRc.TabIndex = 1;
			this.cbRdtRc.Text = "レセごとのRDT(RDTRC)を出力する";
			this.cbRdtRc.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(215, 42);
			this.label3.TabIndex = 0;
			this.label3.Text = "チェックをつけると、drs.ini設定に関わらずRDTを出力します。";
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.btnOK.Location = new System.Drawing.Point(425, 191);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(106, 50);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "設定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.btnCancel.Location = new System.Drawing.Point(425, 247);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(106, 50);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FormInsatsuJouken
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(536, 304);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInsatsuJouken";
			this.Text = "印刷条件設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbbJoukenTensuu;
		private System.Windows.Forms.TextBox tbTensuu;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cbbJoukenMarucho;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cbKarirece;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox cbRdtKo;
		private System.Windows.Forms.CheckBox cbRdtSh;
		private System.Windows.Forms.CheckBox cbRdtRc;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton rbBeteran;
		private System.Windows.Forms.RadioButton rbAIS;
	}
}
