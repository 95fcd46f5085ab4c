namespace GetuGamen.Forms
{
    partial class UCKanjyaSeikyusho
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.cbShinryoMeisai = new System.Windows.Forms.CheckBox();
            this.cbHokenBetsu = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rbNyuinSeikyuGairai = new System.Windows.Forms.RadioButton();
            this.rbNyuinSeikyuNyuin = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.rbNyuinSeikyuSeisanDelete = new System.Windows.Forms.RadioButton();
            this.rbNyuinSeikyuSeisanNashi = new System.Windows.Forms.RadioButton();
            this.rbNyuinSeikyuSeisanKiroku = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.Pidnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNyuinSeikyuPlist = new System.Windows.Forms.Button();
            this.tbNyuinSeikyuPidEnd = new System.Windows.Forms.TextBox();
            this.tbNyuinSeikyuPidStart = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.rbNyuinSeikyuKobetu = new System.Windows.Forms.RadioButton();
            this.rbNyuinSeikyuAll = new System.Windows.Forms.RadioButton();
            this.rbNyuinSeikyuHanni = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbYearNyuinSeikyuEnd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbYearNyuinSeikyuStart = new System.Windows.Forms.TextBox();
            this.tbDayNyuinSeikyuEnd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMonthNyuinSeikyuEnd = new System.Windows.Forms.TextBox();
            this.tbDayNyuinSeikyuStart = new System.Windows.Forms.TextBox();
            this.tbMonthNyuinSeikyuStart = new System.Windows.Forms.TextBox();
            this.btnNyuinSeikyuOut = new System.Windows.Forms.Button();
            this.cbOnlyMeisai = new System.Windows.Forms.CheckBox();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbShinryoMeisai
            // 
            this.cbShinryoMeisai.AutoSize = true;
            this.cbShinryoMeisai.Location = new System.Drawing.Point(23, 126);
            this.cbShinryoMeisai.Name = "cbShinryoMeisai";
            this.cbShinryoMeisai.Size = new System.Drawing.Size(151, 20);
            this.cbShinryoMeisai.TabIndex = 4;
            this.cbShinryoMeisai.Text = "診療明細書を印刷";
            this.cbShinryoMeisai.UseVisualStyleBackColor = true;
            this.cbShinryoMeisai.CheckedChanged += new System.EventHandler(this.cbShinryoMeisai_CheckedChanged);
            // 
            // cbHokenBetsu
            // 
            this.cbHokenBetsu.AutoSize = true;
            this.cbHokenBetsu.Location = new System.Drawing.Point(23, 100);
            this.cbHokenBetsu.Name = "cbHokenBetsu";
            this.cbHokenBetsu.Size = new System.Drawing.Size(228, 20);
            this.cbHokenBetsu.TabIndex = 3;
            this.cbHokenBetsu.Text = "保険者別に患者請求書を印刷";
            this.cbHokenBetsu.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rbNyuinSeikyuGairai);
            this.groupBox8.Controls.Add(this.rbNyuinSeikyuNyuin);
            this.groupBox8.Location = new System.Drawing.Point(3, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(231, 45);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "入院/外来";
            // 
            // rbNyuinSeikyuGairai
            // 
            this.rbNyuinSeikyuGairai.AutoSize = true;
            this.rbNyuinSeikyuGairai.Location = new System.Drawing.Point(73, 22);
            this.rbNyuinSeikyuGairai.Name = "rbNyuinSeikyuGairai";
            this.rbNyuinSeikyuGairai.Size = new System.Drawing.Size(58, 20);
            this.rbNyuinSeikyuGairai.TabIndex = 1;
            this.rbNyuinSeikyuGairai.TabStop = true;
            this.rbNyuinSeikyuGairai.Text = "外来";
            this.rbNyuinSeikyuGairai.UseVisualStyleBackColor = true;
            // 
            // rbNyuinSeikyuNyuin
            // 
            this.rbNyuinSeikyuNyuin.AutoSize = true;
            this.rbNyuinSeikyuNyuin.Checked = true;
            this.rbNyuinSeikyuNyuin.Location = new System.Drawing.Point(9, 22);
            this.rbNyuinSeikyuNyuin.Name = "rbNyuinSeikyuNyuin";
            this.rbNyuinSeikyuNyuin.Size = new System.Drawing.Size(58, 20);
            this.rbNyuinSeikyuNyuin.TabIndex = 0;
            this.rbNyuinSeikyuNyuin.TabStop = true;
            this.rbNyuinSeikyuNyuin.Text = "入院";
            this.rbNyuinSeikyuNyuin.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.cbOnlyMeisai);
            this.groupBox9.Controls.Add(this.cbShinryoMeisai);
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Controls.Add(this.cbHokenBetsu);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.label17);
            this.groupBox9.Controls.Add(this.rbNyuinSeikyuSeisanDelete);
            this.groupBox9.Controls.Add(this.rbNyuinSeikyuSeisanNashi);
            this.groupBox9.Controls.Add(this.rbNyuinSeikyuSeisanKiroku);
            this.groupBox9.Location = new System.Drawing.Point(0, 108);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(713, 154);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "操作";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(163, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(503, 16);
            this.label20.TabIndex = 1;
            this.label20.Text = "「精算情報記録」で記録した精算情報を削除します。請求書は印刷しません。";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(163, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(335, 16);
            this.label19.TabIndex = 1;
            this.label19.Text = "精算情報を記録しないで、請求書のみ印刷します。";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(163, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(372, 16);
            this.label17.TabIndex = 1;
            this.label17.Text = "請求書を印刷するとともに、精算情報をDBに記録します。";
            // 
            // rbNyuinSeikyuSeisanDelete
            // 
            this.rbNyuinSeikyuSeisanDelete.AutoSize = true;
            this.rbNyuinSeikyuSeisanDelete.Location = new System.Drawing.Point(9, 74);
            this.rbNyuinSeikyuSeisanDelete.Name = "rbNyuinSeikyuSeisanDelete";
            this.rbNyuinSeikyuSeisanDelete.Size = new System.Drawing.Size(122, 20);
            this.rbNyuinSeikyuSeisanDelete.TabIndex = 2;
            this.rbNyuinSeikyuSeisanDelete.Text = "精算情報削除";
            this.rbNyuinSeikyuSeisanDelete.UseVisualStyleBackColor = true;
            // 
            // rbNyuinSeikyuSeisanNashi
            // 
            this.rbNyuinSeikyuSeisanNashi.AutoSize = true;
            this.rbNyuinSeikyuSeisanNashi.Location = new System.Drawing.Point(9, 48);
            this.rbNyuinSeikyuSeisanNashi.Name = "rbNyuinSeikyuSeisanNashi";
            this.rbNyuinSeikyuSeisanNashi.Size = new System.Drawing.Size(148, 20);
            this.rbNyuinSeikyuSeisanNashi.TabIndex = 1;
            this.rbNyuinSeikyuSeisanNashi.TabStop = true;
            this.rbNyuinSeikyuSeisanNashi.Text = "精算情報記録なし";
            this.rbNyuinSeikyuSeisanNashi.UseVisualStyleBackColor = true;
            // 
            // rbNyuinSeikyuSeisanKiroku
            // 
            this.rbNyuinSeikyuSeisanKiroku.AutoSize = true;
            this.rbNyuinSeikyuSeisanKiroku.Checked = true;
            this.rbNyuinSeikyuSeisanKiroku.Location = new System.Drawing.Point(9, 22);
            this.rbNyuinSeikyuSeisanKiroku.Name = "rbNyuinSeikyuSeisanKiroku";
            this.rbNyuinSeikyuSeisanKiroku.Size = new System.Drawing.Size(122, 20);
            this.rbNyuinSeikyuSeisanKiroku.TabIndex = 0;
            this.rbNyuinSeikyuSeisanKiroku.TabStop = true;
            this.rbNyuinSeikyuSeisanKiroku.Text = "精算情報記録";
            this.rbNyuinSeikyuSeisanKiroku.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.btnSearch);
            this.groupBox7.Controls.Add(this.dgvList);
            this.groupBox7.Controls.Add(this.btnNyuinSeikyuPlist);
            this.groupBox7.Controls.Add(this.tbNyuinSeikyuPidEnd);
            this.groupBox7.Controls.Add(this.tbNyuinSeikyuPidStart);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.rbNyuinSeikyuKobetu);
            this.groupBox7.Controls.Add(this.rbNyuinSeikyuAll);
            this.groupBox7.Controls.Add(this.rbNyuinSeikyuHanni);
            this.groupBox7.Location = new System.Drawing.Point(0, 268);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(713, 529);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "計算対象患者";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(328, 81);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvList
            // 
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pidnum,
            this.Pname});
            this.dgvList.Enabled = false;
            this.dgvList.Location = new System.Drawing.Point(12, 110);
            this.dgvList.Name = "dgvList";
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.Size = new System.Drawing.Size(695, 413);
            this.dgvList.TabIndex = 6;
            this.dgvList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvList_CellValidating);
            // 
            // Pidnum
            // 
            this.Pidnum.HeaderText = "患者番号";
            this.Pidnum.Name = "Pidnum";
            // 
            // Pname
            // 
            this.Pname.HeaderText = "患者名";
            this.Pname.Name = "Pname";
            this.Pname.ReadOnly = true;
            this.Pname.Width = 300;
            // 
            // btnNyuinSeikyuPlist
            // 
            this.btnNyuinSeikyuPlist.Enabled = false;
            this.btnNyuinSeikyuPlist.Location = new System.Drawing.Point(174, 81);
            this.btnNyuinSeikyuPlist.Name = "btnNyuinSeikyuPlist";
            this.btnNyuinSeikyuPlist.Size = new System.Drawing.Size(148, 23);
            this.btnNyuinSeikyuPlist.TabIndex = 5;
            this.btnNyuinSeikyuPlist.Text = "ファイルから読み込み";
            this.btnNyuinSeikyuPlist.UseVisualStyleBackColor = true;
            this.btnNyuinSeikyuPlist.Click += new System.EventHandler(this.btnNyuinSeikyuPlist_Click);
            // 
            // tbNyuinSeikyuPidEnd
            // 
            this.tbNyuinSeikyuPidEnd.Enabled = false;
            this.tbNyuinSeikyuPidEnd.Location = new System.Drawing.Point(437, 51);
            this.tbNyuinSeikyuPidEnd.Name = "tbNyuinSeikyuPidEnd";
            this.tbNyuinSeikyuPidEnd.Size = new System.Drawing.Size(100, 23);
            this.tbNyuinSeikyuPidEnd.TabIndex = 4;
            this.tbNyuinSeikyuPidEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // tbNyuinSeikyuPidStart
            // 
            this.tbNyuinSeikyuPidStart.Enabled = false;
            this.tbNyuinSeikyuPidStart.Location = new System.Drawing.Point(222, 51);
            this.tbNyuinSeikyuPidStart.Name = "tbNyuinSeikyuPidStart";
            this.tbNyuinSeikyuPidStart.Size = new System.Drawing.Size(100, 23);
            this.tbNyuinSeikyuPidStart.TabIndex = 3;
            this.tbNyuinSeikyuPidStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(381, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 16);
            this.label16.TabIndex = 1;
            this.label16.Text = "終わり";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(169, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "始め";
            // 
            // rbNyuinSeikyuKobetu
            // 
            this.rbNyuinSeikyuKobetu.AutoSize = true;
            this.rbNyuinSeikyuKobetu.Location = new System.Drawing.Point(9, 82);
            this.rbNyuinSeikyuKobetu.Name = "rbNyuinSeikyuKobetu";
            this.rbNyuinSeikyuKobetu.Size = new System.Drawing.Size(154, 20);
            this.rbNyuinSeikyuKobetu.TabIndex = 2;
            this.rbNyuinSeikyuKobetu.Text = "患者番号個別指定";
            this.rbNyuinSeikyuKobetu.UseVisualStyleBackColor = true;
            this.rbNyuinSeikyuKobetu.CheckedChanged += new System.EventHandler(this.rbNyuinSeikyuKobetu_CheckedChanged);
            // 
            // rbNyuinSeikyuAll
            // 
            this.rbNyuinSeikyuAll.AutoSize = true;
            this.rbNyuinSeikyuAll.Checked = true;
            this.rbNyuinSeikyuAll.Location = new System.Drawing.Point(9, 24);
            this.rbNyuinSeikyuAll.Name = "rbNyuinSeikyuAll";
            this.rbNyuinSeikyuAll.Size = new System.Drawing.Size(209, 20);
            this.rbNyuinSeikyuAll.TabIndex = 0;
            this.rbNyuinSeikyuAll.TabStop = true;
            this.rbNyuinSeikyuAll.Text = "全ての患者（期間中に来院）";
            this.rbNyuinSeikyuAll.UseVisualStyleBackColor = true;
            this.rbNyuinSeikyuAll.CheckedChanged += new System.EventHandler(this.rbNyuinSeikyuKobetu_CheckedChanged);
            // 
            // rbNyuinSeikyuHanni
            // 
            this.rbNyuinSeikyuHanni.AutoSize = true;
            this.rbNyuinSeikyuHanni.Location = new System.Drawing.Point(9, 53);
            this.rbNyuinSeikyuHanni.Name = "rbNyuinSeikyuHanni";
            this.rbNyuinSeikyuHanni.Size = new System.Drawing.Size(154, 20);
            this.rbNyuinSeikyuHanni.TabIndex = 1;
            this.rbNyuinSeikyuHanni.Text = "患者番号範囲指定";
            this.rbNyuinSeikyuHanni.UseVisualStyleBackColor = true;
            this.rbNyuinSeikyuHanni.CheckedChanged += new System.EventHandler(this.rbNyuinSeikyuKobetu_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.tbYearNyuinSeikyuEnd);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.tbYearNyuinSeikyuStart);
            this.groupBox6.Controls.Add(this.tbDayNyuinSeikyuEnd);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.tbMonthNyuinSeikyuEnd);
            this.groupBox6.Controls.Add(this.tbDayNyuinSeikyuStart);
            this.groupBox6.Controls.Add(this.tbMonthNyuinSeikyuStart);
            this.groupBox6.Location = new System.Drawing.Point(0, 51);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(713, 51);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "計算期間";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(281, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 16);
            this.label12.TabIndex = 20;
            this.label12.Text = "終了\u3000西暦";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(6, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "開始\u3000西暦";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(511, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 16);
            this.label14.TabIndex = 19;
            this.label14.Text = "日";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(236, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 16);
            this.label13.TabIndex = 19;
            this.label13.Text = "日";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(460, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 16);
            this.label11.TabIndex = 19;
            this.label11.Text = "月";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(185, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "月";
            // 
            // tbYearNyuinSeikyuEnd
            // 
            this.tbYearNyuinSeikyuEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbYearNyuinSeikyuEnd.Location = new System.Drawing.Point(370, 16);
            this.tbYearNyuinSeikyuEnd.Name = "tbYearNyuinSeikyuEnd";
            this.tbYearNyuinSeikyuEnd.Size = new System.Drawing.Size(39, 23);
            this.tbYearNyuinSeikyuEnd.TabIndex = 3;
            this.tbYearNyuinSeikyuEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(409, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "年";
            // 
            // tbYearNyuinSeikyuStart
            // 
            this.tbYearNyuinSeikyuStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbYearNyuinSeikyuStart.Location = new System.Drawing.Point(95, 16);
            this.tbYearNyuinSeikyuStart.Name = "tbYearNyuinSeikyuStart";
            this.tbYearNyuinSeikyuStart.Size = new System.Drawing.Size(39, 23);
            this.tbYearNyuinSeikyuStart.TabIndex = 0;
            this.tbYearNyuinSeikyuStart.TextChanged += new System.EventHandler(this.dateStart_TextChanged);
            this.tbYearNyuinSeikyuStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // tbDayNyuinSeikyuEnd
            // 
            this.tbDayNyuinSeikyuEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbDayNyuinSeikyuEnd.Location = new System.Drawing.Point(485, 16);
            this.tbDayNyuinSeikyuEnd.Name = "tbDayNyuinSeikyuEnd";
            this.tbDayNyuinSeikyuEnd.Size = new System.Drawing.Size(25, 23);
            this.tbDayNyuinSeikyuEnd.TabIndex = 5;
            this.tbDayNyuinSeikyuEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(134, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "年";
            // 
            // tbMonthNyuinSeikyuEnd
            // 
            this.tbMonthNyuinSeikyuEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbMonthNyuinSeikyuEnd.Location = new System.Drawing.Point(435, 16);
            this.tbMonthNyuinSeikyuEnd.Name = "tbMonthNyuinSeikyuEnd";
            this.tbMonthNyuinSeikyuEnd.Size = new System.Drawing.Size(25, 23);
            this.tbMonthNyuinSeikyuEnd.TabIndex = 4;
            this.tbMonthNyuinSeikyuEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // tbDayNyuinSeikyuStart
            // 
            this.tbDayNyuinSeikyuStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbDayNyuinSeikyuStart.Location = new System.Drawing.Point(210, 16);
            this.tbDayNyuinSeikyuStart.Name = "tbDayNyuinSeikyuStart";
            this.tbDayNyuinSeikyuStart.Size = new System.Drawing.Size(25, 23);
            this.tbDayNyuinSeikyuStart.TabIndex = 2;
            this.tbDayNyuinSeikyuStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // tbMonthNyuinSeikyuStart
            // 
            this.tbMonthNyuinSeikyuStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbMonthNyuinSeikyuStart.Location = new System.Drawing.Point(160, 16);
            this.tbMonthNyuinSeikyuStart.Name = "tbMonthNyuinSeikyuStart";
            this.tbMonthNyuinSeikyuStart.Size = new System.Drawing.Size(25, 23);
            this.tbMonthNyuinSeikyuStart.TabIndex = 1;
            this.tbMonthNyuinSeikyuStart.TextChanged += new System.EventHandler(this.dateStart_TextChanged);
            this.tbMonthNyuinSeikyuStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // btnNyuinSeikyuOut
            // 
            this.btnNyuinSeikyuOut.Location = new System.Drawing.Point(239, 3);
            this.btnNyuinSeikyuOut.Name = "btnNyuinSeikyuOut";
            this.btnNyuinSeikyuOut.Size = new System.Drawing.Size(169, 45);
            this.btnNyuinSeikyuOut.TabIndex = 1;
            this.btnNyuinSeikyuOut.Text = "印刷";
            this.btnNyuinSeikyuOut.UseVisualStyleBackColor = true;
            this.btnNyuinSeikyuOut.Click += new System.EventHandler(this.btnNyuinSeikyuOut_Click);
            // 
            // cbOnlyMeisai
            // 
            this.cbOnlyMeisai.AutoSize = true;
            this.cbOnlyMeisai.Enabled = false;
            this.cbOnlyMeisai.Location = new System.Drawing.Point(188, 126);
            this.cbOnlyMeisai.Name = "cbOnlyMeisai";
            this.cbOnlyMeisai.Size = new System.Drawing.Size(177, 20);
            this.cbOnlyMeisai.TabIndex = 4;
            this.cbOnlyMeisai.Text = "診療明細書だけを印刷";
            this.cbOnlyMeisai.UseVisualStyleBackColor = true;
            // 
            // UCKanjyaSeikyusho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.btnNyuinSeikyuOut);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCKanjyaSeikyusho";
            this.Size = new System.Drawing.Size(716, 800);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox cbShinryoMeisai;
        private System.Windows.Forms.CheckBox cbHokenBetsu;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuGairai;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuNyuin;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuSeisanDelete;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuSeisanNashi;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuSeisanKiroku;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnNyuinSeikyuPlist;
        private System.Windows.Forms.TextBox tbNyuinSeikyuPidEnd;
        private System.Windows.Forms.TextBox tbNyuinSeikyuPidStart;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuKobetu;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuAll;
        private System.Windows.Forms.RadioButton rbNyuinSeikyuHanni;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbYearNyuinSeikyuEnd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbYearNyuinSeikyuStart;
        private System.Windows.Forms.TextBox tbDayNyuinSeikyuEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMonthNyuinSeikyuEnd;
        private System.Windows.Forms.TextBox tbDayNyuinSeikyuStart;
        private System.Windows.Forms.TextBox tbMonthNyuinSeikyuStart;
        private System.Windows.Forms.Button btnNyuinSeikyuOut;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pidnum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pname;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox cbOnlyMeisai;
    }
}
