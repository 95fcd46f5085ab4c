/*
 * Collects a billing period, a patient selection and print options, then passes them to GetuTmp
 * and Funcs to build working data and print patient bills. The period boxes feed the Start, End
 * and StartMonth properties, and typing in the start year or month rechecks every grid row.
 * Patient numbers enter the grid by hand, from a text file or from FormKanjaSearch, and
 * ValidateCell writes each row's ErrorText, which GetPidnumList later uses to drop bad rows.
 * SetGetuMain must run before printing, because the print handler reads _gm.HokenTxt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    public partial class UCKanjyaSeikyusho : UserControl
    {
        #region プロパティ

        /// <summary>
        /// Set only by SetGetuMain; btnNyuinSeikyuOut_Click dereferences it.
        /// </summary>
        GetuMain _gm;
        /// <summary>
        /// 計算対象月
        /// </summary>
        private DRSTsuki StartMonth
        {
            // Uses only the start year and month boxes and ignores the day. If either box is not
            // an integer, it falls back to DRSTsuki.MITEI_TSUKI. Unlike Start, it does not check
            // the month range. ValidateCell uses it for the visit check.
            get
            {
                int iInputYear;
                int iInputMonth;
                if (!int.TryParse(tbYearNyuinSeikyuStart.Text, out iInputYear) ||
                    !int.TryParse(tbMonthNyuinSeikyuStart.Text, out iInputMonth))
                {
                    return DRSTsuki.MITEI_TSUKI;
                }
                return new DRSTsuki(iInputYear, iInputMonth);
            }
        }
        /// <summary>
        /// 計算期間
        /// </summary>
        public DateTime? Start
        {
            set
            {
                // A null value leaves the boxes as they are, so this setter cannot clear them.
                if (value == null) return;
                tbYearNyuinSeikyuStart.Text = value.Value.Year.ToString();
                tbMonthNyuinSeikyuStart.Text = value.Value.Month.ToString();
                tbDayNyuinSeikyuStart.Text = value.Value.Day.ToString();
            }
            // Null when any of the three boxes is not a number, or the month is outside 1 to 12.
            get
            {
                int iYear;
                int iMonth;
                int iDay;
                if (!int.TryParse(tbYearNyuinSeikyuStart.Text, out iYear) ||
                    !int.TryParse(tbMonthNyuinSeikyuStart.Text, out iMonth) ||
                    !int.TryParse(tbDayNyuinSeikyuStart.Text, out iDay) ||
                    iMonth < 1 || iMonth > 12)
                {
                    return null;
                }
                // An over-long day is clamped to the month's last day, so a day of 31 in a 30-day
                // month still gives a valid date. Example: 2023-04-31 becomes 2023-04-30. A month
                // outside 1 to 12 has already returned null above.
                if (DateTime.DaysInMonth(iYear, iMonth) < iDay) iDay = DateTime.DaysInMonth(iYear, iMonth);
                return new DateTime(iYear, iMonth, iDay);
            }
        }
        /// <summary>
        /// 計算期間
        /// </summary>
        public DateTime? End
        {
            set
            {
                if (value == null) return;
                tbYearNyuinSeikyuEnd.Text = value.Value.Year.ToString();
                tbMonthNyuinSeikyuEnd.Text = value.Value.Month.ToString();
                tbDayNyuinSeikyuEnd.Text = value.Value.Day.ToString();
            }
            // Follows the same rules as Start. It returns null on a non-number or on a month
            // outside 1 to 12, and clamps the day to the month's end. Example: 2024-02-30 becomes
            // 2024-02-29.
            get
            {
                int iYear;
                int iMonth;
                int iDay;
                if (!int.TryParse(tbYearNyuinSeikyuEnd.Text, out iYear) ||
                    !int.TryParse(tbMonthNyuinSeikyuEnd.Text, out iMonth) ||
                    !int.TryParse(tbDayNyuinSeikyuEnd.Text, out iDay) ||
                    iMonth < 1 || iMonth > 12)
                {
                    return null;
                }
                if (DateTime.DaysInMonth(iYear, iMonth) < iDay) iDay = DateTime.DaysInMonth(iYear, iMonth);
                return new DateTime(iYear, iMonth, iDay);
            }
        }

        #endregion

        #region コンストラクタ
        public UCKanjyaSeikyusho()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Stores the main object. When CheckKanjaSeikyuGairai is 1, it selects 外来 instead of the
        /// designer default 入院.
        /// </summary>
        public void SetGetuMain(GetuMain gm)
        {
            _gm = gm;
            if (DrsIni.Settings.CheckKanjaSeikyuGairai==1)
            {
                rbNyuinSeikyuGairai.Checked = true;
                rbNyuinSeikyuNyuin.Checked = false;
            }
        }

        /// <summary>
        /// Parses the six period boxes, then normalises the end day and enforces the day-1 rule for
        /// recording. Next it picks the patients and maps the two radio groups to a HnmainMode. It
        /// then builds the work data with MakeGetuTmp, runs StartHnmain and StartGetu, and shows
        /// the collected errors. Only the end month's range is checked here; the start month goes
        /// to DRSTsuki as typed.
        /// </summary>
        private void btnNyuinSeikyuOut_Click(object sender, EventArgs e)
        {
            int iInputStartYear;
            int iInputStartMonth;
            int iInputStartDay;
            int iInputEndYear;
            int iInputEndMonth;
            int iInputEndDay;
            //input check
            if (!int.TryParse(tbYearNyuinSeikyuStart.Text, out iInputStartYear) ||
                !int.TryParse(tbMonthNyuinSeikyuStart.Text, out iInputStartMonth) ||
                !int.TryParse(tbDayNyuinSeikyuStart.Text, out iInputStartDay) ||
                !int.TryParse(tbYearNyuinSeikyuEnd.Text, out iInputEndYear) ||
                !int.TryParse(tbMonthNyuinSeikyuEnd.Text, out iInputEndMonth) ||
                !int.TryParse(tbDayNyuinSeikyuEnd.Text, out iInputEndDay) ||
                iInputEndMonth < 1 || iInputEndMonth > 12)
            {
                MessageBox.Show("計算期間を入力してください。");
                return;
            }
            if (iInputEndDay == DateTime.DaysInMonth(iInputEndYear, iInputEndMonth)) iInputEndDay = 31; //入力日が月の日数と等しい場合は日を31に変更する
            DRSTsuki tsuki = new DRSTsuki(iInputStartYear ,iInputStartMonth);

            // Recording settlement data needs a period that starts on day 1. The check runs before
            // MakeGetuTmp, so a rejected click writes nothing.
            if (rbNyuinSeikyuSeisanKiroku.Checked && iInputStartDay != 1)
            {
                MessageBox.Show("精算情報を記録する場合、開始日を1日にして下さい。","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            // Any end day at or past the month's last day becomes 31, unless
            // TouchLastDayAtNyuGaiSeikyuSho is 1, in which case it becomes the real last day.
            // Example: April 30 or April 31 gives 31, or 30 with that setting.
            if (iInputEndDay >= DateTime.DaysInMonth(iInputEndYear, iInputEndMonth))
            {
                iInputEndDay = 31;

                if (DrsIni.Settings.TouchLastDayAtNyuGaiSeikyuSho==1)
                {
                    iInputEndDay = DateTime.DaysInMonth(iInputEndYear, iInputEndMonth);
                }
            }

            // MakeGetuTmp gets the start month for both of its month arguments. The end month
            // reaches it only through aGt.ShuryoTsuki, which is set below just when the period
            // spans months.
            DRSTsuki sTsuki = new DRSTsuki(iInputStartYear, iInputStartMonth);
            GetuTmp gt = new GetuTmp();
            var aGt = new GetuTmp.GetuTmpParams();
            aGt.KaishiNichi = iInputStartDay;
            aGt.ShuryoNichi = iInputEndDay;

            List<int> kanjaList = null;

            // When start and end differ in year or month, a SeikyushoTsukimatagi of 0 asks the
            // user to confirm; any other value skips the prompt. If the run continues, ShuryoTsuki
            // is set either way.
            if (iInputStartYear != iInputEndYear || iInputStartMonth != iInputEndMonth)
            {
                if (DrsIni.Settings.SeikyushoTsukimatagi == 0)
                {
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show("指定した計算期間が、複数の歴月にまたがってます。\n" +
                        "計算対象の患者の保険が下記の条件の場合、複数歴月にまたがった計算期間では、\n" +
                        "正しい患者負担金計算が出来ません。\n\n" +
                        "１．月額患者負担金限度額が存在する保険（例 27老人保健,長期高額療養 etc）\n" +
                        "２．計算期間の途中で患者負担金請求ルールが変わった保険\n" +
                        "３．１月中に患者に請求出来る限度回数が存在する保険（例 外来の51公費(1日1000円 月2日まで)\n\n" +
                        "[お願い] \n" +
                        "上記条件に該当する保険を持った患者の点数計算をする場合には、\n" +
                        "計算期間を歴月単位に指定して計算してください。\n" +
                        "（注　患者負担金が存在しない保険（例　労災、自賠責 etc）の場合、出産育児一時金直接支払制度の場合には、\n" +
                        "計算期間を複数歴月にしても問題ありません。）\n\n" +
                        "計算を続行しますか？（「はい」：続行　「いいえ」：続行しない）\n"
                        , "お知らせ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    {
                        return;
                    }
                }
                aGt.ShuryoTsuki = new DRSTsuki(iInputEndYear, iInputEndMonth);
            }

            // 全て uses the fixed range 1000 to 99999999. 範囲 reads both boxes without checking their
            // order. 個別 sends the list with both bounds at -1. kanjaList stays null except in 個別
            // mode.
            var iPidnumStart = 0;
            var iPidnumEnd = 0;

            //患者範囲指定確認
            if (this.rbNyuinSeikyuAll.Checked)
            {
                iPidnumStart = 1000;
                iPidnumEnd = 99999999;
            }
            else if (this.rbNyuinSeikyuHanni.Checked)
            {
                if (!int.TryParse(this.tbNyuinSeikyuPidStart.Text, out iPidnumStart) ||
                    !int.TryParse(this.tbNyuinSeikyuPidEnd.Text, out iPidnumEnd))
                {
                    MessageBox.Show("患者番号が入力されていません。");
                    return;
                }
            }
            else if (this.rbNyuinSeikyuKobetu.Checked)
            {
                // GetPidnumList returns true when any row has error text. If the user continues,
                // those rows are already left out of the list. An empty list ends the click
                // without any message.
                if (GetPidnumList(out kanjaList))
                {
                    if (System.Windows.Forms.DialogResult.Cancel == MessageBox.Show("患者番号の入力にエラーが見つかりました。エラーの行を無視して先に進みますか？", "エラー", System.Windows.Forms.MessageBoxButtons.OKCancel))
                    {
                        return;
                    }
                }
                if (kanjaList.Count == 0) return;
                iPidnumStart = -1;
                iPidnumEnd = -1;
            }

            aGt.PidnumStart = iPidnumStart;
            aGt.PidnumEnd = iPidnumEnd;

            // This default holds when none of the three operation buttons is checked. 記録 maps to
            // Write, なし to NoWrite and 削除 to Undo, each paired with Gairai or Nyuin from the first
            // group.
            var haittaMode = GetuTmp.HnmainMode.SeikyuNoWriteGairai;
            if (rbNyuinSeikyuSeisanKiroku.Checked)
            {
                if (rbNyuinSeikyuGairai.Checked)
                    haittaMode = GetuTmp.HnmainMode.SeikyuWriteGairai;
                else
                    haittaMode = GetuTmp.HnmainMode.SeikyuWriteNyuin;
            }
            else if (rbNyuinSeikyuSeisanNashi.Checked)
            {
                if (rbNyuinSeikyuGairai.Checked)
                    haittaMode = GetuTmp.HnmainMode.SeikyuNoWriteGairai;
                else
                    haittaMode = GetuTmp.HnmainMode.SeikyuNoWriteNyuin;
            }
            else if (rbNyuinSeikyuSeisanDelete.Checked)
            {
                if (rbNyuinSeikyuGairai.Checked)
                    haittaMode = GetuTmp.HnmainMode.SeikyuUndoGairai;
                else
                    haittaMode = GetuTmp.HnmainMode.SeikyuUndoNyuin;
            }
            //setting
            gt.MakeGetuTmp(sTsuki, sTsuki, 0, haittaMode, kanjaList, aGt);

            // StartHnmain runs first, then StartGetu with the same HokenTxt and the mode chosen
            // above. The errors are stored and then shown.
            Funcs.StartHnmain(_gm.HokenTxt);
            GetuOption go = new GetuOption();
            go.HokenBetsu = cbHokenBetsu.Checked;
            // ShinryoMeisaiOnly is set only when the detail-print box is also checked. Without
            // that box, ShinryoMeisaiNotPrint is set instead.
            if(cbShinryoMeisai.Checked)
            {
                go.ShinryoMeisaiPrint=true;
                if(cbOnlyMeisai.Checked)
                {
                    go.ShinryoMeisaiOnly=true;
                }
            }else{
                go.ShinryoMeisaiNotPrint=true;
            }
            go.Jouken = GetuMain.IJ;
            go.HnMainMode = haittaMode;
            go.OutHokenTxt = _gm.HokenTxt;
            Funcs.StartGetu(ReceptOutMethod.TOUGETSU, go);
            Funcs.StoreGetu832Err();
            Funcs.ShowGetu832Err();
        }
        /// <summary>
        /// dgv評価
        /// </summary>
        /// <param name="row">行</param>
        private void ValidateCell(int row)
        {
            // Skips the grid's placeholder new row.
            if (row == dgvList.NewRowIndex) return;
            int pid;
            string pname;
            // Reads EditedFormattedValue so that text still being edited is checked before it is
            // committed. An unknown or non-numeric number clears the name and sets the row error.
            // A known number fills the name and is then checked for visits in StartMonth. The
            // error clears only when both checks pass.
            if (!int.TryParse(dgvList["Pidnum", row].EditedFormattedValue.ToString(), out pid) ||
                !Funcs.PidnumToName(pid, out pname))
            {
                dgvList.Rows[row].ErrorText = "指定した患者番号が見つかりません。";
                dgvList["Pname", row].Value = "";
                return;
            }
            dgvList["Pname", row].Value = pname;
            if (!Funcs.CheckRaiinInMonth(pid, StartMonth))
            {
                dgvList.Rows[row].ErrorText = "指定した患者番号は" + StartMonth.StrSeireki + "には入力データがありません。";
                return;
            }
            dgvList.Rows[row].ErrorText = "";
        }
        /// <summary>
        /// dgv値検証イベント
        /// </summary>
        private void dgvList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only edits in the Pidnum column trigger a check, since Pname is read-only.
            if (dgvList.Columns[e.ColumnIndex].Name != "Pidnum") return;
            ValidateCell(e.RowIndex);
        }
        /// <summary>
        /// 計算期間が変更された時のイベント
        /// </summary>
        private void dateStart_TextChanged(object sender, EventArgs e)
        {
            // Wired to the start year and month boxes, because the visit check depends on
            // StartMonth. Changes to the start day or the end boxes do not recheck rows.
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                ValidateCell(i);
            }
        }
        /// <summary>
        /// dgvに登録された患者番号を取得
        /// </summary>
        /// <param name="ret">取得した値</param>
        /// <returns>エラーの有無</returns>
        private bool GetPidnumList(out List<int> ret)
        {
            // Rows with error text are counted and skipped before the new-row test. Rows that do
            // not parse are skipped silently. Duplicates are kept in grid order.
            ret = new List<int>();
            bool ret2 = false;
            int pid;
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                if (row.ErrorText != null && row.ErrorText != "")
                {
                    ret2 = true;
                    continue;
                }
                if (row.IsNewRow) continue;
                if (!int.TryParse(row.Cells["Pidnum"].Value.ToString(), out pid)) continue;
                ret.Add(pid);
            }
            return ret2;
        }
        /// <summary>
        /// dgvに患者番号リストをセットする
        /// </summary>
        /// <param name="pidnum">セットする値</param>
        private void SetPidnumList(List<int> pidnum)
        {
            // Appends to the existing rows without clearing them, so loading twice repeats
            // numbers. Each row is validated at once, so its ErrorText is ready for GetPidnumList.
            for (int i = 0; i < pidnum.Count; i++)
            {
                int j = dgvList.Rows.Add();
                dgvList["Pidnum", j].Value = pidnum[i];
                ValidateCell(j);
            }
        }
        /// <summary>
        /// ファイルから読み込みボタンのイベント
        /// </summary>
        private void btnNyuinSeikyuPlist_Click(object sender, EventArgs e)
        {
            // The file must hold one integer per line, read with Encoding.Default. Any bad line,
            // including a blank one, aborts the whole file and leaves the grid unchanged, because
            // rows are added only after reading finishes. Checking 個別 afterwards enables the grid
            // through the shared CheckedChanged handler.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "読み込むファイルを指定してください。";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                List<int> pidnum = new List<int>();
                try
                {
                    using (StreamReader sr = new StreamReader(ofd.FileName, Encoding.Default))
                    {
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            pidnum.Add(int.Parse(line));
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("ファイルの読み取り中にエラーが発生しました。次のような形式のテキストファイルを使用してください。\n" +
                        "(例)\n1000\n1001\n1002\n1003");
                    return;
                }
                SetPidnumList(pidnum);
                rbNyuinSeikyuKobetu.Checked = true;
            }
        }
        /// <summary>
        /// 患者指定方法の変更
        /// </summary>
        private void rbNyuinSeikyuKobetu_CheckedChanged(object sender, EventArgs e)
        {
            // All three patient radio buttons share this handler. The grid and file button are
            // enabled only for 個別, and the range boxes only for 範囲.
            if (rbNyuinSeikyuKobetu.Checked)
            {
                dgvList.Enabled = true;
                btnNyuinSeikyuPlist.Enabled = true;
            }
            else
            {
                dgvList.Enabled = false;
                btnNyuinSeikyuPlist.Enabled = false;
            }
            if (rbNyuinSeikyuHanni.Checked)
            {
                tbNyuinSeikyuPidStart.Enabled = true;
                tbNyuinSeikyuPidEnd.Enabled = true;
            }
            else
            {
                tbNyuinSeikyuPidStart.Enabled = false;
                tbNyuinSeikyuPidEnd.Enabled = false;
            }
        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus forward as Tab would.
            if (e.KeyCode == Keys.Return) ProcessTabKey(true);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search needs valid Start and End dates, which make_cvisit converts for
            // FormKanjaSearch. The chosen patients are appended to the grid and validated.
            if (Start == null)
            {
                MessageBox.Show("開始日の入力が正しくないです。");
                return;
            }
            if (End == null)
            {
                MessageBox.Show("終了日の入力が正しくないです。");
                return;
            }
            using (var searchForm = new FormKanjaSearch(Funcs.make_cvisit(Start.Value), Funcs.make_cvisit(End.Value)))
            {
            if (searchForm.ShowDialog() != DialogResult.OK) return;
            SetPidnumList(searchForm.KanjaList);
            }
        }

        private void cbShinryoMeisai_CheckedChanged(object sender, EventArgs e)
        {
            // The only-details box stays enabled only while the detail-print box is checked. If it
            // is left checked while disabled, the print handler ignores it.
            this.cbOnlyMeisai.Enabled = this.cbShinryoMeisai.Checked;
        }

    }
}
