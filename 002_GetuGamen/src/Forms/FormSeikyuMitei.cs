/*
 * Lists receptions whose billing month is undecided in a grid, lets the user pick a calculation
 * method and months per row, and returns the checked rows. The constructor fills the method combo
 * and loads rows from Funcs.CheckSeikyuMiteiInSeisanDbf. Each valid row keeps its ReceptElement in
 * Rows[i].Tag, and the Tag is what SelectedElements returns. CellEnter records the row and the
 * cell's old value, and CellValidated compares against it. CellValidated then rebuilds the row's
 * element, or rolls the row back, whenever a cell changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 請求月未定レセプト一覧画面
    /// </summary>
    public partial class FormSeikyuMitei : Form
    {      	
		/** 選択列 */
		private const int COL_SHITEI_SELECT     = 0;		
		/** 計算方法列 */
		private const int COL_SHITEI_METHOD     = 1;
		/** 患者番号 */
		private const int COL_SHITEI_PIDNUM     = 2;
		/** 患者名列 */
		private const int COL_SHITEI_PNAME      = 3;		
		/** 用紙種類列 */
		private const int COL_SHITEI_PAPERNAME  = 4;
		/** 診療年月 */
		private const int COL_SHITEI_SHINRYO    = 5;
		/** 請求年月 */
		private const int COL_SHITEI_SEIKYU     = 6;
		/** 最終計算日 */
		private const int COL_SHITEI_LASTCALC   = 7;
		

        /// <summary>
        /// 計算方法
        /// </summary>
        private UCYoushiList.Mode mode;
        /// <summary>
        /// 計算対象月
        /// </summary>
        private KouseishinTazaiTouyoLib.DataClass.DRSTsuki keisanTsuki;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="keisanTsuki">計算対象月</param>
        public FormSeikyuMitei(KouseishinTazaiTouyoLib.DataClass.DRSTsuki keisanTsuki)
        {
            // Must run first: the grid and column fields used below are null until the designer
            // code creates them.
            this.InitializeComponent();
            this.keisanTsuki = keisanTsuki;
            // コンボボックス
            List<string> typeList = new List<string>();
            // Builds the method choices as strings, because the grid stores the method as text and
            // turns it back with ReceptOutMethod.MakeFromString.
            foreach (ReceptOutMethod rom in ReceptOutMethod.METHODS) {
                // When mode is KAMI, SABUN and HENREI_SABUN are left out of the choices. In every
                // other mode all METHODS are offered.
                if (mode != UCYoushiList.Mode.KAMI ||
                    (rom != ReceptOutMethod.SABUN && rom != ReceptOutMethod.HENREI_SABUN)) {
                    typeList.Add(rom.ToString());
                }
            }
            // Setting DataSource on the column gives every combo cell the same list. A value not
            // in the list would not be one of the offered choices.
            ColumnShiteiType.DataSource = typeList.ToArray();
            // 設定
            ReceptElement[] elements = Funcs.CheckSeikyuMiteiInSeisanDbf();
            // Loads one row per undecided reception and keeps the order that Funcs returns.
            foreach (ReceptElement ele in elements) {
                int rowadd = this.dgvKanjaShitei.Rows.Add();
                // The method is written before ChangeEditStatus, because that call reads this cell
                // to decide which month cells can be edited.
                this.dgvKanjaShitei[(int)COL_SHITEI_METHOD, rowadd].Value = ele.Method.ToString();
                this.ChangeEditStatus(rowadd);
                // Runs after ChangeEditStatus, which clears the month cells it locks. Filling them
                // afterwards keeps the loaded months shown, and it also stores the element in the
                // row Tag.
                this.SetReceptElementToGrid(this.dgvKanjaShitei, rowadd, ele);
            }            
        }

        /// <summary>
        /// 選択した明細を返す
        /// </summary>
        /// <returns>選択した明細</returns>
        public ReceptElement[] SelectedElements() {
            // Rows without a Tag never reach the result, even if checked. A Tag is set only when a
            // row holds a loaded or fully validated element.
            List<ReceptElement> elementList = new List<ReceptElement>();
            for (int row = 0; row < this.dgvKanjaShitei.Rows.Count; row++) {
                bool selectable = false;
                // An unchecked checkbox cell can hold null, so null counts as not selected. A
                // plain cast would throw on it.
                if (this.dgvKanjaShitei[COL_SHITEI_SELECT, row].Value != null) {
					selectable = (bool)this.dgvKanjaShitei[COL_SHITEI_SELECT, row].Value;
				}
                if (selectable &&(this.dgvKanjaShitei.Rows[row].Tag != null)) {
                    ReceptElement ele = (ReceptElement)this.dgvKanjaShitei.Rows[row].Tag;                    
                    elementList.Add(ele);
                }
            }
            // Returns an empty array, not null, when nothing is selected.
            return elementList.ToArray();
        }
		
		/// <summary>
		/// 患者個別：入った
		/// </summary>
		private int rowShiteiPrev = -1;
		/// <summary>
		/// The cell value as text when the cell was entered. CellValidated uses it to skip work
		/// when nothing changed, and to put back a month the user typed badly.
		/// </summary>
		private string strShiteiPrev;
        /// <summary>
        /// Runs before editing starts, so strShiteiPrev holds the value from before the edit.
        /// Moving to another row also checks the row that was left.
        /// </summary>
        private void dgvKanjaShitei_CellEnter(object sender, DataGridViewCellEventArgs e) {
            if (this.dgvKanjaShitei[e.ColumnIndex, e.RowIndex].Value != null) {
                this.strShiteiPrev = this.dgvKanjaShitei[e.ColumnIndex, e.RowIndex].Value.ToString();
            }
            else {
                this.strShiteiPrev = null;
            }
            // -1 means no row has been entered yet, so there is nothing to check on the first
            // entry.
            if ((this.rowShiteiPrev != -1) && (this.rowShiteiPrev != e.RowIndex)) {
                KanjaShiteiRowCheck(this.rowShiteiPrev);
            }
            this.rowShiteiPrev = e.RowIndex;
        }

		/// <summary>
		/// 患者個別：出た
		/// </summary>
		private void dgvKanjaShitei_CellLeave(object sender,DataGridViewCellEventArgs e) {
			// Only checks when the row being left differs from the last row recorded by CellEnter.
			if (this.rowShiteiPrev != -1) {
				if (this.rowShiteiPrev != e.RowIndex) {
					KanjaShiteiRowCheck(e.RowIndex);
				}
			}
		}

        /// <summary>
        /// 患者個別：値が変わった
        /// </summary>
        private void dgvKanjaShitei_CellValidated(object sender,DataGridViewCellEventArgs e) {
            // Mono raises CellValidated before it stores the edited value: run once it is stored.
            if (this.dgvKanjaShitei.IsCurrentCellInEditMode) { this.BeginInvoke(new DataGridViewCellEventHandler(dgvKanjaShitei_CellValidated), sender, e); return; }
            // A method change first updates which month cells are editable, and may clear the
            // months that are now locked.
            if (e.ColumnIndex == COL_SHITEI_METHOD) {
                ChangeEditStatus(e.RowIndex);
            }
            if (this.dgvKanjaShitei[e.ColumnIndex, e.RowIndex].Value != null) {
                string strnow = this.dgvKanjaShitei[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Nothing changed since the cell was entered, so the row is left as it is. A null
                // value skips this test and always goes on to validation.
                if (this.strShiteiPrev == strnow) {
                    return;
                }
            }
            bool namechg = false;
            // enablechg starts true and is switched off by each failed check below. A row becomes
            // an element only if every check passes.
            bool enablechg = true;
            // 患者番号
            if (this.dgvKanjaShitei[COL_SHITEI_PIDNUM, e.RowIndex].Value == null) {
                enablechg = false;
            } else {
                string str = this.dgvKanjaShitei[COL_SHITEI_PIDNUM, e.RowIndex].Value.ToString();
                if ((str == null) || (str.Length == 0)) {
                    enablechg = false;
                }
            }
            if (enablechg) {
                // 患者
                int pidnum;
                string pname = "";
                string str = this.dgvKanjaShitei[COL_SHITEI_PIDNUM, e.RowIndex].Value.ToString();
                // A non-numeric patient number shows a message and stops the row from becoming an
                // element.
                if (!int.TryParse(str, out pidnum)) {
                    MessageBox.Show("患者番号には数字を入力してください。");
                    enablechg = false;
                }
                // The name comes from the patient number. If the patient is not found, the name
                // cell is not overwritten.
                if (enablechg && !Funcs.PidnumToName(pidnum, out pname)) {
                    MessageBox.Show("患者番号" + pidnum.ToString() + "がみつかりません。");
                    enablechg = false;
                }
                if (enablechg) {
                    namechg = true;
                    this.dgvKanjaShitei[COL_SHITEI_PNAME, e.RowIndex].Value = pname;
                }
                // 計算方法
                if (this.dgvKanjaShitei[COL_SHITEI_METHOD, e.RowIndex].Value == null) {
                    enablechg = false;
                }
                string methodStr = (string)this.dgvKanjaShitei[COL_SHITEI_METHOD, e.RowIndex].Value;
                ReceptOutMethod recMethod = ReceptOutMethod.MakeFromString(methodStr);
                // 月選択
                if (enablechg) {
                    // Months filled in from keisanTsuki: TOUGETSU sets both months. TSUKI_OKURI
                    // sets only the treatment month and takes the billing month from the user.
                    // TSUKI_OKURE, HENREI, SABUN and HENREI_SABUN set only the billing month and
                    // take the treatment month from the user.
                    if (recMethod == ReceptOutMethod.TOUGETSU) {
                        this.dgvKanjaShitei[COL_SHITEI_SEIKYU, e.RowIndex].Value = this.keisanTsuki.StrSeireki;
                        this.dgvKanjaShitei[COL_SHITEI_SHINRYO, e.RowIndex].Value = this.keisanTsuki.StrSeireki;
                    } else if (recMethod == ReceptOutMethod.TSUKI_OKURI) {
                        this.dgvKanjaShitei[COL_SHITEI_SHINRYO, e.RowIndex].Value = this.keisanTsuki.StrSeireki;
                    } else if (recMethod == ReceptOutMethod.TSUKI_OKURE || recMethod == ReceptOutMethod.HENREI ||
                        recMethod == ReceptOutMethod.HENREI_SABUN || recMethod == ReceptOutMethod.TSUKI_OKURE ||
                        recMethod == ReceptOutMethod.SABUN) {
                        this.dgvKanjaShitei[COL_SHITEI_SEIKYU, e.RowIndex].Value = this.keisanTsuki.StrSeireki;
                    }
                }else {
					// When the row fails a check, both month cells are blanked.
					this.dgvKanjaShitei[COL_SHITEI_SHINRYO, e.RowIndex].Value = null;
					this.dgvKanjaShitei[COL_SHITEI_SEIKYU, e.RowIndex].Value = null;
				}
                // 診療年月
                KouseishinTazaiTouyoLib.DataClass.DRSTsuki shinryoTsuki = this.keisanTsuki;
                // For these methods the treatment month is what the user typed. Every other method
                // keeps keisanTsuki.
                if ((recMethod == ReceptOutMethod.TSUKI_OKURE) || (recMethod == ReceptOutMethod.SABUN) ||
                    (recMethod == ReceptOutMethod.HENREI) || (recMethod == ReceptOutMethod.HENREI_SABUN)) {
                    string strTsuki = (string)this.dgvKanjaShitei[COL_SHITEI_SHINRYO, e.RowIndex].Value;
                    if ((strTsuki == null) || (strTsuki.Length == 0)) {
                        enablechg = false;
                    } else {
                        shinryoTsuki = new KouseishinTazaiTouyoLib.DataClass.DRSTsuki((string)this.dgvKanjaShitei[COL_SHITEI_SHINRYO, e.RowIndex].Value);
                        // A month string that DRSTsuki cannot parse gives Enable false. The
                        // message asks for the year/month form.
                        if (!shinryoTsuki.Enable) {
                            MessageBox.Show("診療月は「XXXX/YY」（年・月）の形式で入力してください。");
                            enablechg = false;
                        }
                    }
                }
                // 請求年月
                KouseishinTazaiTouyoLib.DataClass.DRSTsuki seikyuTsuki = this.keisanTsuki;
                // Only TSUKI_OKURI reads the billing month from the grid. Every other method bills
                // in keisanTsuki.
                if (recMethod == ReceptOutMethod.TSUKI_OKURI) {
                    string strTsuki = (string)this.dgvKanjaShitei[COL_SHITEI_SEIKYU, e.RowIndex].Value;
                    if ((strTsuki == null) || (strTsuki.Length == 0)) {
                        enablechg = false;
                    } else {
                        seikyuTsuki = new KouseishinTazaiTouyoLib.DataClass.DRSTsuki(strTsuki);
                        if (!seikyuTsuki.Enable) {
                            MessageBox.Show("請求月は「XXXX/YY」（年・月）の形式で入力してください。");
                            enablechg = false;
                        }
                    }
                }
                // データ入力チェック
                if (enablechg) {
                    if (recMethod == ReceptOutMethod.TOUGETSU || recMethod == ReceptOutMethod.TSUKI_OKURI) {
                        // The patient must have visits in the treatment month. The two branches
                        // differ only in their message, which refers either to the current month
                        // or to the chosen month.
                        if (!Funcs.CheckRaiinInMonth(pidnum, shinryoTsuki)) {
                            MessageBox.Show("患者番号" + pidnum.ToString() + "は当月にデータ入力がありません。");
                            enablechg = false;
                        }
                    } else if (recMethod == ReceptOutMethod.TSUKI_OKURE || recMethod == ReceptOutMethod.SABUN ||
                        recMethod == ReceptOutMethod.HENREI_SABUN || recMethod == ReceptOutMethod.HENREI) {
                        if (!Funcs.CheckRaiinInMonth(pidnum, shinryoTsuki)) {
                            MessageBox.Show("患者番号" + pidnum.ToString() + "は指定した月にデータ入力がありません。");
                            enablechg = false;
                        }
                    }
                }
                // 重複チェック
                if (enablechg) {
                    // Another row clashes when it has the same patient, method and treatment month
                    // and its PaperId is 0. Rows with a paper type set are never counted as
                    // duplicates.
                    foreach (DataGridViewRow row in this.dgvKanjaShitei.Rows) {
                        if ((row.Index != e.RowIndex) && (row.Tag is ReceptElement)) {
                            ReceptElement eletmp = (ReceptElement)row.Tag;
                            if ((eletmp.Pidnum == pidnum) && (eletmp.Method == recMethod) &&
                                (eletmp.ShinryoTsuki.Equals(shinryoTsuki)) && (eletmp.PaperId == 0)) {	// 用紙指定は無視
                                MessageBox.Show("患者番号" + pidnum.ToString() + "は既に入力されています。");
                                enablechg = false;
                            }
                        }
                    }
                }
                // 変更
                if (enablechg) {
                    // The new element carries zeros in the three numeric slots, and clones of both
                    // months. Later changes to keisanTsuki or to the local month objects therefore
                    // do not reach the stored element.
                    ReceptElement eleNew = new ReceptElement(
                        pidnum,
                        pname,
                        0, 0, 0,
                        (KouseishinTazaiTouyoLib.DataClass.DRSTsuki)shinryoTsuki.Clone(),
                        (KouseishinTazaiTouyoLib.DataClass.DRSTsuki)seikyuTsuki.Clone(),
                        recMethod);
                    bool dataChange = false;
                    if (this.dgvKanjaShitei.Rows[e.RowIndex].Tag != null) {
                        ReceptElement eleOld = (ReceptElement)this.dgvKanjaShitei.Rows[e.RowIndex].Tag;
                        // If the old Tag matches on patient, both months and method, the flag is
                        // set and the row is not redrawn.
                        if ((eleOld.Pidnum == eleNew.Pidnum) && (eleOld.ShinryoTsuki.Equals(eleNew.ShinryoTsuki)) &&
                            (eleOld.SeikyuTsuki.Equals(eleNew.SeikyuTsuki) && (eleOld.Method == eleNew.Method))) {
                            dataChange = true;
                        }
                    }
                    if (!dataChange) {
                        List<ReceptElement> tmplist = new List<ReceptElement>();
                        tmplist.Add(eleNew);
                        // The element goes through both checks before it is drawn.
                        // SetReceptElementToGrid reads its KeisanzumiSeisan, KeisanzumiDensan and
                        // Is0TenSeisan flags to decide whether to show the last calculation date.
                        Funcs.CheckKeisanzumiInSeisanDbf(tmplist);
                        Funcs.CheckKeisanzumiInDensanDbf(tmplist);
                        this.SetReceptElementToGrid(this.dgvKanjaShitei, e.RowIndex, eleNew);
                        return;
                    }
                } else {
                    // A row that already held a valid element is put back to that element. The bad
                    // edit is overwritten, so the row stays consistent with its Tag.
                    if (this.dgvKanjaShitei.Rows[e.RowIndex].Tag is ReceptElement) { 
						ReceptElement eleBack = (ReceptElement)this.dgvKanjaShitei.Rows[e.RowIndex].Tag;
                        this.SetReceptElementToGrid(this.dgvKanjaShitei, e.RowIndex, eleBack);
                        return;
                    } else if ((e.ColumnIndex == COL_SHITEI_SEIKYU) || (e.ColumnIndex == COL_SHITEI_SHINRYO)) {
						// 診療・請求年月についてはEnable寄りの戻し方をする
                        this.dgvKanjaShitei[e.ColumnIndex, e.RowIndex].Value = this.strShiteiPrev;
                        // A month cell on a row with no element gets back the text it had when it
                        // was entered, rather than being cleared.
                        return;
                    }
                }
            }else {
            	// 無効データ
                this.dgvKanjaShitei.Rows[e.RowIndex].Tag = null;
                // In this branch namechg has not been set, so the name cell is cleared together
                // with the Tag and the last calculation date.
                if (!namechg) {	// 名前は変更しない
                    this.dgvKanjaShitei.Rows[e.RowIndex].Cells[COL_SHITEI_PNAME].Value = null;
                }
                this.dgvKanjaShitei.Rows[e.RowIndex].Cells[COL_SHITEI_LASTCALC].Value = null;
            }
        }

        /// <summary>
        /// 計算方法変更に伴い「編集可」「編集不可」を更新
        /// </summary>
        /// <param name="rowIdx">行</param>
        private void ChangeEditStatus(int rowIdx) {
            // Read as a string because the combo cell stores the method's ToString text. When the
            // value is null, the editable state is left unchanged.
            string str = (string)this.dgvKanjaShitei[COL_SHITEI_METHOD, rowIdx].Value;
            if (str != null) {
                ReceptOutMethod rom = ReceptOutMethod.MakeFromString(str);
                // Example: HENREI unlocks the treatment month and locks and clears the billing
                // month. TSUKI_OKURI does the reverse. TOUGETSU locks and clears both.
                if (rom == ReceptOutMethod.TSUKI_OKURE || rom == ReceptOutMethod.HENREI ||
                    rom == ReceptOutMethod.SABUN || rom == ReceptOutMethod.HENREI_SABUN) {
                    this.dgvKanjaShitei[COL_SHITEI_SHINRYO, rowIdx].ReadOnly = false;
                } else {
                    this.dgvKanjaShitei[COL_SHITEI_SHINRYO, rowIdx].ReadOnly = true;
                    this.dgvKanjaShitei[COL_SHITEI_SHINRYO, rowIdx].Value = null;
                }
                if (rom == ReceptOutMethod.TSUKI_OKURI) {
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, rowIdx].ReadOnly = false;
                } else {
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, rowIdx].ReadOnly = true;
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, rowIdx].Value = null;
                }
            }
        }

        /// <summary>
        /// 表示を変更する
        /// </summary>
        /// <param name="dgv">表示対象</param>
        /// <param name="rowIdx">行</param>
        /// <param name="element">内容</param>
        private void SetReceptElementToGrid(DataGridView dgv, int rowIdx, ReceptElement element) {
            // The Tag is set for any grid passed in. The cell values are written only for
            // dgvKanjaShitei.
            dgv.Rows[rowIdx].Tag = element;
            if (dgv == this.dgvKanjaShitei) {
                dgv[COL_SHITEI_PIDNUM, rowIdx].Value = element.Pidnum;
                dgv[COL_SHITEI_PNAME, rowIdx].Value = element.Pname;
                dgv[COL_SHITEI_METHOD, rowIdx].Value = element.Method.ToString();
                // PaperId 0 means no paper type is shown. Otherwise the name is looked up for that
                // paper id in the element's treatment month.
                if (element.PaperId != 0) {
                    PaperNameTable pnTbl = PaperNameTable.GetPaperNameTable(element.PaperId, element.ShinryoTsuki);
                    dgv[COL_SHITEI_PAPERNAME, rowIdx].Value = pnTbl.PaperName;
                } else {
                    dgv[COL_SHITEI_PAPERNAME, rowIdx].Value = null;
                }
                dgv[COL_SHITEI_LASTCALC, rowIdx].Value = null;
                // The last calculation date is cleared first and then shown only for a calculated
                // element. In FDMO mode the element needs KeisanzumiSeisan plus either
                // KeisanzumiDensan or Is0TenSeisan. In KAMI mode KeisanzumiSeisan alone is enough.
                if ((mode == UCYoushiList.Mode.FDMO && element.KeisanzumiSeisan && (element.KeisanzumiDensan || element.Is0TenSeisan)) || 
                    (mode == UCYoushiList.Mode.KAMI && element.KeisanzumiSeisan)) {
						dgv[COL_SHITEI_LASTCALC, rowIdx].Value = element.LastCalcDate.ToString("yyyy-MM-dd HH:mm:ss");
				}
                dgv[COL_SHITEI_SHINRYO, rowIdx].Value = element.ShinryoTsuki.StrSeireki;
                // The billing month is written only when its year and month are both nonzero.
                // Otherwise the cell keeps its current value, which ChangeEditStatus may already
                // have cleared.
                if ((element.SeikyuTsuki != null) && (element.SeikyuTsuki.YearFrom1900 != 0) &&
                    (element.SeikyuTsuki.Month != 0)) {
                    dgv[COL_SHITEI_SEIKYU, rowIdx].Value = element.SeikyuTsuki.StrSeireki;
                }
            }
        }

        /// <summary>
        /// 患者個別で行を抜けたときのチェック
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        private void KanjaShiteiRowCheck(int rowIndex) {
            // Out-of-range indexes are ignored, for example a row that was removed after it was
            // recorded.
            if ((rowIndex < 0) || (rowIndex >= this.dgvKanjaShitei.Rows.Count)) {
				return;
			}
            // Warns only for a row where the user filled in a number and a method but validation
            // never produced an element. Fully blank rows pass silently.
            if ((this.dgvKanjaShitei.Rows[rowIndex].Tag == null) &&
                (this.dgvKanjaShitei.Rows[rowIndex].Cells[COL_SHITEI_PIDNUM].Value != null) &&
            	(this.dgvKanjaShitei.Rows[rowIndex].Cells[COL_SHITEI_METHOD].Value != null)) {			
                // The message counts rows from 1, so row index 2 is reported as the third row.
                MessageBox.Show("患者個別の" + (rowIndex + 1) + "行目に必要な情報が入力されていません");
            }
        }

		void dgvKanjaShitei_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			// A checkbox click stays an uncommitted edit until the cell is left. EndEdit stores
			// the new check state right away, so the cell Value and SelectedElements see it at
			// once.
			if (e.ColumnIndex == COL_SHITEI_SELECT && e.RowIndex >= 0) {
				dgvKanjaShitei.EndEdit();
			}
		}

		/// <summary>
        /// "すべて選択" ボタンクリック時に全行のチェックボックスを ON にする
        /// </summary>
		void btnSelectAll_Click(object sender, EventArgs e) {
			// Stops one short of Rows.Count because AllowUserToAddRows keeps its default of true,
			// so the last row is the empty new-row placeholder. Checking that row would not add it
			// to the selection, because it has no Tag.
			for (int i = 0; i < dgvKanjaShitei.Rows.Count - 1; i++) {
				dgvKanjaShitei[0, i].Value = true;
			}
		}
    }
}
