namespace GetuGamen.Forms
{
    partial class FormOutRecdn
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
            this.lSeikyuTsuki = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDrive = new System.Windows.Forms.TextBox();
            this.labelErrCheck = new System.Windows.Forms.Label();
            this.rbErrCheckYes = new System.Windows.Forms.RadioButton();
            this.rbErrCheckNo = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lSeikyuSaki = new System.Windows.Forms.Label();
            this.btnPath = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.cbFukuhon = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbOnline = new System.Windows.Forms.RadioButton();
            this.rbMO = new System.Windows.Forms.RadioButton();
            this.rbFD = new System.Windows.Forms.RadioButton();
            this.lShinryoMonth = new System.Windows.Forms.Label();
            this.cbShinryoMonth = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lSeikyuTsuki
            // 
            this.lSeikyuTsuki.AutoSize = true;
            this.lSeikyuTsuki.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lSeikyuTsuki.Location = new System.Drawing.Point(12, 64);
            this.lSeikyuTsuki.Name = "lSeikyuTsuki";
            this.lSeikyuTsuki.Size = new System.Drawing.Size(80, 16);
            this.lSeikyuTsuki.TabIndex = 0;
            this.lSeikyuTsuki.Text = "請求年月：";
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStart.Location = new System.Drawing.Point(12, 246);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(131, 36);
            this.btnStart.TabIndex = 22;
            this.btnStart.Text = "出力";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(149, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(131, 36);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 16);
            this.label4.TabIndex = 23;
            this.label4.Text = "出力先フォルダ：";
            // 
            // tbDrive
            // 
            this.tbDrive.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbDrive.Location = new System.Drawing.Point(129, 117);
            this.tbDrive.Name = "tbDrive";
            this.tbDrive.Size = new System.Drawing.Size(215, 23);
            this.tbDrive.TabIndex = 16;
            this.tbDrive.Text = "C:";
            // 
            // labelErrCheck
            // 
            this.labelErrCheck.AutoSize = true;
            this.labelErrCheck.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelErrCheck.Location = new System.Drawing.Point(12, 152);
            this.labelErrCheck.Name = "labelErrCheck";
            this.labelErrCheck.Size = new System.Drawing.Size(156, 16);
            this.labelErrCheck.TabIndex = 24;
            this.labelErrCheck.Text = "出力後のエラーチェック：";
            // 
            // rbErrCheckYes
            // 
            this.rbErrCheckYes.AutoSize = true;
            this.rbErrCheckYes.Checked = true;
            this.rbErrCheckYes.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbErrCheckYes.Location = new System.Drawing.Point(174, 150);
            this.rbErrCheckYes.Name = "rbErrCheckYes";
            this.rbErrCheckYes.Size = new System.Drawing.Size(52, 20);
            this.rbErrCheckYes.TabIndex = 25;
            this.rbErrCheckYes.TabStop = true;
            this.rbErrCheckYes.Text = "する";
            this.rbErrCheckYes.UseVisualStyleBackColor = true;
            // 
            // rbErrCheckNo
            // 
            this.rbErrCheckNo.AutoSize = true;
            this.rbErrCheckNo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbErrCheckNo.Location = new System.Drawing.Point(259, 150);
            this.rbErrCheckNo.Name = "rbErrCheckNo";
            this.rbErrCheckNo.Size = new System.Drawing.Size(65, 20);
            this.rbErrCheckNo.TabIndex = 25;
            this.rbErrCheckNo.Text = "しない";
            this.rbErrCheckNo.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(406, 23);
            this.label7.TabIndex = 0;
            this.label7.Text = "下記の条件で電算ファイルを作成します。よろしいですか？";
            // 
            // lSeikyuSaki
            // 
            this.lSeikyuSaki.AutoSize = true;
            this.lSeikyuSaki.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lSeikyuSaki.Location = new System.Drawing.Point(12, 38);
            this.lSeikyuSaki.Name = "lSeikyuSaki";
            this.lSeikyuSaki.Size = new System.Drawing.Size(144, 16);
            this.lSeikyuSaki.TabIndex = 0;
            this.lSeikyuSaki.Text = "請求先：国保連合会";
            // 
            // btnPath
            // 
            this.btnPath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPath.Location = new System.Drawing.Point(350, 117);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(59, 23);
            this.btnPath.TabIndex = 26;
            this.btnPath.Text = "参照...";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelStatus);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(12, 288);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 65);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "進捗状況";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(6, 19);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(358, 44);
            this.labelStatus.TabIndex = 0;
            // 
            // cbFukuhon
            // 
            this.cbFukuhon.AutoSize = true;
            this.cbFukuhon.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbFukuhon.Location = new System.Drawing.Point(15, 183);
            this.cbFukuhon.Name = "cbFukuhon";
            this.cbFukuhon.Size = new System.Drawing.Size(129, 20);
            this.cbFukuhon.TabIndex = 28;
            this.cbFukuhon.Text = "副本を作成する";
            this.cbFukuhon.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOnline);
            this.panel1.Controls.Add(this.rbMO);
            this.panel1.Controls.Add(this.rbFD);
            this.panel1.Location = new System.Drawing.Point(12, 209);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 31);
            this.panel1.TabIndex = 29;
            // 
            // rbOnline
            // 
            this.rbOnline.AutoSize = true;
            this.rbOnline.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.rbOnline.Location = new System.Drawing.Point(156, 3);
            this.rbOnline.Name = "rbOnline";
            this.rbOnline.Size = new System.Drawing.Size(133, 20);
            this.rbOnline.TabIndex = 2;
            this.rbOnline.Text = "伝送（オンライン）";
            this.rbOnline.UseVisualStyleBackColor = true;
            // 
            // rbMO
            // 
            this.rbMO.AutoSize = true;
            this.rbMO.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.rbMO.Location = new System.Drawing.Point(101, 3);
            this.rbMO.Name = "rbMO";
            this.rbMO.Size = new System.Drawing.Size(49, 20);
            this.rbMO.TabIndex = 1;
            this.rbMO.Text = "MO";
            this.rbMO.UseVisualStyleBackColor = true;
            // 
            // rbFD
            // 
            this.rbFD.AutoSize = true;
            this.rbFD.Checked = true;
            this.rbFD.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.rbFD.Location = new System.Drawing.Point(3, 3);
            this.rbFD.Name = "rbFD";
            this.rbFD.Size = new System.Drawing.Size(92, 20);
            this.rbFD.TabIndex = 0;
            this.rbFD.TabStop = true;
            this.rbFD.Text = "FD, CD-R";
            this.rbFD.UseVisualStyleBackColor = true;
            // 
            // lShinryoMonth
            // 
            this.lShinryoMonth.AutoSize = true;
            this.lShinryoMonth.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lShinryoMonth.Location = new System.Drawing.Point(12, 90);
            this.lShinryoMonth.Name = "lShinryoMonth";
            this.lShinryoMonth.Size = new System.Drawing.Size(80, 16);
            this.lShinryoMonth.TabIndex = 30;
            this.lShinryoMonth.Text = "診療年月：";
            // 
            // cbShinryoMonth
            // 
            this.cbShinryoMonth.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.cbShinryoMonth.FormattingEnabled = true;
            this.cbShinryoMonth.Location = new System.Drawing.Point(98, 87);
            this.cbShinryoMonth.Name = "cbShinryoMonth";
            this.cbShinryoMonth.Size = new System.Drawing.Size(121, 24);
            this.cbShinryoMonth.TabIndex = 31;
            // 
            // FormOutRecdn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 363);
            this.Controls.Add(this.cbShinryoMonth);
            this.Controls.Add(this.lShinryoMonth);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbFukuhon);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.rbErrCheckNo);
            this.Controls.Add(this.rbErrCheckYes);
            this.Controls.Add(this.labelErrCheck);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.tbDrive);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lSeikyuSaki);
            this.Controls.Add(this.lSeikyuTsuki);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOutRecdn";
            this.Text = "レセプト電算ファイル出力";
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lSeikyuTsuki;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbDrive;
        private System.Windows.Forms.Label labelErrCheck;
        private System.Windows.Forms.RadioButton rbErrCheckYes;
        private System.Windows.Forms.RadioButton rbErrCheckNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lSeikyuSaki;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.CheckBox cbFukuhon;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbOnline;
        private System.Windows.Forms.RadioButton rbMO;
        private System.Windows.Forms.RadioButton rbFD;
        private System.Windows.Forms.Label lShinryoMonth;
        private System.Windows.Forms.ComboBox cbShinryoMonth;
    }
}
