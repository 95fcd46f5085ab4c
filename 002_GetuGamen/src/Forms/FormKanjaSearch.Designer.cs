namespace GetuGamen.Forms
{
	partial class FormKanjaSearch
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
			this.cbSikibetu = new System.Windows.Forms.CheckBox();
			this.labelKikan = new System.Windows.Forms.Label();
			this.tbSikibetu = new System.Windows.Forms.TextBox();
			this.cbHoban = new System.Windows.Forms.CheckBox();
			this.tbHoban = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbSikibetu
			// 
			this.cbSikibetu.AutoSize = true;
			this.cbSikibetu.Location = new System.Drawing.Point(15, 47);
			this.cbSikibetu.Name = "cbSikibetu";
			this.cbSikibetu.Size = new System.Drawing.Size(193, 20);
			this.cbSikibetu.TabIndex = 0;
			this.cbSikibetu.Text = "保険識別番号を指定する";
			this.cbSikibetu.UseVisualStyleBackColor = true;
			this.cbSikibetu.CheckedChanged += new System.EventHandler(this.cbSikibetu_CheckedChanged);
			// 
			// labelKikan
			// 
			this.labelKikan.AutoSize = true;
			this.labelKikan.Location = new System.Drawing.Point(12, 9);
			this.labelKikan.Name = "labelKikan";
			this.labelKikan.Size = new System.Drawing.Size(296, 16);
			this.labelKikan.TabIndex = 1;
			this.labelKikan.Text = "検索期間：2013年4月1日～2013年4月30日";
			// 
			// tbSikibetu
			// 
			this.tbSikibetu.Enabled = false;
			this.tbSikibetu.Location = new System.Drawing.Point(223, 47);
			this.tbSikibetu.Name = "tbSikibetu";
			this.tbSikibetu.Size = new System.Drawing.Size(85, 23);
			this.tbSikibetu.TabIndex = 2;
			// 
			// cbHoban
			// 
			this.cbHoban.AutoSize = true;
			this.cbHoban.Enabled = false;
			this.cbHoban.Location = new System.Drawing.Point(15, 76);
			this.cbHoban.Name = "cbHoban";
			this.cbHoban.Size = new System.Drawing.Size(177, 20);
			this.cbHoban.TabIndex = 0;
			this.cbHoban.Text = "保険者番号を指定する";
			this.cbHoban.UseVisualStyleBackColor = true;
			this.cbHoban.CheckedChanged += new System.EventHandler(this.cbHoban_CheckedChanged);
			// 
			// tbHoban
			// 
			this.tbHoban.Enabled = false;
			this.tbHoban.Location = new System.Drawing.Point(223, 76);
			this.tbHoban.Name = "tbHoban";
			this.tbHoban.Size = new System.Drawing.Size(85, 23);
			this.tbHoban.TabIndex = 2;
			// 
			// btnSearch
			// 
			this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSearch.Location = new System.Drawing.Point(34, 120);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(259, 41);
			this.btnSearch.TabIndex = 3;
			this.btnSearch.Text = "検索";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// FormKanjaSearch
			// 
			this.ClientSize = new System.Drawing.Size(337, 186);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.tbHoban);
			this.Controls.Add(this.tbSikibetu);
			this.Controls.Add(this.labelKikan);
			this.Controls.Add(this.cbHoban);
			this.Controls.Add(this.cbSikibetu);
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "FormKanjaSearch";
			this.Text = "検索して患者一覧を作成";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox cbSikibetu;
		private System.Windows.Forms.Label labelKikan;
		private System.Windows.Forms.TextBox tbSikibetu;
		private System.Windows.Forms.CheckBox cbHoban;
		private System.Windows.Forms.TextBox tbHoban;
		private System.Windows.Forms.Button btnSearch;
	}
}
