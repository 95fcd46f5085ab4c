/*
 * Provides a WinForms control for picking a request month, tallying the month's receipts by paper
 * or receipt kind, computing them, and then writing electronic receipt files, printing copy
 * receipts or printing visit-care records. The tally path runs through Shiwake: it builds
 * getu.tmp, runs the external hnmain steps and hnmai832.exe to produce plist.txt, and reads the
 * results into the static aYoushiItem list. It then checks each receipt's calculated status,
 * groups the items into aYoushiSet and fills dgvInput. Later actions such as StartCalc, OutFDMO,
 * DeleteKeisanKekka and btnHoumonOut_Click work on the checked grid rows together with the
 * patient-specific list held by ucKanjaKobetu. The mode field and bYoushiShiteiMode decide whether
 * each row's Tag is a YoushiSet or a YoushiItem, and every reader of the grid casts the Tag to
 * match. Call SetMainWindow before SetMode and Init; the grid and the write button stay disabled
 * until Shiwake calls EnableControls(true).
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
	/// <summary>
	/// 月遅れ、月送り、返戻再請求レセプト等を計算する部分のみ
	/// 用紙毎、患者毎の電算出力
	/// </summary>
	public class UCYoushiList : UserControl
	{
		/// <summary>
		/// Column positions in the order they are added to dgvInput: 0 check, 1 name, 2 total
		/// count, 3 computed count, 4 to-recompute count, 5 uncomputed count, 6 last calculation
		/// time. The methods below index the cells with these same literal numbers, so both must
		/// change together.
		/// </summary>
		private const int COL_YOUSHI_SELECT = 0;
		private const int COL_YOUSHI_NAME = 1;
		private const int COL_YOUSHI_KENSUU = 2;
		private const int COL_YOUSHI_HENKOU = 4;
		private const int COL_YOUSHI_NOTCALC = 5;
		private const int COL_YOUSHI_RESULT = 3;
		private const int COL_YOUSHI_LASTCALC = 6;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dgvInput;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbMonth;
		private System.Windows.Forms.TextBox tbYear;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button btnStartCalc;
		private System.Windows.Forms.Button btnFDMOFukusha;
		private System.Windows.Forms.Label labelTaisho;
		private System.Windows.Forms.Label labelStartCalc;
		private System.Windows.Forms.Label labelFDMO;
		private System.Windows.Forms.Label labelShiwakeTime;
		private System.Windows.Forms.GroupBox grpCalcStatus;
		private System.Windows.Forms.Label labelShurui;
		private System.Windows.Forms.GroupBox grpKeisanTaisho;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnShiwake;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.CheckBox cbSaihakkou;
		private System.Windows.Forms.Button btnDeselectAll;
		private System.Windows.Forms.CheckBox cbKarirece;
		private System.Windows.Forms.ToolTip ttKarirece;
		private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnCheck;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPaper;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnKensuu;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnReceptResult;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHenkou;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNotCalculated;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDate;
		/// <summary>
		/// Patient-specific list shown under the grid. StartCalc, OutFDMO, DeleteKeisanKekka and
		/// the visit-record output read its selected and unselected elements alongside the checked
		/// grid rows.
		/// </summary>
		public UCKanjaKobetu ucKanjaKobetu;
		private System.Windows.Forms.Button btnJyoukenShitei;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnHoumonOut;

		// 仕分け実行後かどうか
		private bool bAfterShiwake;

		// 用紙仕分け用
		private static List<YoushiItem> aYoushiItem = new List<YoushiItem>();
		// 用紙仕分け後、内部で作成する、日付と用紙の関連付け用
		private static List<YoushiSet> aYoushiSet = new List<YoushiSet>();

		/// <summary>
		/// Print conditions passed as option.Jouken to every StartGetu call. SetInsatsuJouken
		/// replaces this object, and its bKarirece flag is kept in step with the cbKarirece
		/// checkbox.
		/// </summary>
		private InsatsuJouken ij = new InsatsuJouken();
		/// <summary>
		/// Filter set in the condition dialog. When IsNull() is false, StartCalcSub computes only
		/// the patients that SelectRecept picks from the checked sets, instead of the whole paper
		/// list.
		/// </summary>
		private JoukenShitei jouken = new JoukenShitei();

		/// <summary>
		/// Only builds the controls. The data lists stay empty and the request month stays blank
		/// until Init and Shiwake run.
		/// </summary>
		public UCYoushiList()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the two group boxes, the seven-column grid and the buttons. The grid, btnClear
		/// and btnFDMOFukusha start disabled and are enabled by EnableControls after a tally.
		/// cbSaihakkou starts checked, so reissue is on by default and SkipKakutei starts false.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvInput = new System.Windows.Forms.DataGridView();
			this.ColumnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ColumnPaper = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnKensuu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnReceptResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnHenkou = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnNotCalculated = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbMonth = new System.Windows.Forms.TextBox();
			this.tbYear = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.btnStartCalc = new System.Windows.Forms.Button();
			this.btnFDMOFukusha = new System.Windows.Forms.Button();
			this.labelTaisho = new System.Windows.Forms.Label();
			this.labelStartCalc = new System.Windows.Forms.Label();
			this.labelFDMO = new System.Windows.Forms.Label();
			this.labelShiwakeTime = new System.Windows.Forms.Label();
			this.grpCalcStatus = new System.Windows.Forms.GroupBox();
			this.btnJyoukenShitei = new System.Windows.Forms.Button();
			this.btnDeselectAll = new System.Windows.Forms.Button();
			this.cbKarirece = new System.Windows.Forms.CheckBox();
			this.cbSaihakkou = new System.Windows.Forms.CheckBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.labelShurui = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnHoumonOut = new System.Windows.Forms.Button();
			this.grpKeisanTaisho = new System.Windows.Forms.GroupBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnShiwake = new System.Windows.Forms.Button();
			this.ttKarirece = new System.Windows.Forms.ToolTip(this.components);
			this.ucKanjaKobetu = new UCKanjaKobetu();
			((System.ComponentModel.ISupportInitialize)(this.dgvInput)).BeginInit();
			this.grpCalcStatus.SuspendLayout();
			this.grpKeisanTaisho.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvInput
			// 
			this.dgvInput.AllowUserToAddRows = false;
			this.dgvInput.AllowUserToDeleteRows = false;
			this.dgvInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvInput.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgvInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnCheck,
			this.ColumnPaper,
			this.ColumnKensuu,
			this.ColumnReceptResult,
			this.ColumnHenkou,
			this.ColumnNotCalculated,
			this.ColumnDate});
			this.dgvInput.Enabled = false;
			this.dgvInput.Location = new System.Drawing.Point(3, 262);
			this.dgvInput.Name = "dgvInput";
			this.dgvInput.RowHeadersVisible = false;
			this.dgvInput.RowHeadersWidth = 30;
			this.dgvInput.RowTemplate.Height = 21;
			this.dgvInput.Size = new System.Drawing.Size(704, 143);
			this.dgvInput.TabIndex = 3;
			this.dgvInput.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInput_CellValueChanged);
			this.dgvInput.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInput_CellContentClick);
			// 
			// ColumnCheck
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.NullValue = false;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ColumnCheck.DefaultCellStyle = dataGridViewCellStyle1;
			this.ColumnCheck.FillWeight = 30F;
			this.ColumnCheck.HeaderText = "選択";
			this.ColumnCheck.Name = "ColumnCheck";
			this.ColumnCheck.Width = 42;
			// 
			// ColumnPaper
			// 
			this.ColumnPaper.FillWeight = 62.341F;
			this.ColumnPaper.HeaderText = "用紙名";
			this.ColumnPaper.Name = "ColumnPaper";
			this.ColumnPaper.ReadOnly = true;
			this.ColumnPaper.Width = 75;
			// 
			// ColumnKensuu
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.ColumnKensuu.DefaultCellStyle = dataGridViewCellStyle2;
			this.ColumnKensuu.FillWeight = 62.341F;
			this.ColumnKensuu.HeaderText = "レセプト件数";
			this.ColumnKensuu.Name = "ColumnKensuu";
			this.ColumnKensuu.ReadOnly = true;
			this.ColumnKensuu.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnKensuu.Width = 89;
			// 
			// ColumnReceptResult
			// 
			this.ColumnReceptResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.ColumnReceptResult.DefaultCellStyle = dataGridViewCellStyle3;
			this.ColumnReceptResult.FillWeight = 32F;
			this.ColumnReceptResult.HeaderText = "計算済み件数(内、月送り件数)";
			this.ColumnReceptResult.Name = "ColumnReceptResult";
			this.ColumnReceptResult.ReadOnly = true;
			this.ColumnReceptResult.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnReceptResult.Width = 120;
			// 
			// ColumnHenkou
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.ColumnHenkou.DefaultCellStyle = dataGridViewCellStyle4;
			this.ColumnHenkou.FillWeight = 62.341F;
			this.ColumnHenkou.HeaderText = "要再計算件数";
			this.ColumnHenkou.Name = "ColumnHenkou";
			this.ColumnHenkou.Width = 89;
			// 
			// ColumnNotCalculated
			// 
			this.ColumnNotCalculated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.ColumnNotCalculated.DefaultCellStyle = dataGridViewCellStyle5;
			this.ColumnNotCalculated.FillWeight = 32F;
			this.ColumnNotCalculated.HeaderText = "未計算件数(内、紙レセのみ計算した件数)";
			this.ColumnNotCalculated.Name = "ColumnNotCalculated";
			this.ColumnNotCalculated.ReadOnly = true;
			this.ColumnNotCalculated.Width = 120;
			// 
			// ColumnDate
			// 
			this.ColumnDate.FillWeight = 77.92625F;
			this.ColumnDate.HeaderText = "最終計算日時";
			this.ColumnDate.Name = "ColumnDate";
			this.ColumnDate.ReadOnly = true;
			this.ColumnDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnDate.Width = 70;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(10, 19);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 16);
			this.label6.TabIndex = 15;
			this.label6.Text = "西暦";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(176, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 16);
			this.label2.TabIndex = 13;
			this.label2.Text = "月";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(101, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "年";
			// 
			// tbMonth
			// 
			this.tbMonth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tbMonth.Location = new System.Drawing.Point(131, 16);
			this.tbMonth.Name = "tbMonth";
			this.tbMonth.Size = new System.Drawing.Size(39, 23);
			this.tbMonth.TabIndex = 11;
			this.tbMonth.TextChanged += new System.EventHandler(this.tbMonth_TextChanged);
			this.tbMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMonth_KeyDown);
			// 
			// tbYear
			// 
			this.tbYear.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tbYear.Location = new System.Drawing.Point(56, 16);
			this.tbYear.Name = "tbYear";
			this.tbYear.Size = new System.Drawing.Size(39, 23);
			this.tbYear.TabIndex = 9;
			this.tbYear.TextChanged += new System.EventHandler(this.tbYear_TextChanged);
			this.tbYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbYear_KeyDown);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label12.Location = new System.Drawing.Point(6, 35);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(701, 65);
			this.label12.TabIndex = 24;
			this.label12.Text = "「レセプト種類」では、用紙種類ごとにレセプトを一括で計算します。「患者個別」では、計算方法（当月分、月送り、月遅れ、返戻再請求、差分請求）を選んで、患者ごとにレセプトを計算します。患者番号、診療年月（月遅れの場合のみ）、請求年月（月送りの場合のみ）を一番下の空白行に入力します。患者氏名、最終計算日時の入力は不要です。\r\n";
			// 
			// btnStartCalc
			// 
			this.btnStartCalc.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnStartCalc.Location = new System.Drawing.Point(6, 103);
			this.btnStartCalc.Name = "btnStartCalc";
			this.btnStartCalc.Size = new System.Drawing.Size(153, 33);
			this.btnStartCalc.TabIndex = 29;
			this.btnStartCalc.Text = "レセプト計算";
			this.btnStartCalc.UseVisualStyleBackColor = true;
			this.btnStartCalc.Click += new System.EventHandler(this.btnStartCalc_Click);
			// 
			// btnFDMOFukusha
			// 
			this.btnFDMOFukusha.Enabled = false;
			this.btnFDMOFukusha.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnFDMOFukusha.Location = new System.Drawing.Point(6, 142);
			this.btnFDMOFukusha.Name = "btnFDMOFukusha";
			this.btnFDMOFukusha.Size = new System.Drawing.Size(153, 33);
			this.btnFDMOFukusha.TabIndex = 30;
			this.btnFDMOFukusha.Text = "電算ファイル書き込み";
			this.btnFDMOFukusha.UseVisualStyleBackColor = true;
			this.btnFDMOFukusha.Click += new System.EventHandler(this.btnFDMO_Click);
			// 
			// labelTaisho
			// 
			this.labelTaisho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTaisho.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelTaisho.Location = new System.Drawing.Point(206, 19);
			this.labelTaisho.Name = "labelTaisho";
			this.labelTaisho.Size = new System.Drawing.Size(501, 35);
			this.labelTaisho.TabIndex = 35;
			this.labelTaisho.Text = "2009年12月10日までに提出するレセプトを計算する場合には、2009年11月と指定してください。\r\n";
			// 
			// labelStartCalc
			// 
			this.labelStartCalc.AutoSize = true;
			this.labelStartCalc.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelStartCalc.Location = new System.Drawing.Point(165, 123);
			this.labelStartCalc.Name = "labelStartCalc";
			this.labelStartCalc.Size = new System.Drawing.Size(455, 16);
			this.labelStartCalc.TabIndex = 38;
			this.labelStartCalc.Text = "レセプト種類、患者個別の中で、チェックを入れたレセプトを計算します。";
			// 
			// labelFDMO
			// 
			this.labelFDMO.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelFDMO.Location = new System.Drawing.Point(165, 144);
			this.labelFDMO.Name = "labelFDMO";
			this.labelFDMO.Size = new System.Drawing.Size(516, 39);
			this.labelFDMO.TabIndex = 39;
			this.labelFDMO.Text = "チェックを入れたレセプトを電算ファイルに書きこみます。計算済みのレセプトのみ、電算ファイルに書きこみます。レセプト計算が完了してから実行してください。";
			// 
			// labelShiwakeTime
			// 
			this.labelShiwakeTime.AutoSize = true;
			this.labelShiwakeTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelShiwakeTime.Location = new System.Drawing.Point(6, 19);
			this.labelShiwakeTime.Name = "labelShiwakeTime";
			this.labelShiwakeTime.Size = new System.Drawing.Size(160, 16);
			this.labelShiwakeTime.TabIndex = 40;
			this.labelShiwakeTime.Text = "レセプト件数集計日時：";
			// 
			// grpCalcStatus
			// 
			this.grpCalcStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpCalcStatus.Controls.Add(this.ucKanjaKobetu);
			this.grpCalcStatus.Controls.Add(this.btnJyoukenShitei);
			this.grpCalcStatus.Controls.Add(this.btnDeselectAll);
			this.grpCalcStatus.Controls.Add(this.cbKarirece);
			this.grpCalcStatus.Controls.Add(this.cbSaihakkou);
			this.grpCalcStatus.Controls.Add(this.btnSelectAll);
			this.grpCalcStatus.Controls.Add(this.labelShurui);
			this.grpCalcStatus.Controls.Add(this.label3);
			this.grpCalcStatus.Controls.Add(this.labelFDMO);
			this.grpCalcStatus.Controls.Add(this.label12);
			this.grpCalcStatus.Controls.Add(this.dgvInput);
			this.grpCalcStatus.Controls.Add(this.labelStartCalc);
			this.grpCalcStatus.Controls.Add(this.btnStartCalc);
			this.grpCalcStatus.Controls.Add(this.labelShiwakeTime);
			this.grpCalcStatus.Controls.Add(this.btnHoumonOut);
			this.grpCalcStatus.Controls.Add(this.btnFDMOFukusha);
			this.grpCalcStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grpCalcStatus.Location = new System.Drawing.Point(0, 102);
			this.grpCalcStatus.Name = "grpCalcStatus";
			this.grpCalcStatus.Size = new System.Drawing.Size(713, 695);
			this.grpCalcStatus.TabIndex = 41;
			this.grpCalcStatus.TabStop = false;
			this.grpCalcStatus.Text = "計算状況";
			// 
			// btnJyoukenShitei
			// 
			this.btnJyoukenShitei.Location = new System.Drawing.Point(288, 233);
			this.btnJyoukenShitei.Name = "btnJyoukenShitei";
			this.btnJyoukenShitei.Size = new System.Drawing.Size(87, 23);
			this.btnJyoukenShitei.TabIndex = 43;
			this.btnJyoukenShitei.Text = "条件指定";
			this.btnJyoukenShitei.UseVisualStyleBackColor = true;
			this.btnJyoukenShitei.Click += new System.EventHandler(this.btnJyoukenShitei_Click);
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.Location = new System.Drawing.Point(195, 233);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new System.Drawing.Size(87, 23);
			this.btnDeselectAll.TabIndex = 43;
			this.btnDeselectAll.Text = "全て解除";
			this.btnDeselectAll.UseVisualStyleBackColor = true;
			this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
			// 
			// cbKarirece
			// 
			this.cbKarirece.AutoSize = true;
			this.cbKarirece.Location = new System.Drawing.Point(271, 103);
			this.cbKarirece.Name = "cbKarirece";
			this.cbKarirece.Size = new System.Drawing.Size(91, 20);
			this.cbKarirece.TabIndex = 42;
			this.cbKarirece.Text = "仮レセプト";
			this.ttKarirece.SetToolTip(this.cbKarirece, "チェックを付けると、仮レセプトを出力します。\r\n仮レセプトには、院外処方せんの薬剤が出力されます。\r\n仮レセプトでは請求できません。");
			this.cbKarirece.UseVisualStyleBackColor = true;
			this.cbKarirece.CheckedChanged += new System.EventHandler(this.cbKarirece_CheckedChanged);
			// 
			// cbSaihakkou
			// 
			this.cbSaihakkou.AutoSize = true;
			this.cbSaihakkou.Checked = true;
			this.cbSaihakkou.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSaihakkou.Location = new System.Drawing.Point(164, 103);
			this.cbSaihakkou.Name = "cbSaihakkou";
			this.cbSaihakkou.Size = new System.Drawing.Size(101, 20);
			this.cbSaihakkou.TabIndex = 42;
			this.cbSaihakkou.Text = "再発行する";
			this.cbSaihakkou.UseVisualStyleBackColor = true;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(100, 233);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(89, 23);
			this.btnSelectAll.TabIndex = 41;
			this.btnSelectAll.Text = "すべて選択";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// labelShurui
			// 
			this.labelShurui.AutoSize = true;
			this.labelShurui.Location = new System.Drawing.Point(6, 236);
			this.labelShurui.Name = "labelShurui";
			this.labelShurui.Size = new System.Drawing.Size(88, 16);
			this.labelShurui.TabIndex = 25;
			this.labelShurui.Text = "レセプト種類";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(165, 190);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(516, 18);
			this.label3.TabIndex = 39;
			this.label3.Text = "チェックを入れた用紙について、訪問診療に係る記録書（様式14）を出力します。";
			// 
			// btnHoumonOut
			// 
			this.btnHoumonOut.Font = new System.Drawing.Font("MS UI Gothic", 11F);
			this.btnHoumonOut.Location = new System.Drawing.Point(6, 181);
			this.btnHoumonOut.Name = "btnHoumonOut";
			this.btnHoumonOut.Size = new System.Drawing.Size(153, 33);
			this.btnHoumonOut.TabIndex = 30;
			this.btnHoumonOut.Text = "訪問診療記録書出力";
			this.btnHoumonOut.UseVisualStyleBackColor = true;
			this.btnHoumonOut.Click += new System.EventHandler(this.btnHoumonOut_Click);
			// 
			// grpKeisanTaisho
			// 
			this.grpKeisanTaisho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpKeisanTaisho.Controls.Add(this.btnClear);
			this.grpKeisanTaisho.Controls.Add(this.btnShiwake);
			this.grpKeisanTaisho.Controls.Add(this.label6);
			this.grpKeisanTaisho.Controls.Add(this.tbYear);
			this.grpKeisanTaisho.Controls.Add(this.tbMonth);
			this.grpKeisanTaisho.Controls.Add(this.labelTaisho);
			this.grpKeisanTaisho.Controls.Add(this.label1);
			this.grpKeisanTaisho.Controls.Add(this.label2);
			this.grpKeisanTaisho.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grpKeisanTaisho.Location = new System.Drawing.Point(0, 0);
			this.grpKeisanTaisho.Name = "grpKeisanTaisho";
			this.grpKeisanTaisho.Size = new System.Drawing.Size(713, 96);
			this.grpKeisanTaisho.TabIndex = 42;
			this.grpKeisanTaisho.TabStop = false;
			this.grpKeisanTaisho.Text = "請求年月";
			// 
			// btnClear
			// 
			this.btnClear.Enabled = false;
			this.btnClear.Location = new System.Drawing.Point(179, 59);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(135, 31);
			this.btnClear.TabIndex = 42;
			this.btnClear.Text = "クリア";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnShiwake
			// 
			this.btnShiwake.Location = new System.Drawing.Point(13, 59);
			this.btnShiwake.Name = "btnShiwake";
			this.btnShiwake.Size = new System.Drawing.Size(135, 31);
			this.btnShiwake.TabIndex = 42;
			this.btnShiwake.Text = "OK";
			this.btnShiwake.UseVisualStyleBackColor = true;
			this.btnShiwake.Click += new System.EventHandler(this.btnShiwake_Click);
			// 
			// ttKarirece
			// 
			this.ttKarirece.AutoPopDelay = 2000;
			this.ttKarirece.InitialDelay = 250;
			this.ttKarirece.IsBalloon = true;
			this.ttKarirece.ReshowDelay = 200;
			this.ttKarirece.ShowAlways = true;
			// 
			// ucKanjaKobetu
			// 
			this.ucKanjaKobetu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ucKanjaKobetu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ucKanjaKobetu.Location = new System.Drawing.Point(5, 412);
			this.ucKanjaKobetu.Margin = new System.Windows.Forms.Padding(4);
			this.ucKanjaKobetu.Name = "ucKanjaKobetu";
			this.ucKanjaKobetu.Size = new System.Drawing.Size(700, 276);
			this.ucKanjaKobetu.TabIndex = 44;
			// 
			// UCYoushiList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.grpKeisanTaisho);
			this.Controls.Add(this.grpCalcStatus);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "UCYoushiList";
			this.Size = new System.Drawing.Size(716, 800);
			((System.ComponentModel.ISupportInitialize)(this.dgvInput)).EndInit();
			this.grpCalcStatus.ResumeLayout(false);
			this.grpCalcStatus.PerformLayout();
			this.grpKeisanTaisho.ResumeLayout(false);
			this.grpKeisanTaisho.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Backing field for Is14OutExcel. btnHoumonOut_Click reads it to choose Excel output and
		/// to decide whether to show the progress window.
		/// </summary>
		private bool b14Excel;
		/// <summary>
		/// 様式14をExcelで出力するかどうか
		/// </summary>
		public bool Is14OutExcel {
			get {return b14Excel;}
			set {b14Excel = value;}
		}

		/// <summary>
		/// Holds the month one step before the one typed in the boxes. The getter applies PrevMonth
		/// to the typed year and month, and the setter writes value.NextMonth() into the boxes.
		/// </summary>
		internal DRSTsuki SeikyuNengetsu {
			get {
				int year, month;
				// If either box holds non-numeric text or is empty, the getter returns
				// MITEI_TSUKI. Shiwake and SetCurrentMonth test for that value to refuse to run.
				if (!int.TryParse(tbYear.Text, out year) || !int.TryParse(tbMonth.Text, out month))
				{
					return DRSTsuki.MITEI_TSUKI;
				}
				DRSTsuki nengetsu = new DRSTsuki(year, month);
				return nengetsu.PrevMonth();
			}
			set {
				// Each assignment raises that box's TextChanged and so calls SetCurrentMonth. The
				// first call sees the new year with the old month, and only the second call sees
				// both new values.
				tbYear.Text = value.NextMonth().Year.ToString();
				tbMonth.Text = value.NextMonth().Month.ToString();
			}
		} // SeikyuNengetsu

		/// <summary>
		/// Prepares the control for first display. It stops header wrapping, draws the current
		/// rows, picks a default request month from today's date, sets the guidance label to match,
		/// and passes the month to ucKanjaKobetu.
		/// </summary>
		public void Init()
		{
			// 列ヘッダのテキスト折返し禁止
			foreach (DataGridViewColumn column in dgvInput.Columns)
			{
				column.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
			}

			// The static lists are normally still empty here, so this mostly leaves the grid with
			// no rows.
			ViewAll();

			// 仕分対象を初期設定
			DRSTsuki seikyuTsuki;
			System.DateTime dt = DateTime.Now;
			seikyuTsuki = new DRSTsuki(dt.Year, DateTime.Now.Month);
			// 今月10日までは先月を対象月にする
			if (DateTime.Now.Day <= 10)
			{
				this.SeikyuNengetsu = seikyuTsuki.PrevMonth();
			}
			else
			{
				this.SeikyuNengetsu = seikyuTsuki;
			}
			// Funcs.UseSeikyuNextMonth only changes the wording of the guidance label. Both
			// branches build it from SeikyuNengetsu and its NextMonth().
			if (Funcs.UseSeikyuNextMonth)
			{
				labelTaisho.Text = string.Format("({0}年{1}月診療分と月送り分) {2}年{3}月10日までに提出するレセプトを計算する場合には、{4}年{5}月と指定してください。",
					this.SeikyuNengetsu.Year,
					this.SeikyuNengetsu.Month,
					this.SeikyuNengetsu.NextMonth().Year,
					this.SeikyuNengetsu.NextMonth().Month,
					this.SeikyuNengetsu.NextMonth().Year,
					this.SeikyuNengetsu.NextMonth().Month
					);
			}
			else
			{
				labelTaisho.Text = string.Format("{0}年{1}月10日までに提出するレセプトを計算する場合には、{2}年{3}月と指定してください。",
					this.SeikyuNengetsu.NextMonth().Year,
					this.SeikyuNengetsu.NextMonth().Month,
					this.SeikyuNengetsu.Year,
					this.SeikyuNengetsu.Month
					);
			}
			// The patient-specific list receives the same month the property now holds, after the
			// setter has filled the boxes.
			ucKanjaKobetu.Init(this.SeikyuNengetsu);
		} // Init

		/// <summary>
		/// Selects the output kind. In FDMO each grid row is a YoushiSet per receipt kind (unless
		/// the paper-shitei mode is on) and the write button writes electronic files. In KAMI each
		/// row is a YoushiItem per paper and the same button prints copy receipts.
		/// </summary>
		public enum Mode
		{
			FDMO = 0,
			KAMI = 1,
		}

		/// <summary>
		/// Switches the screen between the two modes, then rebuilds aYoushiSet and redraws the grid
		/// so the rows carry the Tag type the new mode expects.
		/// </summary>
		public void SetMode(Mode mode)
		{
			this.mode = mode;

			if (mode == Mode.FDMO)
			{
				ColumnPaper.HeaderText = "レセプト種類";
				this.ucKanjaKobetu.SetMode(mode);
			}
			else if (mode == Mode.KAMI)
			{
				btnFDMOFukusha.Text = "複写レセプト印刷";
				labelFDMO.Text = "レセプト種類、患者個別の中で、チェックを入れたレセプトを複写レセプトとして印刷します。";
				btnStartCalc.Text = "レセプト印刷";
				labelStartCalc.Text = labelStartCalc.Text.Replace("計算", "印刷");
				labelShurui.Text = "用紙種類";

				// 用紙番表示リストを増やす分の高さ
				int heightExtent;
				// The grid grows by its own current height, so one call doubles it. From the
				// designer sizes, the grid goes from 143 to 286 high, ucKanjaKobetu moves from y
				// 412 to 555, and grpCalcStatus grows from 695 to 838. A second SetMode(KAMI) call
				// would grow them again.
				heightExtent = this.dgvInput.Size.Height;
				// The main window is only widened if SetMainWindow ran before this call.
				if (mainWindow != null)
				{
					mainWindow.ExtendUCKami(heightExtent);
				}
				// 仕分け結果のデータグリッド
				this.dgvInput.Size = new System.Drawing.Size(this.dgvInput.Size.Width, this.dgvInput.Size.Height + heightExtent);
				// 計算範囲の子画面
				this.ucKanjaKobetu.Location = new System.Drawing.Point(this.ucKanjaKobetu.Location.X, this.ucKanjaKobetu.Location.Y + heightExtent);
				// 計算状況欄全体
				this.grpCalcStatus.Size = new System.Drawing.Size(this.grpCalcStatus.Width, this.grpCalcStatus.Height + heightExtent);

				// 複写モードに変更
				this.ucKanjaKobetu.SetMode(mode);
			}

			// aYoushiSet is rebuilt before ViewAll because FDMO rows are drawn from it.
			this.MakeYoushiSet();
			ViewAll();
		} // SetMode

		/// <summary>
		/// Defaults to FDMO, the enum's zero value, until SetMode is called.
		/// </summary>
		private Mode mode;

		/// <summary>
		/// Owner window. EnableControls, SetMode, OutFDMO and the visit-record output use it only
		/// when it is not null.
		/// </summary>
		private GetuMain mainWindow;
		public void SetMainWindow(GetuMain main)
		{
			mainWindow = main;
		}

		// 内容表示更新
		private void ViewAll()
		{

			// チェック状態は残しておく
			bool[] bAllCheck = new bool[dgvInput.Rows.Count];
			for (int i = 0; i < dgvInput.Rows.Count; i++)
			{
				bool b = false;
				if (dgvInput[0, i].Value != null)
				{
					b = (bool) dgvInput[0, i].Value;
				}
				bAllCheck[i] = b;
			}

			// Clearing the rows drops every check value. New rows hold null in column 0, which the
			// column style shows as unchecked, so callers that want rows checked (Shiwake,
			// SetYoushiShiteiMode) set column 0 again afterwards.
			this.dgvInput.Rows.Clear();

			// Picks the row source. KAMI mode or paper-shitei mode draws one row per YoushiItem;
			// FDMO otherwise draws one row per YoushiSet. Every method that casts a row's Tag
			// depends on this choice.
			if (mode == Mode.KAMI || bYoushiShiteiMode){
				for (int i = 0; i < aYoushiItem.Count; i++) {
					View1Line(i);
					if (bAllCheck.Length > i)
					{
						bool b = bAllCheck[i];
					}
				}
			} else if (mode == Mode.FDMO)  {
				for (int i = 0; i < aYoushiSet.Count; i++) {
					View1LineFDMO(i);
					if (bAllCheck.Length > i)
					{
						bool b = bAllCheck[i];
					}
				}
			}
		} // ViewAll

		// 1行分の内容表示更新
		private void View1Line(int index)
		{
			// Fills row index from aYoushiItem[index] and does nothing if the index is past the
			// list.
			if (aYoushiItem.Count <= index)
			{
				return;
			}

			YoushiItem textItem = aYoushiItem[index];

			// 表示行が全然ない場合
			if (index >= dgvInput.Rows.Count) {
				// Rows.Add with a count appends that many rows. For example, index 3 with 1
				// existing row adds 3 rows, so rows 0 to 3 exist.
				dgvInput.Rows.Add(index - dgvInput.Rows.Count + 1);
			}

			dgvInput.Rows[index].Tag = textItem;
			dgvInput.Rows[index].Cells[1].Value = textItem.PaperName;
			// Before the first Shiwake only the paper name is shown, and the count columns stay
			// blank.
			if (bAfterShiwake) {
				dgvInput.Rows[index].Cells[2].Value = textItem.Kensuu.ToString();
				string kensuuStr;
				string notCalcStr;
				DateTime lastCalc;
				if (mode == Mode.FDMO)
				{
					int n_etu_keisansumi = textItem.KeisanzumiKensuuDensan;
					kensuuStr = n_etu_keisansumi.ToString();
					// The month-forwarded part is appended in parentheses only when it is
					// positive. For example, 12 computed receipts with 3 forwarded show as
					// "12(3)", and with 0 forwarded show as "12".
					if (textItem.KeisanzumiTsukiokuriDensan > 0) {
						kensuuStr += string.Format("({0})", textItem.KeisanzumiTsukiokuriDensan);
					}
					dgvInput.Rows[index].Cells[3].Value = kensuuStr;
					dgvInput.Rows[index].Cells[4].Value = textItem.HenkouKensuuDensan.ToString();
					{
						int mishoriNotOnlyKami = textItem.MishoriKensuuDensan;
						notCalcStr = mishoriNotOnlyKami.ToString();
						// Receipts computed only as paper receipts are shown in parentheses after
						// the uncomputed count, and only when there are any.
						if (textItem.MishoriKensuuOnlyKami > 0)
						{
							notCalcStr += string.Format("({0})", textItem.MishoriKensuuOnlyKami);
						}
						dgvInput.Rows[index].Cells[5].Value = notCalcStr;
					}
				}
				else
				{
					int n_etu_keisansumi = textItem.KeisanzumiKensuuKami;
					kensuuStr = n_etu_keisansumi.ToString();
					if (textItem.KeisanzumiTsukiokuriKami > 0) {
						kensuuStr += string.Format("({0})", textItem.KeisanzumiTsukiokuriKami);
					}
					dgvInput.Rows[index].Cells[3].Value = kensuuStr;
					dgvInput.Rows[index].Cells[4].Value = textItem.HenkouKensuuKami.ToString();
					dgvInput.Rows[index].Cells[5].Value = textItem.MishoriKensuuKami.ToString();
				}

				// The flag tells the item whether to use its electronic or its paper calculation
				// date. A DateTime with zero ticks means no date, so the cell is blanked rather
				// than showing the minimum date.
				lastCalc = textItem.GetLastCalcDate(mode == Mode.FDMO);
				if (lastCalc.Ticks != 0)
				{
					dgvInput.Rows[index].Cells[6].Value = lastCalc.ToString();
				}
				else
				{
					dgvInput.Rows[index].Cells[6].Value = null;
				}
			}
		} // View1Line

		// 1行分の内容表示更新(電算化モード)
		private void View1LineFDMO(int index)
		{
			// FDMO counterpart of View1Line. It draws aYoushiSet[index] with its SetName and
			// always uses the electronic (Densan) figures.
			if (aYoushiSet.Count <= index)
			{
				return;
			}
			YoushiSet youshiSet = aYoushiSet[index];

			// 表示行が全然ない場合
			if (index >= dgvInput.Rows.Count) {
				dgvInput.Rows.Add(index - dgvInput.Rows.Count + 1);
			}

			dgvInput.Rows[index].Tag = youshiSet;
			dgvInput.Rows[index].Cells[1].Value = youshiSet.SetName;
			if (bAfterShiwake) {
				dgvInput.Rows[index].Cells[2].Value = youshiSet.Kensuu.ToString();
				string kensuuStr;
				string notCalcStr;
				DateTime lastCalc;
					int n_etu_keisansumi = youshiSet.KeisanzumiKensuuDensan;
					kensuuStr = n_etu_keisansumi.ToString();
					if (youshiSet.KeisanzumiTsukiokuri > 0) {
						kensuuStr += string.Format("({0})", youshiSet.KeisanzumiTsukiokuri);
					}
					dgvInput.Rows[index].Cells[3].Value = kensuuStr;
					dgvInput.Rows[index].Cells[4].Value = youshiSet.HenkouKensuuDensan.ToString();
					// 除外対象がある場合、()付きで表示する
					notCalcStr = youshiSet.MishoriKensuuDensan.ToString();
					if (youshiSet.MishoriKensuuOnlyKami > 0)
					{
						notCalcStr += string.Format("({0})", youshiSet.MishoriKensuuOnlyKami);
					}
					dgvInput.Rows[index].Cells[5].Value = notCalcStr;

					lastCalc = youshiSet.GetLastCalcDate(mode == Mode.FDMO);
					if (lastCalc.Ticks != 0)
					{
						dgvInput.Rows[index].Cells[6].Value = lastCalc.ToString();
					}
					else
					{
						dgvInput.Rows[index].Cells[6].Value = null;
					}
			}
		} // View1LineFDMO

		private void InitRows()
		{
			// Both lists are static, so clearing them empties them for every instance of this
			// control. ucKanjaKobetu is also cleared so the patient list cannot refer to the old
			// tally.
			aYoushiItem.Clear();
			aYoushiSet.Clear();
			this.ucKanjaKobetu.Clear();
			ViewAll();
		} // InitRows

		/// <summary>
		/// 一旦請求する用紙一覧（または患者一覧）をテキストで保存する
		/// </summary>
		public static readonly string PersonListFileName = "plist.txt";
		/// <summary>
		/// 現在の請求対象年月から抽出した患者リストをテキスト形式で生成
		/// </summary>
		public static void MakeKanjaListWithHnmain()
		{
			// Runs hnmai832.exe on getu.tmp and blocks until it exits; it is expected to write
			// PersonListFileName. On failure the exception text is shown and the method returns
			// normally, so the later reader works with whatever plist.txt exists.
			string cmdline = "hnmai832.exe";
			string arg = "getu.tmp /L:create,no_display:" + PersonListFileName;
			System.Diagnostics.ProcessStartInfo pInfo = new System.Diagnostics.ProcessStartInfo(cmdline, arg);
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo = pInfo;
			try
			{
				p.Start();
				p.WaitForExit();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}

		// 計算
		public void Shiwake()
		{
			// Tallies the month. It builds getu.tmp, runs hnmain, shows the interim counts, writes
			// plist.txt, reloads the paper list from it, checks calculated status, builds the
			// sets, redraws with every row checked, locks the month inputs and lists the forwarded
			// and delayed patients.
			if (SeikyuNengetsu == DRSTsuki.MITEI_TSUKI)
			{
				MessageBox.Show("請求月に年、月を入力してください。");
				return;
			}

			Funcs.G_ps.WriteLogLine("---------------");
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " Shiwake Start");

			// Set before the first ViewAll so the count columns are drawn from here on.
			bAfterShiwake = true;
			InitRows();

			// 計算対象レセプトを集計
			GetuTmp getuTmp = new GetuTmp();
			// 計算対象レセプトをgetu.tmpファイルに作成
			getuTmp.MakeGetuTmp(SeikyuNengetsu, null, 0, GetuTmp.HnmainMode.HajimeKara, null);
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " StartHnmain before");
			// bOutHokenTxt is passed through to hnmain here and in every later StartHnmain call.
			Funcs.StartHnmain(bOutHokenTxt);
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " StartHnmain after");
			// 計算済み件数を記入
			List<YoushiItem> list = getuTmp.ReadGetuTmpMaisuu(SeikyuNengetsu);
			for (int i = 0; i < list.Count; i++) {
				aYoushiItem.Insert(i, list[i]);
			}
			ViewAll();

			Funcs.G_ps.ProcessStart("用紙仕分け後の処理");
			// 計算対象患者リストをplist.txtを作成
			Funcs.G_ps.ProcessStart("MakeKanjaListWithHnmain");
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " MakeKanjaListWithHnmain before");
			MakeKanjaListWithHnmain();
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " MakeKanjaListWithHnmain after");
			Funcs.G_ps.ProcessEnd("MakeKanjaListWithHnmain");

			FormWaitProgress.Show(this.ParentForm);
			FormWaitProgress.SetMessage("計算済みレセプトを集計しています。\n\n用紙リスト作成中");
			// 計算済みレセプトを読み込む
			Funcs.G_ps.ProcessStart("GetYoushiList");
			// plist.txtから計算済みまたは計算対象患者一覧を取得
			PersonList personList = new PersonListReader(PersonListFileName, SeikyuNengetsu);
			list = personList.GetYoushiList();
			Funcs.G_ps.ProcessEnd("GetYoushiList");
			Funcs.G_ps.ProcessStart("InitRows");
			// Clears the interim items, and ucKanjaKobetu with them, before the plist-based list
			// is loaded.
			InitRows();
			Funcs.G_ps.ProcessEnd("InitRows");

			for (int i = 0; i < list.Count; i++) {
				aYoushiItem.Add(list[i]);
				// With KenBango 19 in FDMO, each item whose paper id is one of the Yamanashi
				// kinds' ids is followed by a clone flagged IsYamanashiFukusha. GetPaperList and
				// StartCalcKanjaShiteiSub later split work on that flag.
				if (mode == Mode.FDMO && FileTable.GetInstance().KenBango == 19) {
					List<int> rInt = new List<int>();
					rInt.AddRange(Funcs.GetPaperIdList(YoushiKind.KOKUHO_YAMANASHI));
					rInt.AddRange(Funcs.GetPaperIdList(YoushiKind.SHAHO_YAMANASHI));
					if (rInt.Contains(list[i].PaperId)) {
						YoushiItem item = (YoushiItem)list[i].Clone();
						item.IsYamanashiFukusha = true;
						aYoushiItem.Add(item);
					}
				}
			}
			FormWaitProgress.SetMessage("計算済みレセプトを集計しています。\n\n計算済み件数集計中");

			Funcs.G_ps.ProcessStart("CheckKeisanzumi");
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " CheckKeisanzumi before");
			// Runs before MakeYoushiSet and ViewAll so that both work from receipts whose status
			// flags have just been checked.
			CheckKeisanzumi();
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " CheckKeisanzumi after");
			Funcs.G_ps.ProcessEnd("CheckKeisanzumi");
			Funcs.G_ps.ProcessStart("MakeYoushiSet");
			MakeYoushiSet();
			Funcs.G_ps.ProcessEnd("MakeYoushiSet");
			Funcs.G_ps.ProcessStart("ViewAll");
			ViewAll();
			Funcs.G_ps.ProcessEnd("ViewAll");
			// Setting each check raises CellValueChanged. In FDMO set-row mode that also checks
			// the matching patients in ucKanjaKobetu.
			foreach (DataGridViewRow row in dgvInput.Rows) {
				row.Cells[0].Value = true;
			}
			// Locks the year and month boxes and enables the grid and output buttons, so the
			// request month cannot change while this tally is shown.
			EnableControls(true);
			SetLastShiwakeStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			FormWaitProgress.SetMessage("計算済みレセプトを集計しています。\n\n月遅れ・月送りレセプトのリスト作成中");
			Funcs.G_ps.ProcessStart("AutoListUpKanja");
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " AutoListUpKanja before");
			// 月送り、月遅れレセプトのリスト作成
			ucKanjaKobetu.AutoListUpKanja();
			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " AutoListUpKanja end");
			Funcs.G_ps.ProcessEnd("AutoListUpKanja");
			Funcs.G_ps.ProcessEnd("用紙仕分け後の処理");

			Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " Shiwake end");
			Funcs.G_ps.WriteLog();
			// The progress window opened above is closed only here, after the patient list is
			// built.
			FormWaitProgress.Stop();
		}

		/// <summary>
		/// Returns receipts from the collected paper items that are computed as paper receipts but
		/// not electronically, are not zero-point, and whose paper id is neither 107 nor 108.
		/// </summary>
		private ReceptElement[] CheckToutetsuKamiOnlyList()
		{
			YoushiItem[] aYoushi = this.GetPaperList3();
			List<ReceptElement> aRet = new List<ReceptElement>();
			foreach (YoushiItem youshi in aYoushi) {
				for (int j = 0; j < youshi.Recepts.Length; j++ ) {
					ReceptElement re = youshi.Recepts[j];
					if (re.KeisanzumiSeisan && !re.KeisanzumiDensan && !re.Is0TenSeisan && re.PaperId != 107 && re.PaperId != 108) {
						aRet.Add(re);
					}
				}
			}
			return aRet.ToArray();
		}

		// 患者個別で選択された用紙番を追加する
		private int[] AddKanjaKobetuPaperID(int[] in_pidarr, ReceptElement[] aKobetu)
		{
			// Merges the paper ids of the patient-specific receipts into the given ids. The
			// electronic-status check runs on those receipts first; paper id 0 and ids already
			// present are skipped, so each id appears once.
			List<int> aPaperId = new List<int>(in_pidarr);
			List<ReceptElement> aElement = new List<ReceptElement>(aKobetu);
			Funcs.CheckKeisanzumiInDensanDbf(aElement, "khhd", true);
			foreach (ReceptElement re in aElement)
			{
				if (re.PaperId != 0 && !aPaperId.Contains(re.PaperId))
				{
					aPaperId.Add(re.PaperId);
				}
			}
			return aPaperId.ToArray();
		}

		// 負担計算後に指定した種類の用紙へ変更されたレセプトの用紙番を探す
		private int[] FindHokaYoushiHenkouPaperID(YoushiKind kind)
		{
			// Collects the after-burden-calculation paper ids of receipts in every grid row whose
			// paper changed and whose new paper's SamePaperId (looked up for the treatment month)
			// belongs to the given kind. Each id is added once. OutFDMO uses a non-empty result to
			// keep going with an otherwise empty SHAHO or direct-claim set.
			List<int> aRet = new List<int>();
			int[] aPaperIdOfKind = Funcs.GetPaperIdList(kind);
			for (int i = 0; i < dgvInput.Rows.Count; i++)
			{
				SeikyuItem seikyuItem = (SeikyuItem)dgvInput.Rows[i].Tag;
				foreach (ReceptElement re in seikyuItem.Recepts)
				{
					if (re.PaperIdAfterFutanKeisan != 0 && re.PaperId != re.PaperIdAfterFutanKeisan)
					{
						PaperNameTable table = PaperNameTable.GetPaperNameTable(re.PaperIdAfterFutanKeisan, re.ShinryoTsuki);
						if (table != null)
						{
							foreach (int paperId in aPaperIdOfKind)
							{
								if (paperId == table.SamePaperId && !aRet.Contains(re.PaperIdAfterFutanKeisan))
								{
									aRet.Add(re.PaperIdAfterFutanKeisan);
								}
							}
						}
					}
				}
			}
			return aRet.ToArray();
		}

		// 集計結果に対応してガイダンス表示を変える
		private void SetLastShiwakeStr(string strNichiji)
		{
			// ClearShiwake passes an empty string, which leaves only the label prefix.
			labelShiwakeTime.Text = "最終仕分け日時：" + strNichiji;
		}


		private void CheckKeisanzumi()
		{
			// Gathers every receipt of every paper item. It runs the current-month paper check
			// against SeikyuNengetsu and then the electronic check, and the displayed counts are
			// read from the flags these set.
			List<ReceptElement> aReceptAll = new List<ReceptElement>();
			foreach(YoushiItem item in aYoushiItem){
				aReceptAll.AddRange(item.Recepts);
			}
			Funcs.CheckKeisanzumiInSeisanDbf_Tougetsu(aReceptAll, SeikyuNengetsu);
			Funcs.CheckKeisanzumiInDensanDbf(aReceptAll);
		}
		/// <summary>
		/// 集計実行、請求月クリア前後で各ボタン、入力欄の有効、無効を切り替える
		/// </summary>
		private void EnableControls(bool b)
		{
			// true is the after-tally state: Clear on; OK and the year and month boxes off; grid
			// and write button on. false reverses each of these. The same flag is forwarded to the
			// main window.
			btnClear.Enabled = b;
			btnShiwake.Enabled = !b;
			tbYear.Enabled = !b;
			tbMonth.Enabled = !b;
			dgvInput.Enabled = b;
			btnFDMOFukusha.Enabled = b;
			if (mainWindow != null)
			{
				mainWindow.EnableControls(b);
			}
		}
		/// <summary>
		/// Rebuilds aYoushiSet with one set per YoushiKind, in enum order, skipping OTHER,
		/// SHUSSAN_IKUJI and the kinds the ini settings turn off.
		/// </summary>
		private void MakeYoushiSet()
		{
			aYoushiSet.Clear();
			foreach (YoushiKind kind in Enum.GetValues(typeof(YoushiKind)))
			{
				if (kind != YoushiKind.OTHER && kind != YoushiKind.SHUSSAN_IKUJI)
				{
					if (DrsIni.Settings.YAKKYOKU == 1 && kind == YoushiKind.TOKUTEI_KENSHIN)
					{
						continue;
					}
					if (DrsIni.Settings.UseReceDNShahoChokusetsu == 0 && kind == YoushiKind.SHAHO_CHOKUSETSU_SEIKYU)
					{
						continue;
					}
					if (DrsIni.Settings.UseRousaiRecedn == 0 && kind == YoushiKind.ROUSAI_RECEDN)
					{
						continue;
					}
					if (DrsIni.Settings.UseKaigo == 0 && kind == YoushiKind.KAIGO)
					{
						continue;
					}
					// DPC kinds are kept only when both the inpatient setting and the DPC setting
					// are nonzero.
					if (DrsIni.Settings.IsNyuinAri == 0 || DrsIni.Settings.IsDPC == 0)
					{
						if (kind == YoushiKind.KOKUHO_KOUKI_DPC || kind == YoushiKind.SHAHO_DPC)
						{
							continue;
						}
					}
					if (DrsIni.Settings.UseTokuteiKenshin == 0 && kind == YoushiKind.TOKUTEI_KENSHIN)
					{
						continue;
					}

					// 山梨用（本人家族別の場合には追加する2つ）
					if (FileTable.GetInstance().KenBango != 19 && (kind == YoushiKind.KOKUHO_YAMANASHI || kind == YoushiKind.SHAHO_YAMANASHI))
					{
						// The two Yamanashi kinds get a row only when KenBango is 19.
						continue;
					}

					YoushiSet set = new YoushiSet(kind);
					// Each set is handed the whole item list, and AddYoushiItem decides which
					// items belong to it.
					set.AddYoushiItem(aYoushiItem);
					aYoushiSet.Add(set);
				}
			}
		} // MakeYoushiSet

		// clearColIndexesで示した列のValueを消して、rowIndexで示した行の、focusColIndex列をフォーカスする
		private void ClearAndSetFocus(DataGridView dgv, int[] clearColIndexes, int focusColIndex, int rowIndex)
		{
			// Blanks the listed columns of one row, then selects the focus cell in that row.
			for (int i = 0; i < clearColIndexes.Length; i++)
			{
				dgv[clearColIndexes[i], rowIndex].Value = null;
			}
			dgv[focusColIndex, rowIndex].Selected = true;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes the owner window when one has been set.
			if (mainWindow != null)
			{
				mainWindow.Close();
			}
		}

		/// <summary>
		/// チェックがついた行をレセプト種類ごとにまとめて返す
		/// </summary>
		private IEnumerable<YoushiSet> GetPaperList2()
		{
			// EndEdit commits a checkbox that is still being edited, so a click the user just made
			// counts.
			dgvInput.EndEdit();
			List<YoushiSet> aYoushiList = new List<YoushiSet>();
			for (int i = 0; i < dgvInput.Rows.Count; i++) {
				bool b = false;
				if (dgvInput[0, i].Value != null) {
					b = (bool) dgvInput[0, i].Value;
				}
				if (b) {
					// In item-row modes the checked YoushiItems are grouped into new YoushiSets,
					// so each set holds only the checked papers of its kind. In FDMO set mode the
					// row's own YoushiSet is returned unchanged.
					if (bYoushiShiteiMode || mode == Mode.KAMI)
					{
						YoushiItem youshiItem = (YoushiItem) dgvInput.Rows[i].Tag;

						// The kind is resolved with PaperNameTable.DefaultTsuki, which
						// SetCurrentMonth keeps equal to the request month.
						YoushiKind kind = Funcs.GetYoushiKind(youshiItem.PaperId, PaperNameTable.DefaultTsuki);
						switch(kind)
						{
							case YoushiKind.KOKUHO_KOUKI:
							case YoushiKind.KOKUHO_KOUKI_DPC:
							case YoushiKind.SHAHO:
							case YoushiKind.SHAHO_DPC:
							case YoushiKind.SHAHO_CHOKUSETSU_SEIKYU:
							case YoushiKind.KOKUHO_YAMANASHI:
							case YoushiKind.SHAHO_YAMANASHI:
								break;
							default:
								// Papers of any kind outside the listed ones are dropped and do
								// not appear in the returned sets.
								continue;
						} // switch
						List<YoushiItem> l = new List<YoushiItem>();
						l.Add(youshiItem);
						bool bFound = false;
						// Sets are created in the order their first checked item appears. Later
						// items of the same kind are added to the existing set.
						foreach(YoushiSet yset in aYoushiList)
						{
							if (yset.Kind == kind)
							{
								yset.AddYoushiItem(l);
								bFound = true;
								break;
							}
						}
						if (!bFound)
						{
							YoushiSet yset = new YoushiSet(kind);
							yset.AddYoushiItem(l);
							aYoushiList.Add(yset);
						}
					} // if
					else
					{
						YoushiSet setRow = (YoushiSet) dgvInput.Rows[i].Tag;
						aYoushiList.Add(setRow);
					}
				} // if
			} // for

			return aYoushiList.ToArray();
		}

		private YoushiItem[] GetPaperList3()
		{
			// Collects the YoushiItems of every row's SeikyuItem Tag into one array, in row order.
			dgvInput.EndEdit();
			List<YoushiItem> aYoushiList = new List<YoushiItem>();
			for (int i = 0; i < dgvInput.Rows.Count; i++)
			{
				bool b = false;
				if (dgvInput[0, i].Value != null)
				{
					b = (bool)dgvInput[0, i].Value;
				}
					SeikyuItem seiItem = (SeikyuItem)dgvInput.Rows[i].Tag;
					aYoushiList.AddRange(seiItem.YoushiItems);
			}

			return aYoushiList.ToArray();
		}

		public void ViewKanjaList()
		{
				// Opens the patient list window without blocking, passing the collected paper
				// items and the patient-specific elements outside the current month.
				YoushiItem[] aYoushiList = GetPaperList3();
				FormPersonList formPerson = new FormPersonList(SeikyuNengetsu, aYoushiList, ucKanjaKobetu.GetTougetuIgaiElement(), mode);
				formPerson.Show();
		}
		
		/// <summary>
		/// Returns the patient number of each collected receipt that is not computed both as paper
		/// and electronically. A patient with several such receipts appears once per receipt.
		/// </summary>
		public int[] MikeisanPidnumList() {
			YoushiItem[] aYoushiList = GetPaperList3();
			List<int> aPidnum = new List<int>();
			foreach(YoushiItem item in aYoushiList) {
				foreach(ReceptElement re in item.Recepts) {
					if (!re.KeisanzumiSeisan || !re.KeisanzumiDensan) {
						aPidnum.Add(re.Pidnum);
					}
				}
			}
			return aPidnum.ToArray();
		}

		/// <summary>
		/// チェックがついた用紙番と、対応するレセプト区分をすべて返す
		/// </summary>
		private void GetPaperList(out int[] aPaperId, out int[] aRecekubun, bool bYamanashi)
		{
			// Builds two parallel arrays from the checked rows whose first YoushiItem has the
			// requested Yamanashi flag. Rows with no YoushiItems are skipped.
			dgvInput.EndEdit();
			List<int> rl1 = new List<int>();
			List<int> rl2 = new List<int>();
			List<YoushiItem> aYoushiList = new List<YoushiItem>();
			for (int i = 0; i < dgvInput.Rows.Count; i++)
			{
				bool b = false;
				if (dgvInput[0, i].Value != null)
				{
					b = (bool)dgvInput[0, i].Value;
				}
				if (b)
				{
					SeikyuItem seikyuItem = (SeikyuItem)dgvInput.Rows[i].Tag;
					if (seikyuItem.YoushiItems.GetLength(0) > 0 && bYamanashi == seikyuItem.YoushiItems[0].IsYamanashiFukusha)
					{
						aYoushiList.AddRange(seikyuItem.YoushiItems);
					}
				}
			}
			foreach(YoushiItem youshiItem in aYoushiList)
			{
				int[] aTmp = youshiItem.RecekubunList;
				// There is one entry per paper-and-receipt-class pair. For example, a paper P with
				// RecekubunList {1, 3} adds P twice to aPaperId and 1 then 3 to aRecekubun.
				for (int j = 0; j < aTmp.GetLength(0); j++)
				{
					rl1.Add(youshiItem.PaperId);
					rl2.Add(aTmp[j]);
				}
			}

			aPaperId = rl1.ToArray();
			aRecekubun = rl2.ToArray();

		}

		public void StartCalc(bool isFukusha)
		{
			// Computes the checked papers, the normal ones and the Yamanashi copies separately,
			// and then the selected patient-specific receipts. It then refreshes counts and the
			// patient list, reports the collected getu832 errors, and shows the continuation-sheet
			// notice.
			Funcs.InitGetu832Err();

			int[] aPaperId;
			int[] aRecekubun;
			GetPaperList(out aPaperId, out aRecekubun, false);

			int[] aPaperIdYamanashi;
			int[] aRecekubunYamanashi;
			GetPaperList(out aPaperIdYamanashi, out aRecekubunYamanashi, true);

			// Looks for current-month forwarded or difference-claim patients that are left
			// unchecked in the patient list but are covered by a checked row. A recalculation with
			// reissue would overwrite their results.
			IEnumerable<ReceptElement> aKanjaList = this.ucKanjaKobetu.GetKanjaListNotSelected();

			// 計算範囲（用紙）欄で選択されていない患者が存在して、再発行にチェックが入っている場合にメッセージ表示
			List<int> aPersonList = new List<int>();
			foreach(ReceptElement re in aKanjaList){
				if (re.ShinryoTsuki != this.SeikyuNengetsu) {
					continue;
				}
				if (re.Method != ReceptOutMethod.TSUKI_OKURI && re.Method != ReceptOutMethod.SABUN) {
					continue;
				}
				// 月送りなど、患者別で選択している場合
				for (int j = 0; j < dgvInput.Rows.Count; j++)
				{
					if (dgvInput[0, j].Value != null && (bool) dgvInput[0, j].Value)
					{
						SeikyuItem item = (SeikyuItem) dgvInput.Rows[j].Tag;
						// A patient is added once for each checked row that claims them, so the
						// warning can repeat a number.
						if (item.CheckOverWrite(re))
						{
							aPersonList.Add(re.Pidnum);
						}
					}
				}
			}
			// The warning is only needed when reissue is on. For example, patients 12 and 40
			// produce the text "12,40", and answering No stops before any calculation.
			if (aPersonList.Count > 0 && cbSaihakkou.Checked)
			{
				string strErr = null;
				foreach (int i in aPersonList)
				{
					if (strErr != null) {
						strErr += ",";
					}
					strErr += i.ToString();
				}
				if (MessageBox.Show(
					"月送り、差分請求の患者" + strErr + "番が患者個別で選択されていません。\nこのままレセプト計算すると、計算結果が削除されますがよろしいですか？",
					"警告",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning
				) == DialogResult.No)
				{
					return;
				}
				
			}

			// 一定条件をすべてクリアしたら計算を開始する
			int iSeisanNum = 0;
			if (aPaperId.GetLength(0) > 0)
			{
				iSeisanNum += StartCalcSub(aPaperId, aRecekubun, isFukusha, false);
			}
			if (aPaperIdYamanashi.GetLength(0) > 0)
			{
				iSeisanNum += StartCalcSub(aPaperIdYamanashi, aRecekubunYamanashi, isFukusha, true);
			}
			if (aPaperId.GetLength(0) > 0 || aPaperIdYamanashi.GetLength(0) > 0)
			{
				// This message only appears when every paper run returned 0. That happens only on
				// the condition-filter path, where no patient matched, because the plain path
				// always returns 1.
				if (iSeisanNum == 0) {
					MessageBox.Show("指定した条件に一致するレセプトが存在しません。");
					return;
				}
			}
			
			List<ReceptElement> aKojinList = new List<ReceptElement>(this.ucKanjaKobetu.GetKanjaList(true));
			StartCalcKanjaShitei(aKojinList, isFukusha);
			// This check runs after StartCalcKanjaShitei, which does nothing on an empty list, so
			// reaching it means nothing at all was run.
			if (aPaperId.GetLength(0) == 0 && aPaperIdYamanashi.GetLength(0) == 0 && aKojinList.Count == 0){
				MessageBox.Show ("出力する用紙、患者を選択してください。");
				return;
			}
			
			// The checked sets are read before UpdateReceptKensuu, because its ViewAll clears the
			// rows and their checks.
			List<YoushiSet> aYSet = new List<YoushiSet>(this.GetPaperList2());
			
			UpdateReceptKensuu();
			this.ucKanjaKobetu.Clear();
			this.ucKanjaKobetu.AutoListUpKanja();
			Funcs.ShowGetu832Err();
			
			// The sets captured before the refresh are the ones checked for continuation sheets.
			CheckRenkiAri(aYSet);

		} // StartCalc

		private void CheckRenkiAri(List<YoushiSet> yset)
		{
			// Unless NoShowRenkiMsg is 1, shows the modal notice once for each set that has at
			// least one receipt with RenkiAri.
			if (DrsIni.Settings.NoShowRenkiMsg == 1) {
				return;
			}
			foreach (YoushiSet set in yset)
			{
				foreach (ReceptElement element in set.Recepts)
				{
					if (element.RenkiAri)
					{
						FormRenkiMsg f = new FormRenkiMsg();
						f.ShowDialog();
						f.Dispose();
						// break only leaves the receipt loop, so two sets with such receipts show
						// the notice twice.
						break;
					}
				}
			}
		}

		// 選択された用紙のレセプトを計算する
		public int StartCalcSub(int[] aPaperId, int[] aRecekubun, bool isFukusha, bool bYamanashi)
		{
			// Runs one paper calculation and returns a count for StartCalc's no-match check. It
			// returns the number of filtered receipts on the condition path, 0 when none match,
			// and 1 on the plain path.
			GetuTmp getuTmp = new GetuTmp();
			int ret = 0;
			// With a condition set, only patients picked by jouken from the checked sets of the
			// matching Yamanashi flag are put in getu.tmp.
			if (!jouken.IsNull())
			{
				// パターン画面で指定した条件をgetuTmpの条件に追加
				List<YoushiSet> ySets;
				ySets  = new List<YoushiSet>(this.GetPaperList2());
				List<ReceptElement> receptsList = new List<ReceptElement>();
				{
					for (int i = 0; i < ySets.Count; i++)
					{
						// The Yamanashi call takes only the two Yamanashi kinds, and the normal
						// call takes every kind except those two.
						if (bYamanashi)
						{
							if (ySets[i].Kind == YoushiKind.KOKUHO_YAMANASHI || ySets[i].Kind == YoushiKind.SHAHO_YAMANASHI)
							{
								// 対象範囲である
							}
							else
							{
								continue;
							}
						}
						else
						{
							if (ySets[i].Kind == YoushiKind.KOKUHO_YAMANASHI || ySets[i].Kind == YoushiKind.SHAHO_YAMANASHI)
							{
								continue;
							}
						}
						receptsList.AddRange(ySets[i].Recepts);
					}
				}
				ReceptElement[] selectedElements = jouken.SelectRecept(receptsList.ToArray());
				if (selectedElements.GetLength(0) == 0)
				{
					// Returns 0 before hnmain or StartGetu run, so nothing is computed for this
					// group.
					return ret;
				}
				List<int> rl1 = new List<int>();
				for (int i = 0; i < selectedElements.GetLength(0); i++) {
					rl1.Add(selectedElements[i].Pidnum);
				}
				// ChokusetuShitei mode lists the picked patient numbers directly.
				getuTmp.MakeGetuTmp(SeikyuNengetsu, null, 0, GetuTmp.HnmainMode.ChokusetuShitei, rl1);
				Funcs.StartHnmain(bOutHokenTxt);
				ret = selectedElements.GetLength(0);
			} else {
				// 伝算計算済みでGetuTmp.txt作成
				GetuTmp getuTmp2 = new GetuTmp();
				// The full getu.tmp is built by a separate object, and the first object then
				// overwrites the paper list so only the checked paper and receipt-class pairs are
				// confirmed.
				getuTmp2.MakeGetuTmp(SeikyuNengetsu, null, 0, GetuTmp.HnmainMode.HajimeKara, null);
				Funcs.StartHnmain(bOutHokenTxt);
				bNdxIsSoukatu = false;
				// 画面で選択された用紙で確定できるようにGetuTmpを上書く
				getuTmp.MakePaperIdList(aPaperId, aRecekubun);
				ret = 1;
			}

			GetuOption option = new GetuOption();
			option.IsFDMO = mode == Mode.FDMO;
			option.IsFukusha = isFukusha;
			if (bYamanashi)
			{
				// Yamanashi copies are always computed as copy receipts, whatever isFukusha says.
				option.IsFukusha = true;
			}
			option.Jouken = ij;
			option.OutHokenTxt = bOutHokenTxt;
			option.HnMainMode = GetuTmp.HnmainMode.HajimeKara;
			// Unchecking reissue makes StartGetu skip confirmation of already finalised receipts.
			option.SkipKakutei = !(cbSaihakkou.Checked);
			option.SkipRecept = bSkipRecept;
			// Request months from 201604 onward set Youshiki40Mode to 2.
			if (this.SeikyuNengetsu.YYYYMM >= 201604) {
				option.Youshiki40Mode = 2;
			}
			Funcs.StartGetu(ReceptOutMethod.TOUGETSU, option);


			// Errors from this run are stored so that StartCalc can show them together at the end.
			Funcs.StoreGetu832Err();
			return ret;
			
		} // StartCalcSub

		public void UpdateReceptKensuu() {
			// Re-reads calculated status for every item, then redraws. The redraw clears all check
			// marks.
			CheckKeisanzumi();
			ViewAll();
		} // UpdateReceptKensuu

		// 一括で計算開始
		private void btnStartCalc_Click(object sender, EventArgs e)
		{
			// Normal calculation, not copy receipts; the write button calls StartCalc(true) in
			// KAMI mode.
			StartCalc(false);
		}

		/// <summary>
		/// Splits the selected patient receipts into runs of adjacent elements that share request
		/// month, treatment month, method, paper id and Yamanashi flag, and runs one calculation
		/// per run with that run's distinct patient numbers.
		/// </summary>
		private void StartCalcKanjaShitei(List<ReceptElement> aKanjaList, bool isFukusha) {
			if (aKanjaList.Count > 0)
			{
				ReceptElement prevElement;
				prevElement = aKanjaList[0];
				List<int> aPidList = new List<int>();
				foreach (ReceptElement element in aKanjaList)
				{
					// Only neighbours are compared, so the list's order decides the runs. For
					// example, A and B in month m1 followed by C in m2 give two runs: {A, B} and
					// {C}.
					if (prevElement.SeikyuTsuki.Equals(element.SeikyuTsuki) && prevElement.ShinryoTsuki.Equals(element.ShinryoTsuki)
					    && prevElement.Method == element.Method && prevElement.PaperId == element.PaperId
					    && prevElement.IsYamanashiFukusha == element.IsYamanashiFukusha)
					{
						// 続行
					}
					else
					{
						// The run ending before the current element is computed, and the list is
						// cleared for the next run.
						StartCalcKanjaShiteiSub(prevElement, aPidList, aKanjaList, isFukusha);
						Funcs.StoreGetu832Err();
						aPidList.Clear();
					}
					prevElement = element;
					if (!aPidList.Contains(element.Pidnum))
					{
						aPidList.Add(element.Pidnum);
					}
				}
				// The last run is never closed by the loop, so it is computed here.
				StartCalcKanjaShiteiSub(prevElement, aPidList, aKanjaList, isFukusha);
				this.ucKanjaKobetu.Clear();
				this.ucKanjaKobetu.AutoListUpKanja();


				Funcs.StoreGetu832Err();
			}
		}

		private void StartCalcKanjaShiteiSub(ReceptElement prevElement, List<int> personList, List<ReceptElement> aKanjaList, bool isFukusha) {
			// getu.tmp is built from the run's first-of-kind element's months and method, with the
			// run's patient list.
			GetuTmp getuTmp = new GetuTmp();
			getuTmp.MakeGetuTmp(prevElement.ShinryoTsuki, prevElement.SeikyuTsuki, prevElement.Method, GetuTmp.HnmainMode.ChokusetuShitei, personList);
			Funcs.StartHnmain(bOutHokenTxt);
			if (prevElement.PaperId != 0)
			{
				getuTmp.MakePaperIdList(new int[] {prevElement.PaperId}, null);
			}
			if (prevElement.ShuhoHdl != 0)
			{
				// MakeHohdlList receives every selected element, not only this run.
				getuTmp.MakeHohdlList(aKanjaList.ToArray());
			}
			GetuOption option = new GetuOption();
			option.IsFDMO = mode == Mode.FDMO;
			option.IsFukusha = isFukusha;
			option.Jouken = ij;
			option.OutHokenTxt = bOutHokenTxt;
			option.HnMainMode = GetuTmp.HnmainMode.ChokusetuShitei;
			option.SkipKakutei = !(cbSaihakkou.Checked);
			if (prevElement.IsYamanashiFukusha)
			{
				option.IsFukusha = true;
			}
			Funcs.StartGetu(prevElement.Method, option);
			
			// For a run with no paper id under KenBango 19 in FDMO, if getu.tmp shows any
			// Yamanashi paper with a positive count, the same method is run again as copy
			// receipts.
			if (mode == Mode.FDMO && FileTable.GetInstance().KenBango == 19 && prevElement.PaperId == 0)
			{
				List<int> rl = new List<int>();
				rl.AddRange(Funcs.GetPaperIdList(YoushiKind.KOKUHO_YAMANASHI));
				rl.AddRange(Funcs.GetPaperIdList(YoushiKind.SHAHO_YAMANASHI));
				// The counts are read with SeikyuNengetsu, not with the run's own months.
				List<YoushiItem> youshiItems = getuTmp.ReadGetuTmpMaisuu(SeikyuNengetsu);
				bool bKamiOnly = false;
				foreach (YoushiItem youshiItem in youshiItems)
				{
					if (rl.Contains(youshiItem.PaperId) && youshiItem.Kensuu > 0)
					{
						bKamiOnly = true;
					}
				}
				if (bKamiOnly)
				{
					option.IsFukusha = true;
					Funcs.StartGetu(prevElement.Method, option);
				}
			}
		}

		// チェックがついた用紙と患者個別のレセプトをすべて返す
		private ReceptElement[] GetAllElement()
		{
			// Returns the receipts of the checked rows plus everything ucKanjaKobetu.GetAllElement
			// returns. DeleteKeisanKekka deletes exactly this set.
			dgvInput.EndEdit();
			List<ReceptElement> aElement = new List<ReceptElement>();
			for (int i = 0; i < dgvInput.Rows.Count; i++)
			{
				bool b = false;
				if (dgvInput[0, i].Value != null)
				{
					b = (bool)dgvInput[0, i].Value;
				}
				if (b)
				{
					SeikyuItem seikyuItem = (SeikyuItem)dgvInput.Rows[i].Tag;
					aElement.AddRange(seikyuItem.Recepts);
				}
			}
			aElement.AddRange(this.ucKanjaKobetu.GetAllElement());
			return aElement.ToArray();
		}

		/// <summary>
		/// 選択した用紙、患者の月末計算結果を削除する
		/// </summary>
		public void DeleteKeisanKekka()
		{
			// Deletes the month-end results of the checked papers and patients after confirmation,
			// then refreshes the counts and the patient list.
			ReceptElement[] aElement = GetAllElement();
			if (aElement.GetLength(0) == 0)
			{
				MessageBox.Show("削除する対象となる用紙、患者を選択してください。");
				return;
			}
			// The confirmation names the Heisei year and month of SeikyuNengetsu.NextMonth().
			string strMsg = string.Format("選択した用紙、患者の平成{0}年{1}月請求分の月末計算結果を削除します。よろしいですか？", this.SeikyuNengetsu.NextMonth().YearHeisei, this.SeikyuNengetsu.NextMonth().Month);
			if (MessageBox.Show(strMsg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			MngRdtObject mngRdt;
			// If the deletion helper object cannot be created, nothing is deleted.
			try
			{
				mngRdt = new MngRdtObject();
			}
			catch
			{
				MessageBox.Show("MngRdt.exeの起動に失敗しました。月末計算結果は削除されませんでした。");
				return;
			}
			using (mngRdt)
			{
				try
				{
					foreach (ReceptElement re in aElement)
					{
						try
						{
							// If the newer delete call throws, the older one is tried with the
							// same arguments. Each of the three delete calls receives StartComeh /
							// 256 of the treatment month.
							mngRdt.DeleteKHDBFWPaperId2(re.Pidnum, re.ShinryoTsuki.StartComeh / 256, re.PaperId);
						}
						catch
						{
							mngRdt.DeleteKHDBFWPaperId(re.Pidnum, re.ShinryoTsuki.StartComeh / 256, re.PaperId);
						}
						mngRdt.DeleteSeisanDBF(re.Pidnum, re.ShinryoTsuki.StartComeh / 256, re.PaperId);
						mngRdt.DeleteRDTRecord(re.Pidnum, re.ShinryoTsuki.StartComeh, re.ShinryoTsuki.EndComeh, 0);
					}
				}
				catch
				{
					// Any exception stops the loop. Receipts handled before the failure stay
					// deleted, and the counts are not refreshed.
					MessageBox.Show("月末計算結果削除に失敗しました。mngrdt.exeのバージョンが古い可能性があります。2009/12/08以降のバージョンを使用しているか確認してください。");
					return;
				}
			}
			MessageBox.Show("月末計算結果削除が完了しました。");
			UpdateReceptKensuu();
			this.ucKanjaKobetu.Clear();
			this.ucKanjaKobetu.AutoListUpKanja();
		}

		public ReceptElement[] SelectElements(ReceptElement[] inElement, YoushiKind kind)
		{
			// Keeps elements of the given kind.
			List<ReceptElement> aRet = new List<ReceptElement>();
			foreach (ReceptElement re in inElement)
			{
				if (re.Kind == kind)
				{
					aRet.Add(re);
				}
			}
			return aRet.ToArray();
		}

		public ReceptElement[] SelectElements(ReceptElement[] inElement, YoushiKind kind, ReceptOutMethod method)
		{
			// Keeps elements matching both the kind and the single method.
			List<ReceptElement> aRet = new List<ReceptElement>();
			foreach (ReceptElement re in inElement)
			{
				if (re.Kind == kind && re.Method == method)
				{
					aRet.Add(re);
				}
			}
			return aRet.ToArray();
		}

		public ReceptElement[] SelectElements(ReceptElement[] inElement, YoushiKind kind, List<ReceptOutMethod> aMethod)
		{
			// Keeps elements of the kind whose method is in the list.
			List<ReceptElement> aRet = new List<ReceptElement>();
			foreach (ReceptElement re in inElement)
			{
				if (re.Kind == kind && aMethod.Contains(re.Method))
				{
					aRet.Add(re);
				}
			}
			return aRet.ToArray();
		}

		// 2010年3月以前診療分で2010年4月以降に請求するレセプトは電算出力されないことを知らせる
		private void CheckBefore201003Rece(ReceptElement[] aRe)
		{
			// Skipped when the dbase3 electronic format setting is 1, and only receipts computed
			// both as paper and electronically are checked.
			if (DrsIni.Settings.ReceDN_format_dbase3 == 1)
			{
				return;
			}
			foreach (ReceptElement re in aRe)
			{
				if (re.KeisanzumiSeisan && re.KeisanzumiDensan)
				{
					// Treatment before 2010 always warns. Treatment from January to March 2010
					// warns when the request is April 2010 or later. For example, treatment
					// 2010/03 with request 2010/04 warns, treatment 2010/03 with request 2010/03
					// does not, and treatment 2009/12 always warns. One message box is shown per
					// matching receipt.
					if (re.ShinryoTsuki.Year < 2010
					    || (re.ShinryoTsuki.Year == 2010 && re.ShinryoTsuki.Month <= 3
					        && (re.SeikyuTsuki.Year > 2010 || (re.SeikyuTsuki.Year == 2010 && re.SeikyuTsuki.Month >= 4))))
					{
						MessageBox.Show("患者番号" + re.Pidnum + "の" + re.Method.ToString() + "レセプトは電算ファイルに出力されません。");
					}
				}
			}
		}

		// 紙レセプトとしてのみ計算済みのレセプトを返す
		private ReceptElement[] SelectKamiOnlyElements(ReceptElement[] aRe)
		{
			// Receipts computed as paper receipts but not electronically.
			List<ReceptElement> aRet = new List<ReceptElement>();
			foreach (ReceptElement re in aRe)
			{
				if (re.KeisanzumiSeisan && !re.KeisanzumiDensan)
				{
					aRet.Add(re);
				}
			}
			return aRet.ToArray();
		}

		/// <summary>
		/// チェックを入れたレセプト種類、患者を電算ファイルに書き込む
		/// </summary>
		public void OutFDMO()
		{
			// Validates the selection, then writes one electronic file flow per checked set and
			// one difference-only flow per kind whose difference patients have no checked set.
			List<YoushiSet> aYSet = new List<YoushiSet>(this.GetPaperList2());
			List<ReceptElement> aKojinList = new List<ReceptElement>(this.ucKanjaKobetu.GetKanjaList(true));
			CheckBefore201003Rece(aKojinList.ToArray());
			List<YoushiKind> aNotSelectedKind = new List<YoushiKind>();
			Funcs.CheckKeisanzumiInSeisanDbf(aKojinList);
			Funcs.CheckKeisanzumiInDensanDbf(aKojinList);
			foreach (ReceptElement re in aKojinList)
			{
				if (re.Method == ReceptOutMethod.TSUKI_OKURE || re.Method == ReceptOutMethod.TOUGETSU)
				{
					YoushiSet foundSet = null;
					for (int i = 0; i < aYSet.Count; i++)
					{
						if (aYSet[i].Kind == re.Kind)
						{
							foundSet = aYSet[i];
							break;
						}
					}
					// A delayed care patient with no checked care set gets a new empty set. That
					// set is added to aYSet, so it is also written below.
					if (foundSet == null && re.Kind == YoushiKind.KAIGO && re.Method != ReceptOutMethod.TOUGETSU)
					{
						foundSet = new YoushiSet(YoushiKind.KAIGO);
						aYSet.Add(foundSet);
					}
					// A current-month patient whose set has no paper items is treated as if the
					// kind were not selected.
					if (foundSet != null && foundSet.YoushiItems.Length == 0 && re.Method == ReceptOutMethod.TOUGETSU)
					{
						foundSet = null;
					}
					if (foundSet == null)
					{
						aNotSelectedKind.Add(re.Kind);
					}
				}
			}
			// Nothing is written if any current-month or delayed patient lacks its kind. A kind is
			// listed once per such patient.
			if (aNotSelectedKind.Count != 0)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("当月分又は月遅れの患者が選択されていますが、レセプト種類が選択されていません。");
				for (int i = 0; i < aNotSelectedKind.Count; i++)
				{
					sb.AppendLine().Append(Funcs.GetKindName(aNotSelectedKind[i]));
				}
				MessageBox.Show(sb.ToString());
				return;
			}

			// レセプト種類が選択されていない差分請求の患者
			Dictionary<YoushiKind, List<ReceptElement>> aSabunOnly = new Dictionary<YoushiKind, List<ReceptElement>>();
			// Difference-claim patients whose kind has no checked set are grouped by kind and
			// written on their own after the sets.
			foreach (ReceptElement re in aKojinList)
			{
				if (re.Method == ReceptOutMethod.SABUN || re.Method == ReceptOutMethod.HENREI_SABUN)
				{
					YoushiSet foundSet = null;
					for (int i = 0; i < aYSet.Count; i++)
					{
						if (aYSet[i].Kind == re.Kind)
						{
							foundSet = aYSet[i];
							break;
						}
					}
					if (foundSet == null)
					{
						if (!aSabunOnly.ContainsKey(re.Kind))
						{
							aSabunOnly.Add(re.Kind, new List<ReceptElement>());
						}
						aSabunOnly[re.Kind].Add(re);
					}
				}
			}
			// In paper-shitei mode a kind must be all checked or all unchecked. One unchecked
			// paper of a checked kind stops the whole output.
			if (bYoushiShiteiMode)
			{
				foreach (YoushiSet yset in aYSet)
				{
					for (int i = 0; i < dgvInput.Rows.Count; i++)
					{
						bool b = false;
						if (dgvInput[0, i].Value != null)
						{
							b = (bool)dgvInput[0, i].Value;
						}
						if (!b)
						{
							YoushiItem youshiItem = (YoushiItem)dgvInput.Rows[i].Tag;
							if (youshiItem != null)
							{
								YoushiKind kind = Funcs.GetYoushiKind(youshiItem.PaperId, PaperNameTable.DefaultTsuki);
								if (kind == yset.Kind)
								{
									MessageBox.Show(Funcs.GetKindName(kind) + "で選択されていない用紙があります。一部の用紙のみの電算ファイル出力はできません。全ての用紙を選択するか、選択を解除してください。");
									return;
								}
							}
						}
					}
				}
			}
			// Each set is given all selected patients, and the per-set method filters them by
			// kind.
			foreach (YoushiSet yset in aYSet)
			{
				OutFDMO(yset, aKojinList.ToArray());
			}
			foreach (KeyValuePair<YoushiKind, List<ReceptElement>> pair in aSabunOnly)
			{
				OutFDMO(new YoushiSet(pair.Key), pair.Value.ToArray());
			}
		}

		// レセプト種類ごとの電算ファイル書き込み
		private void OutFDMO(YoushiSet youshiSet, ReceptElement[] aKanjaList)
		{
			// Splits methods into full-file methods (every method except SABUN and HENREI_SABUN)
			// and difference methods, then selects this kind's patients for each.
			List<ReceptOutMethod> aMethodZenken = new List<ReceptOutMethod>();
			foreach (ReceptOutMethod method in ReceptOutMethod.METHODS)
			{
				if (method != ReceptOutMethod.SABUN && method != ReceptOutMethod.HENREI_SABUN)
				{
					aMethodZenken.Add(method);
				}
			}
			List<ReceptOutMethod> aMethodSabun = new List<ReceptOutMethod>();
			aMethodSabun.Add(ReceptOutMethod.SABUN);
			aMethodSabun.Add(ReceptOutMethod.HENREI_SABUN);
			ReceptElement[] aZenken = SelectElements(aKanjaList, youshiSet.Kind, aMethodZenken);
			ReceptElement[] aSabun = SelectElements(aKanjaList, youshiSet.Kind, aMethodSabun);
			// With no patients and no electronically computed receipts there is nothing to write.
			// SHAHO and SHAHO_CHOKUSETSU_SEIKYU still continue when the direct-claim setting is 1
			// and some receipt moved to a paper of that kind after burden calculation.
			if (aZenken.Length == 0 && aSabun.Length == 0 && youshiSet.KeisanzumiKensuuDensan == 0)
			{
				if (youshiSet.Kind != YoushiKind.SHAHO || DrsIni.Settings.UseReceDNShahoChokusetsu != 1 || FindHokaYoushiHenkouPaperID(YoushiKind.SHAHO).Length <= 0)
				{
					if (youshiSet.Kind != YoushiKind.SHAHO_CHOKUSETSU_SEIKYU || DrsIni.Settings.UseReceDNShahoChokusetsu != 1 || FindHokaYoushiHenkouPaperID(YoushiKind.SHAHO_CHOKUSETSU_SEIKYU).Length <= 0)
					{
						MessageBox.Show(youshiSet.SetName + ":電算ファイル出力対象の患者が存在しません。");
						return;
					}
				}
			}
			// Each warning from here on offers Cancel, which stops this kind only; the other kinds
			// are still processed by the caller.
			if (youshiSet.MishoriKensuuDensan > 0)
			{
				if (MessageBox.Show(youshiSet.SetName + ":未計算のレセプトが存在します。当該レセプトは電算ファイルに出力されません。", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
				{
					return;
				}
			}
			ReceptElement[] aKamiOnly = SelectKamiOnlyElements(aZenken);
			if (aKamiOnly.Length > 0)
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < aKamiOnly.Length; i++)
				{
					sb.AppendLine().Append(aKamiOnly[i].Pidnum).Append(" ").Append(aKamiOnly[i].Pname);
				}
				if (MessageBox.Show(youshiSet.SetName + ":次の患者は紙レセプトとして計算済みなので電算出力されません。電算で請求する場合には計算しなおして下さい。" + Environment.NewLine + sb.ToString(), "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
				{
					return;
				}
			}
			// When the set already has computed electronic receipts, difference patients go into
			// the full file, and no difference file is made for them.
			if (aSabun.Length > 0 && youshiSet.KeisanzumiKensuuDensan != 0)
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < aSabun.Length; i++)
				{
					sb.AppendLine().Append(aSabun[i].Pidnum).Append(" ").Append(aSabun[i].Pname);
				}
				if (MessageBox.Show(youshiSet.SetName + ":次の患者は全件の電算ファイルに出力します。差分ファイルは作成しません。" + Environment.NewLine + sb.ToString(), "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
				{
					return;
				}
			}
			// These two kinds are refused after the warnings, before any file dialog opens.
			if (youshiSet.Kind == YoushiKind.TOKUTEI_KENSHIN)
			{
				MessageBox.Show("このバージョンでは特定健診XMLファイルを出力することができません。特定健診XMLファイルの出力は、レセプト電算化出力を使ってください。");
				return;
			}
			if (youshiSet.Kind == YoushiKind.SHUSSAN_IKUJI)
			{
				MessageBox.Show(youshiSet.SetName + "の電算ファイル出力には、現在対応していません。他のプログラムを使用して出力してください。");
				return;
			}
			// Only informs about patients with another request month and never stops the output;
			// the next check can stop it.
			CheckSelectedPerson(aZenken, youshiSet.Kind, this.SeikyuNengetsu);
			if (!CheckNotSelectedPerson(youshiSet, this.SeikyuNengetsu))
			{
				return;
			}
			if (aZenken.Length > 0 || youshiSet.KeisanzumiKensuuDensan != 0)
			{
				// For care receipts, the dialog receives each distinct treatment month from the
				// set and from the full-file patients.
				if (youshiSet.Kind == YoushiKind.KAIGO)
				{
					List<DRSTsuki> aShinryoTsuki = new List<DRSTsuki>();
					foreach (ReceptElement re in youshiSet.Recepts)
					{
						if (!aShinryoTsuki.Contains(re.ShinryoTsuki))
						{
							aShinryoTsuki.Add(re.ShinryoTsuki);
						}
					}
					foreach (ReceptElement re in aZenken)
					{
						if (!aShinryoTsuki.Contains(re.ShinryoTsuki))
						{
							aShinryoTsuki.Add(re.ShinryoTsuki);
						}
					}
					// The dialog is opened modally, with the month after SeikyuNengetsu as its
					// request month.
					FormOutRecdn f = new FormOutRecdn(aShinryoTsuki, this.SeikyuNengetsu.NextMonth(), null, youshiSet.Kind, null, false);
					f.SetParentForm(mainWindow);
					f.ShowDialog();
					f.Dispose();
				}
				else
				{
					FormOutRecdn f = new FormOutRecdn(null, this.SeikyuNengetsu.NextMonth(), null, youshiSet.Kind, null, false);
					f.SetParentForm(mainWindow);
					f.ShowDialog();
					f.Dispose();
				}
			}
			// A separate difference file is written only when the set has no computed electronic
			// receipts. Otherwise those patients went into the full file above.
			if (aSabun.Length > 0 && youshiSet.KeisanzumiKensuuDensan == 0)
			{
				FormOutRecdn fSabun = new FormOutRecdn(null, this.SeikyuNengetsu.NextMonth(), aSabun, youshiSet.Kind, null, true);
				fSabun.SetParentForm(mainWindow);
				fSabun.ShowDialog();
				fSabun.Dispose();
			}
		}

		/// <summary>
		/// 当月分又は月遅れで選択されていない計算済みの患者が存在しないかチェックする
		/// </summary>
		public bool CheckNotSelectedPerson(YoushiSet yset, DRSTsuki seikyuTsuki)
		{
			// Returns false after a message when some computed patient of this kind and request
			// month is left unchecked in the patient list. Writing a partial file then waits until
			// the user selects them.
			StringBuilder sb = new StringBuilder();
			if (yset.Kind != YoushiKind.KAIGO)
			{
				if (yset.KeisanzumiKensuuDensan == 0)
				{
					return true;
				}
				// For non-care kinds, the check runs only if the set has computed electronic
				// receipts. It flags unselected current-month, delayed and difference patients.
				IEnumerable<ReceptElement> aNotSelected = this.ucKanjaKobetu.GetKanjaListNotSelected();
				foreach (ReceptElement re in aNotSelected)
				{
					if (re.KeisanzumiDensan && re.Kind == yset.Kind && re.SeikyuTsuki == seikyuTsuki)
					{
						if (re.Method == ReceptOutMethod.TSUKI_OKURE || re.Method == ReceptOutMethod.TOUGETSU || re.Method == ReceptOutMethod.SABUN || re.Method == ReceptOutMethod.HENREI_SABUN)
						{
							sb.AppendLine().Append(re.Pidnum).Append(" ").Append(re.Pname);
						}
					}
				}
			}
			else
			{
				// For care, only treatment months already in play are checked. These are the set's
				// first receipt's month when it has computed receipts, plus the months of selected
				// current-month or delayed patients.
				IEnumerable<ReceptElement> aSelected = this.ucKanjaKobetu.GetKanjaList(true);
				IEnumerable<ReceptElement> aNotSelected = this.ucKanjaKobetu.GetKanjaListNotSelected();
				List<DRSTsuki> aShinryoTsuki = new List<DRSTsuki>();
				if (yset.KeisanzumiKensuuDensan != 0)
				{
					// Relies on the set having at least one receipt whenever its computed
					// electronic count is nonzero.
					aShinryoTsuki.Add(yset.Recepts[0].ShinryoTsuki);
				}
				foreach (ReceptElement re in aSelected)
				{
					if (re.SeikyuTsuki == seikyuTsuki && re.KeisanzumiDensan && re.Kind == yset.Kind)
					{
						if (re.Method == ReceptOutMethod.TSUKI_OKURE || re.Method == ReceptOutMethod.TOUGETSU)
						{
							if (!aShinryoTsuki.Contains(re.ShinryoTsuki))
							{
								aShinryoTsuki.Add(re.ShinryoTsuki);
							}
						}
					}
				}
				foreach (ReceptElement re in aNotSelected)
				{
					if (re.SeikyuTsuki == seikyuTsuki && re.KeisanzumiDensan && re.Kind == yset.Kind)
					{
						if (re.Method == ReceptOutMethod.TSUKI_OKURE || re.Method == ReceptOutMethod.TOUGETSU)
						{
							if (aShinryoTsuki.Contains(re.ShinryoTsuki))
							{
								sb.AppendLine().Append(re.ShinryoTsuki.StrSeireki).Append(" ").Append(re.Pidnum).Append(" ").Append(re.Pname);
							}
						}
					}
				}
			}
			if (sb.Length != 0)
			{
				MessageBox.Show(Funcs.GetKindName(yset.Kind) + "のレセプトが選択されていますが、当月分又は月遅れで選択されていない患者が存在します。選択して再度「電算ファイル書き込み」ボタンを押してください。" + sb.ToString());
				return false;
			}
			return true;
		}

		// 請求年月が異なる選択患者がいれば知らせる
		private void CheckSelectedPerson(ReceptElement[] aPerson, YoushiKind kind, DRSTsuki seikyuTsuki)
		{
			// Lists selected, electronically computed patients of this kind whose request month
			// differs from the given one, in one message box.
			bool bFound = false;
			StringBuilder sb = new StringBuilder();
			foreach (ReceptElement re in aPerson)
			{
				if (re.Kind == kind && !(re.SeikyuTsuki == seikyuTsuki) && re.KeisanzumiDensan)
				{
					sb.AppendLine().Append(re.Pidnum).Append(" ").Append(re.Pname);
					bFound = true;
				}
			}
			if (bFound)
			{
				MessageBox.Show("請求年月が異なるため、電算出力されません。請求年月を変更してから出力してください。" + sb.ToString());
			}
		}

        private void btnFDMO_Click(object sender, EventArgs e)
        {
        	// The same button writes electronic files in FDMO mode and prints copy receipts in
        	// KAMI mode.
        	if (mode == Mode.FDMO)
        	{
        		this.OutFDMO();
        	}
        	else if (mode == Mode.KAMI)
        	{
        		StartCalc(true);
        	}
        }

		public void ClearShiwake()
		{
			// 確認
			if (
				MessageBox.Show("レセプト集計結果を削除します。もう一度レセプト計算する場合は、請求年月を指定して「OK」ボタンを押す必要があります。よろしいですか？",
								"確認",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question
								) == DialogResult.No)
			{
				return;
			}
			// After confirmation, clears both static lists and the patient list, blanks the time,
			// and unlocks the month inputs for a new tally.
			this.InitRows();
			this.SetLastShiwakeStr("");
			this.EnableControls(false);
		}
        void btnShiwake_Click(object sender, EventArgs e)
        {
			Shiwake();
        }
		void btnClear_Click(object sender, EventArgs e)
		{
			this.ClearShiwake();
		}
		void btnSelectAll_Click(object sender, EventArgs e)
		{
			// Each assignment raises CellValueChanged, so in FDMO set mode the patient checks
			// follow.
			for(int i = 0; i < dgvInput.Rows.Count; i++) {
				dgvInput[0, i].Value = true;
			}
		}

		public void SetInsatsuJouken(InsatsuJouken ij)
		{
			// Assigning Checked raises CheckedChanged only when the value changes, and that
			// handler writes the value back into ij and GetuMain.IJ.
			this.ij = ij;

			cbKarirece.Checked = ij.bKarirece;
		}
		
		/// <summary>
		/// Passed to every StartHnmain call and to GetuOption.OutHokenTxt.
		/// </summary>
		bool bOutHokenTxt = false;
		public void SetHokenTxtOut(bool bOutHokenTxt)
		{
			this.bOutHokenTxt = bOutHokenTxt;
		}

		/// <summary>
		/// Stored by SetNdxIsSoukatu and reset to false on StartCalcSub's plain path.
		/// </summary>
		bool bNdxIsSoukatu = false;
		public void SetNdxIsSoukatu(bool bNdxIsSoukatu)
		{
			this.bNdxIsSoukatu = bNdxIsSoukatu;
		}

		private void dgvInput_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Only check-column changes in data rows are handled; header events arrive with row
			// index -1.
			if (e.ColumnIndex == 0 && e.RowIndex >= 0)
			{
				bool bChecked = (bool)dgvInput[0, e.RowIndex].Value;

				// レセプト種類のチェックに合わせて患者個別のチェックを変える
				if (mode == Mode.FDMO && !bYoushiShiteiMode)
				{
					YoushiSet yset = (YoushiSet)dgvInput.Rows[e.RowIndex].Tag;
					// In FDMO set mode, checking or unchecking a kind row checks or unchecks that
					// kind's patients in ucKanjaKobetu.
					this.ucKanjaKobetu.CheckByYoushiKind(yset.Kind, bChecked);

				}
			}
		}

		private void dgvInput_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex >= 0)
			{
				// A checkbox cell only raises CellValueChanged once its edit is committed, so
				// committing here makes each click take effect at once.
				dgvInput.EndEdit();
			}
		}

		public void SetFormSeikyuMitei(FormSeikyuMitei fsm)
		{
			// The same form is shared with ucKanjaKobetu.
			this.fsm = fsm;
			this.ucKanjaKobetu.fsm = fsm;
		}
		/// <summary>
		/// 未計算メモ画面
		/// </summary>
		private FormSeikyuMitei fsm = null;
		
		void btnDeselectAll_Click(object sender, EventArgs e)
		{
			// Unchecks every row; in FDMO set mode each change also unchecks the matching
			// patients.
			for(int i = 0; i < dgvInput.Rows.Count; i++) {
				dgvInput[0, i].Value = false;
			}
		}


		// 請求月が有効な年月なら、既定の年月として設定する
		// 計算可能ならTrueを返す
		bool SetCurrentMonth()
		{
			// With a valid month, the static PaperNameTable.DefaultTsuki and the patient list's
			// month both follow the boxes. GetYoushiKind lookups elsewhere use that DefaultTsuki.
			// Callers ignore the return value.
			if (this.SeikyuNengetsu != DRSTsuki.MITEI_TSUKI) {
				PaperNameTable.DefaultTsuki = this.SeikyuNengetsu;
				this.ucKanjaKobetu.SetKeisanTsuki(this.SeikyuNengetsu);
				return true;
			}
			return false;
		}

		void tbYear_TextChanged(object sender, EventArgs e)
		{
			// Runs on every keystroke, so a half-typed value can be applied until the text is
			// complete.
			SetCurrentMonth();	
		}

		void tbMonth_TextChanged(object sender, EventArgs e)
		{
			SetCurrentMonth();			
		}

		void tbYear_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter moves from year to month, and from month (below) to the OK button.
			if (e.KeyCode == Keys.Return) {
				this.tbMonth.Select();
			}
		}

		void tbMonth_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				this.btnShiwake.Select();
			}			
		}

		bool bYoushiShiteiMode = false;
		public void SetYoushiShiteiMode(bool bYoushiShitei)
		{
			// Switching this mode changes ViewAll between item rows and set rows. Every new row is
			// then checked, which also raises CellValueChanged.
			this.bYoushiShiteiMode = bYoushiShitei;
			this.ViewAll();
			foreach(DataGridViewRow row in dgvInput.Rows) {
				row.Cells[0].Value = true;
			}
		}

		/// <summary>
		/// Passed as GetuOption.SkipRecept only on the paper-calculation path in StartCalcSub.
		/// </summary>
		bool bSkipRecept = false;
		public void SetSkipReceptMode(bool bSkipRecept) {
			this.bSkipRecept = bSkipRecept;
		}

		private void cbKarirece_CheckedChanged(object sender, EventArgs e)
		{
			// Bold text marks the temporary receipt mode while it is on.
			cbKarirece.Font = new System.Drawing.Font(cbKarirece.Font.FontFamily, cbKarirece.Font.Size, cbKarirece.Checked ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
			ij.bKarirece = cbKarirece.Checked;
			// Both the local conditions and the shared GetuMain.IJ are updated, so either one read
			// later gives the same flag.
			GetuMain.IJ.bKarirece = cbKarirece.Checked;

			this.ttKarirece.SetToolTip(this.cbKarirece, "チェックを付けると、仮レセプトを出力します。\n仮レセプトには、院外処方せんの薬剤が出力されます。\n仮レセプトでは請求できません。");
			// The title is refreshed after the flag changes.
			DrsIni.Settings.SetTitle();
		}

		private void btnJyoukenShitei_Click(object sender, EventArgs e)
		{
			// The dialog result is adopted however the dialog closed. An IsNull condition sends
			// StartCalcSub back to its plain path.
			FormJoukenShitei f = new FormJoukenShitei(this.SeikyuNengetsu.YYYYMM, this.jouken);
			f.ShowDialog();
			this.jouken = f.Jouken;
			f.Dispose();
		}

        private void btnHoumonOut_Click(object sender, EventArgs e)
        {
            // Checked sets decide which patients get a record. The collected paper items are used
            // to detect patients who also appear under the other of national or employee
            // insurance.
            IEnumerable<YoushiSet> ieYS = this.GetPaperList2();
            YoushiItem[] aYoushiList = GetPaperList3();
            IEnumerable<ReceptElement> aKanjaList = this.ucKanjaKobetu.GetKanjaList(true);
            HoumonShinryoLib.Main hmshinryo = new HoumonShinryoLib.Main();

            hmshinryo.UseExcel = b14Excel;
            hmshinryo.PrinterName = DrsIni.Settings.WinAPIPrinterName;
            if (b14Excel)
            {
                FormWaitProgress.Show(mainWindow);
            }
            int nTotalFileOutputs = 0;

            foreach (YoushiSet ysSet in ieYS)
            {
                // 国保と社保の場合だけ対象とする
                if (ysSet.Kind == YoushiKind.KOKUHO_KOUKI || ysSet.Kind == YoushiKind.SHAHO)
                {
                    // Only national or employee insurance sets get here, so bHonnin is true
                    // exactly for the national set.
                    bool bHonnin = ysSet.Kind == YoushiKind.KOKUHO_KOUKI || ysSet.Kind == YoushiKind.KOKUHO_KOUKI_DPC;
                    foreach (ReceptElement recept in ysSet.Recepts)
                    {
                        if (b14Excel) {
                            FormWaitProgress.SetMessage("様式14出力中\n\n患者番号：" + recept.Pidnum.ToString());
                        }
                        bool bFindYoushi = false;
                        foreach (YoushiItem youshi in aYoushiList)
                        {
                            if (youshi.Kind == YoushiKind.KOKUHO_KOUKI || youshi.Kind == YoushiKind.SHAHO)
                            {
                                // A patient found under the other insurance kind is printed with
                                // the insurance start month and day from GetHokenKaishibi. At most
                                // one such print is made per receipt, because of the break.
                                if (youshi.Kind != ysSet.Kind && youshi.CheckPidnum(recept.Pidnum))
                                {
                                    int nyuuinTsuki, nyuuinDate;
                                    Funcs.GetHokenKaishibi(recept.Pidnum, recept.ShinryoTsuki, bHonnin, out nyuuinTsuki, out nyuuinDate);
                                    nTotalFileOutputs += hmshinryo.OutputHoumonShinryoKirokushoWithDate(recept.Pidnum, this.SeikyuNengetsu.YYYYMM, nyuuinTsuki, nyuuinDate);
                                    bFindYoushi = true;
                                    break;
                                }
                            }
                        }
                        // Otherwise the plain record is printed for the request month.
                        if (!bFindYoushi)
                        {
                            nTotalFileOutputs += hmshinryo.OutputHoumonShinryoKirokusho(recept.Pidnum, this.SeikyuNengetsu.YYYYMM);
                        }
                    }

                }
            }

            // Each selected patient-specific receipt is printed for its own treatment month,
            // whatever its kind.
            foreach (ReceptElement recept in aKanjaList)
            {
                if (b14Excel) {
                    FormWaitProgress.SetMessage("様式14出力中\n\n患者番号：" + recept.Pidnum.ToString());
                }
                nTotalFileOutputs += hmshinryo.OutputHoumonShinryoKirokusho(recept.Pidnum, recept.ShinryoTsuki.YYYYMM);
            }

            if (b14Excel) {
                FormWaitProgress.Stop();
            }
            // The counts returned by each output call are summed, and a total of 0 means nothing
            // was printed.
            if (nTotalFileOutputs == 0) {
                MessageBox.Show("印刷対象の患者が存在しません。");
            }
        }
		/// <summary>
		/// ウインドウの幅設定
		/// </summary>
		/// <param name="tabSize"></param>
		public void SetWidth(int tabSize)
		{
			// At 120 DPI the width is tabSize − 18 + 240, otherwise tabSize − 18. For example,
			// tabSize 1000 gives 1222 at 120 DPI and 982 otherwise. The patient list then adjusts
			// its own width.
			if (this.CreateGraphics().DpiX == 120)
			{
				this.Width = tabSize - 18 + 240;

			}
			else
			{
				this.Width = tabSize - 18;
			}
			this.ucKanjaKobetu.SetKobetuWidth();
		}
	} // UCYoushiList
}
