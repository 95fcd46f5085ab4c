/*
 * Keeps an editable grid of individually specified patient receipts, and keeps each row's
 * calculation method, patient number and name, paper type, treatment month and billing month
 * consistent while the user edits it. A cell edit goes through CellValidating and then
 * CellValidated, which chain ColPidnumChanged, AutoInput, ColShinryoChanged and ColSeikyuChanged,
 * rebuild the row with GetReceptElement and write it back with SetReceptElementToGrid, so the row
 * data lives in the grid cells. Init or SetKeisanTsuki must set the calculation month, and SetMode
 * the mode, before rows are edited or listed, because AutoInput, AutoListUpKanja and the batch
 * dialogs read both. The public getters rebuild ReceptElement lists from the rows and run the
 * Funcs calculated-status checks on them, and UpdateKanjaList writes the results back to matching
 * rows. Rows also arrive in bulk from the clipboard, a dropped text file, the batch input dialog
 * and AutoListUpKanja.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace GetuGamen.Forms
{
    public partial class UCKanjaKobetu : UserControl
    {
        /// <summary>
        /// Column positions in the order the designer adds the columns to dgvKanjaShitei. Some code
        /// below uses the literals 0, 1 and 3 for the select, method and patient number columns, so
        /// reordering the columns means changing both the constants and those literals.
        /// </summary>
        private const int COL_SHITEI_SELECT = 0;
        private const int COL_SHITEI_METHOD = 1;
        private const int COL_SHITEI_KAMIDENSAN = 2;
        private const int COL_SHITEI_PIDNUM = 3;
        private const int COL_SHITEI_PNAME = 4;
        private const int COL_SHITEI_PAPERNAME = 5;
        private const int COL_SHITEI_SHINRYO = 6;
        private const int COL_SHITEI_SEIKYU = 7;
        private const int COL_SHITEI_LASTCALC = 8;

        /// <summary>
        /// Calculation month set by Init or SetKeisanTsuki. AutoInput, GetTougetuIgaiElement,
        /// AutoListUpKanja and both batch dialogs read it, and it stays unset until one of the
        /// setters runs.
        /// </summary>
        private DRSTsuki keisanTsuki;
        /// <summary>
        /// Set by SetMode. KAMI removes SABUN from the method list and changes the paper/electronic
        /// mark. FDMO filters paper kinds and adds copies in GetKanjaList.
        /// </summary>
        private UCYoushiList.Mode mode;
        /// <summary>
        /// When set, GetKanjaList appends fsm.SelectedElements() to the elements taken from the
        /// grid rows.
        /// </summary>
        public FormSeikyuMitei fsm;

        //用紙表示用ワーク
        private static List<ReceptElement> aKanjaShitei = new List<ReceptElement>();
        private static List<ReceptElement> aTsukiokure = new List<ReceptElement>();
        private static List<ReceptElement> aTsukiokuri = new List<ReceptElement>();

        /// <summary>
        /// Has the same signature as KanjaShiteiInsert, so that an insert can be posted through
        /// BeginInvoke.
        /// </summary>
        private delegate void InsertDelegate(ReceptElement re, int rowIndex, bool useInvoke);
        /// <summary>
        /// Set when CellValidated posts itself again. The posted call treats the row as edited and
        /// then clears the flag.
        /// </summary>
        private bool editedOnMono;
        /// <summary>
        /// Method text captured by CellValidating. CheckShinryoTsukiChanged compares against it,
        /// and CellValidated writes it back when a method change is refused.
        /// </summary>
        private string methodBeforeEdit;


        public UCKanjaKobetu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 各 UserControl の初期化を行います。
        /// </summary>
        /// <param name="tukiTaisho"></param>
        public void Init(DRSTsuki tukiTaisho)
        {
            // Header text stays on one line, which keeps the automatically sized header row at a
            // single line of text.
            foreach (DataGridViewColumn c in this.dgvKanjaShitei.Columns)
            {
                c.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            }

            // With UseSeikyuNextMonth on, the billing month in the label is the month after
            // tukiTaisho and is the same as the deadline month. With it off, the billing month is
            // tukiTaisho and the deadline is the next month. For tukiTaisho as month M, the label
            // names M then M+1 when the flag is off, and M+1 twice when it is on.
            if (Funcs.UseSeikyuNextMonth)
            {
                lKobetuSeikyubi.Text = string.Format("{0}年{1}月請求レセプトとは、{2}年{3}月10日までに提出するレセプトのことです。",
                    tukiTaisho.NextMonth().Year, tukiTaisho.NextMonth().Month, tukiTaisho.NextMonth().Year, tukiTaisho.NextMonth().Month);
            }
            else
            {
                lKobetuSeikyubi.Text = string.Format("{0}年{1}月請求レセプトとは、{2}年{3}月10日までに提出するレセプトのことです。", tukiTaisho.Year, tukiTaisho.Month, tukiTaisho.NextMonth().Year, tukiTaisho.NextMonth().Month);
            }

            // Stored after the label is built; the label depends only on the argument.
            this.keisanTsuki = tukiTaisho;
        }

        public void SetKeisanTsuki(DRSTsuki tuki)
        {
            this.keisanTsuki = tuki;
        }

        public void SetMode(UCYoushiList.Mode mode)
        {
            this.mode = mode;

            // Rebuilds the method combo items from ReceptOutMethod.METHODS in their order, as
            // ToString text. The cells hold that text, and MakeFromString turns it back into a
            // method wherever the rows are read.
            List<string> ary = new List<string>();
            foreach (ReceptOutMethod rom in ReceptOutMethod.METHODS)
            {
                // Paper mode offers no SABUN choice, so a paper row cannot pick it from the list.
                if (mode == UCYoushiList.Mode.KAMI && rom == ReceptOutMethod.SABUN)
                {
                    continue;
                }

                ary.Add(rom.ToString());
            }
            // Assigning DataSource replaces the item list that every method cell of the column
            // offers.
            this.ColumnShiteiType.DataSource = ary.ToArray();
        }

        #region Kanjashitei Event

        /// <summary>
        /// 患者指定グリッドの行が編集された後イベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvKanjaShitei_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs when a row loses focus, after its cells have been validated, so the colour
            // reflects the final state of the row.
            this.KanjaShiteiRowCheck(e.RowIndex);
        }

        private void KanjaShiteiRowCheck(int rowIndex)
        {
            // Ignores indexes outside the current rows.
            if (rowIndex < 0 || rowIndex >= this.dgvKanjaShitei.Rows.Count) return;


            // Columns 3 and 1 are the patient number and the method. A row that has both but still
            // yields no element is shown in yellow with a message. That happens when no name was
            // found, no treatment month is set, or the billing month is empty for a method other
            // than TSUKI_OKURI. Any other row, including an empty one, gets the window colour
            // back.
            if (this.GetReceptElement(rowIndex) == null &&
                this.dgvKanjaShitei.Rows[rowIndex].Cells[3].Value != null &&
                this.dgvKanjaShitei.Rows[rowIndex].Cells[1].Value != null)
            {
                //直接指定の入力時のチェック
                MessageBox.Show("患者個別の" + (rowIndex + 1) + "行目に必要な情報が入力されていません");
                this.dgvKanjaShitei.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Yellow;
            }
            else
            {
                this.dgvKanjaShitei.Rows[rowIndex].DefaultCellStyle.BackColor = SystemColors.Window;
            }


        }

        private void ColSelectChanged(int index)
        {
            //選択されている行だけ計算方法を編集可能にする
            bool b = false;
            // A null checkbox value counts as unticked, so a new row's method stays locked until
            // it is ticked.
            if (this.dgvKanjaShitei[COL_SHITEI_SELECT, index].Value != null)
            {
                b = (bool)this.dgvKanjaShitei[COL_SHITEI_SELECT, index].Value;
            }
            // The method combo of a row is editable only while its select box is ticked.
            this.SetCellReadOnly(COL_SHITEI_METHOD, index, !b);
        }

        /// <summary>
        /// Locks or unlocks one cell. Mono keeps every cell of a read-only column read-only, so a
        /// cell is unlocked there as Windows does it: the column is unlocked and its other cells are
        /// locked one by one.
        /// </summary>
        private void SetCellReadOnly(int col, int row, bool readOnly)
        {
            // Example: unlocking row 2 of the read-only method column first clears the column
            // flag, then locks the cell of every row, then unlocks row 2, so only that cell
            // becomes editable. Once the column flag is off, later calls change only the one cell.
            if (!readOnly && this.dgvKanjaShitei.Columns[col].ReadOnly)
            {
                this.dgvKanjaShitei.Columns[col].ReadOnly = false;
                foreach (DataGridViewRow r in this.dgvKanjaShitei.Rows) { r.Cells[col].ReadOnly = true; }
            }
            this.dgvKanjaShitei[col, row].ReadOnly = readOnly;
        }


        private int ColPidnumChanged(int index)
        {
            // The name is cleared first, so any failure below leaves it empty, and
            // GetReceptElement then yields null for the row.
            this.dgvKanjaShitei[COL_SHITEI_PNAME, index].Value = null;
            // Each failure writes its reason into the number cell's error text and returns 0.
            // Success clears the error and returns the parsed number.
            if (this.dgvKanjaShitei[COL_SHITEI_PIDNUM, index].Value == null)
            {
                this.dgvKanjaShitei[COL_SHITEI_PIDNUM, index].ErrorText = "患者番号を入力して下さい。";
                return 0;
            }

            int pidnum;
            if (!int.TryParse(this.dgvKanjaShitei[COL_SHITEI_PIDNUM, index].Value.ToString(), out pidnum))
            {
                this.dgvKanjaShitei[COL_SHITEI_PIDNUM, index].ErrorText = "患者番号を数字で入力して下さい。";
                return 0;
            }

            string pname;
            // Only a successful lookup writes the name, which GetReceptElement later treats as
            // proof that the number was checked.
            if (!Funcs.PidnumToName(pidnum, out  pname))
            {
                this.dgvKanjaShitei[COL_SHITEI_PIDNUM, index].ErrorText = "患者番号" + pidnum + "が見つかりません。";
                return 0;
            }

            this.dgvKanjaShitei[COL_SHITEI_PNAME, index].Value = pname;
            this.dgvKanjaShitei[COL_SHITEI_PIDNUM, index].ErrorText = "";

            return pidnum;
        }


        private ReceptOutMethod AutoInput(int index)
        {
            //計算方法を指定しなかった場合、前のレセプトから引き継ぐ
            ReceptElement targetElm;
            // With no method chosen, the row takes the method and treatment month of the element
            // in the row above, and its billing month too unless that is MITEI_TSUKI. For row 0,
            // GetReceptElement(-1) is null, so that row gets no defaults.
            if (this.dgvKanjaShitei[COL_SHITEI_METHOD, index].Value == null)
            {
                targetElm = GetReceptElement(index - 1);
                if (targetElm != null)
                {
                    this.dgvKanjaShitei[COL_SHITEI_METHOD, index].Value = targetElm.Method.ToString();
                    this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].Value = targetElm.ShinryoTsuki.StrSeireki;
                    // MITEI_TSUKI is not copied, so an unset billing month above leaves this row's
                    // billing cell as it was.
                    if (targetElm.SeikyuTsuki != DRSTsuki.MITEI_TSUKI)
                    {
                        // The grid shows billing months shifted by NextMonth when
                        // UseSeikyuNextMonth is on. ColSeikyuChanged and GetReceptElement undo the
                        // shift with PrevMonth.
                        if (Funcs.UseSeikyuNextMonth)
                            this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = targetElm.SeikyuTsuki.NextMonth().StrSeireki;
                        else
                            this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = targetElm.SeikyuTsuki.StrSeireki;
                    }
                }
                else
                {
                    //もし前のレセプトがなければ直接指定ではない
                    return null;
                }
            }

            // From here the method cell is not null: either the user chose it or it was copied
            // above.
            ReceptOutMethod rom = ReceptOutMethod.MakeFromString(this.dgvKanjaShitei[COL_SHITEI_METHOD, index].Value.ToString());

            // TOUGETSU always overwrites both months with the calculation month, replacing
            // anything typed.
            if (rom == ReceptOutMethod.TOUGETSU)
            {
                this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].Value = this.keisanTsuki.StrSeireki;
                if (Funcs.UseSeikyuNextMonth)
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = this.keisanTsuki.NextMonth().StrSeireki;
                else
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = this.keisanTsuki.StrSeireki;
            }
            else if (rom == ReceptOutMethod.SABUN)
            {
                // SABUN overwrites only the billing month; the treatment month keeps whatever was
                // entered.
                if (Funcs.UseSeikyuNextMonth)
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = this.keisanTsuki.NextMonth().StrSeireki;
                else
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = this.keisanTsuki.StrSeireki;
            }
            else if (rom == ReceptOutMethod.TSUKI_OKURI)
            {
                // TSUKI_OKURI keeps a typed treatment month and fills an empty one with the
                // calculation month. Its billing month may stay empty.
                if (this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].Value == null)
                {
                    this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].Value = this.keisanTsuki.StrSeireki;
                }
            }
            else if (rom == ReceptOutMethod.HENREI || rom == ReceptOutMethod.HENREI_SABUN || rom == ReceptOutMethod.TSUKI_OKURE)
            {
                // These three methods keep a typed billing month and fill only an empty one. No
                // other method gets defaults here.
                if (this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value == null)
                {
                    if (Funcs.UseSeikyuNextMonth)
                        this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = this.keisanTsuki.NextMonth().StrSeireki;
                    else
                        this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value = this.keisanTsuki.StrSeireki;
                }
            }

            return rom;
        }

        /// <summary>
        /// 診療年月の処理
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private DRSTsuki ColShinryoChanged(int index, ReceptOutMethod method)
        {
            // A null cell, or a DRSTsuki whose Enable is false, sets the cell's error text and
            // returns null, which stops CellValidated before the billing month is read.
            if (this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].Value == null)
            {
                this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].ErrorText = "診療年月の入力が必要です。";
                return null;
            }

            DRSTsuki shinryoTuki = new DRSTsuki(this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].Value.ToString());
            if (!shinryoTuki.Enable)
            {
                this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].ErrorText = "診療年月はYYYY/MMの形式で入力して下さい。";
                return null;
            }

            // The error text is cleared only when parsing succeeds, so an earlier error stays
            // visible until the month is corrected.
            this.dgvKanjaShitei[COL_SHITEI_SHINRYO, index].ErrorText = "";

            return shinryoTuki;
        }


        private DRSTsuki ColSeikyuChanged(int index, ReceptOutMethod method)
        {
            DRSTsuki seikyuTsuki;
            // An empty billing month is accepted only for TSUKI_OKURI, which stores it as
            // MITEI_TSUKI. Any other method gets an error. CellValidated tests the result only for
            // null.
            if (this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value == null ||
                this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value.ToString() == "")
            {
                if (method == ReceptOutMethod.TSUKI_OKURI)
                {
                    seikyuTsuki = DRSTsuki.MITEI_TSUKI;
                }
                else
                {
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].ErrorText = "請求年月の入力が必要です。";
                    return null;
                }
            }
            else
            {
                seikyuTsuki = new DRSTsuki(this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].Value.ToString());
                if (!seikyuTsuki.Enable)
                {
                    this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].ErrorText = "請求年月はYYYY/MMの形式で入力して下さい。";
                    return null;
                }
            }

            this.dgvKanjaShitei[COL_SHITEI_SEIKYU, index].ErrorText = "";

            // Turns the displayed month back into the stored one. A cell that shows month M+1
            // yields month M, the reverse of the NextMonth shift used when writing the cell.
            if (Funcs.UseSeikyuNextMonth)
                seikyuTsuki = seikyuTsuki.PrevMonth();
            return seikyuTsuki;
        }


        /// <summary>
        /// 重複したレセプトがないかチェック
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool CheckChoufuku(int index)
        {
            // The caller has already checked every cell GetReceptElement needs, so re has a value
            // here.
            ReceptElement re = GetReceptElement(index);

            // Compares the row's element with the element of every other row through CompareTo and
            // stops at the first equal one with a message. Rows that yield no element are skipped.
            foreach (DataGridViewRow row in dgvKanjaShitei.Rows)
            {
                ReceptElement to = GetReceptElement(row.Index);
                if (row.Index != index && to != null && to.CompareTo(re) == 0)
                {
                    MessageBox.Show("患者番号" + re.Pidnum + "は既に入力されています。");
                    return false;
                }
            }

            return true;
        }

        private void dgvKanjaShitei_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The row's method before the cell's value is stored: CellValidated sees the new one.
            this.methodBeforeEdit = (string)this.dgvKanjaShitei[COL_SHITEI_METHOD, e.RowIndex].Value;
        }

        private void dgvKanjaShitei_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellValidated before it stores the edited value, and keeps no row dirty
            // state: run once the value is stored, with the row taken as edited.
            if (this.dgvKanjaShitei.IsCurrentCellInEditMode) { this.editedOnMono = true; this.BeginInvoke(new DataGridViewCellEventHandler(dgvKanjaShitei_CellValidated), sender, e); return; }
            // A row counts as edited when the grid reports it dirty, or when this call was posted
            // from the branch above.
            bool rowDirty = this.dgvKanjaShitei.IsCurrentRowDirty || this.editedOnMono;
            this.editedOnMono = false;
            // Ticking or unticking the select box locks or unlocks the method cell of the same
            // row.
            if (e.ColumnIndex == COL_SHITEI_SELECT)
            {
                this.ColSelectChanged(e.RowIndex);
            }

            // Column 1 is the calculation method. A change that would move the treatment month is
            // rejected and the old method put back. Otherwise the read-only state of the month cells
            // follows the new method.
            if (e.ColumnIndex == 1)
            {
                // The method cell already holds the new choice here, and methodBeforeEdit holds
                // the old one. Returning skips the row checks below, so a refused change leaves
                // the rest of the row untouched.
                if (this.CheckShinryoTsukiChanged(e.RowIndex))
                {
                    this.dgvKanjaShitei[COL_SHITEI_METHOD, e.RowIndex].Value = this.methodBeforeEdit;
                    return;
                }

                // For an accepted change, the month cells are locked or unlocked to suit the new
                // method before the row is checked.
                this.ChangeEditStatus(e.RowIndex);
            }

            // 患者番号等の内容が変更された時処理
            if (e.RowIndex != this.dgvKanjaShitei.NewRowIndex
                    && rowDirty)
            {
                // 紙/電算の更新日時をクリアする
                this.dgvKanjaShitei[COL_SHITEI_LASTCALC, e.RowIndex].Value = null;

                // 紙/電算の計算済欄をクリアする
                this.dgvKanjaShitei[COL_SHITEI_KAMIDENSAN, e.RowIndex].Value = null;

                // Each step returns at its first failure and leaves error text on the failing
                // cell. The later steps need the earlier values, so the order is fixed: patient
                // number, method, treatment month, billing month, then the visit check. The
                // cleared last-calculation and paper/electronic cells stay empty until a full pass
                // writes the row again.
                int pidnum = this.ColPidnumChanged(e.RowIndex);
                if (pidnum == 0) return;

                ReceptOutMethod method = this.AutoInput(e.RowIndex);
                // Null when no method was chosen and the row above yields no element.
                if (method == null) return;

                DRSTsuki shinryo = ColShinryoChanged(e.RowIndex, method);
                if (shinryo == null) return;

                DRSTsuki seikyu = ColSeikyuChanged(e.RowIndex, method);
                if (seikyu == null) return;

                // Only the treatment month is checked against the patient's data entries. The
                // billing month result only decides whether to go on.
                if (!Funcs.CheckRaiinInMonth(pidnum, shinryo))
                {
                    this.dgvKanjaShitei[COL_SHITEI_SHINRYO, e.RowIndex].ErrorText = "患者番号" + pidnum + "は" + shinryo.StrSeireki + "にデータ入力がありません。";
                    return;
                }

                // エラーがない時に次の処理
                this.dgvKanjaShitei[COL_SHITEI_SHINRYO, e.RowIndex].ErrorText = "";


                // A duplicate row keeps its typed cells but is neither written back nor checked
                // for calculated status.
                if (!this.CheckChoufuku(e.RowIndex)) return;

                ReceptElement re = GetReceptElement(e.RowIndex);
                List<ReceptElement> ary = new List<ReceptElement>();
                ary.Add(re);

                // Both checks take a list, so the single element goes in a one-item list.
                // KeisanzumiSeisan and PaperIdInSeisan are read after these calls.
                Funcs.CheckKeisanzumiInSeisanDbf(ary);
                Funcs.CheckKeisanzumiInDensanDbf(ary);

                // When settlement data lists paper ids for the element, the row is split into one
                // row per id. Example in FDMO mode with ids p1 (kind OTHER), p2 and p3: p1 is
                // skipped, p2 overwrites the edited row because offset is still 0, and p3 is
                // posted for insertion at row + 1. Otherwise the element is written back as it is.
                if (re.KeisanzumiSeisan && re.PaperIdInSeisan.Count > 0)
                {
                    int offset = 0;
                    for (int i = 0; i < re.PaperIdInSeisan.Count; i++)
                    {
                        if (mode == UCYoushiList.Mode.FDMO &&
                            Funcs.GetYoushiKind(re.PaperIdInSeisan[i], re.ShinryoTsuki) == YoushiKind.OTHER)
                        {
                            continue;
                        }

                        // Each written row gets its own clone, carrying one paper id.
                        ReceptElement shinRe = (ReceptElement)re.Clone();
                        shinRe.PaperId = re.PaperIdInSeisan[i];

                        if (offset == 0)
                        {
                            SetReceptElementToGrid(dgvKanjaShitei, e.RowIndex, shinRe);
                        }
                        else
                        {
                            // useInvoke true posts the insert through BeginInvoke, so it runs
                            // after this handler returns. KanjaShiteiInsert then skips it if an
                            // equal row already exists.
                            KanjaShiteiInsert(shinRe, e.RowIndex + offset, true);
                        }
                        offset++;
                    }
                }
                else
                {
                    SetReceptElementToGrid(dgvKanjaShitei, e.RowIndex, re);
                }
            }
        }


        /// <summary>
        /// Builds a new ReceptElement from the cells of one row. It returns null for the new-entry
        /// row and for a row missing any value an element needs. The name cell marks a checked
        /// patient number, because ColPidnumChanged writes a name only after the number parses and
        /// is found; that is why int.Parse on the number cell comes after the name test.
        /// </summary>
        private ReceptElement GetReceptElement(int row)
        {
            // A negative index, as AutoInput passes for row 0, yields null.
            if (row < 0) return null;
            if (this.dgvKanjaShitei.Rows[row].IsNewRow) return null;
            if (this.dgvKanjaShitei.Rows.Count <= row) return null;

            if (this.dgvKanjaShitei[COL_SHITEI_PNAME, row].Value == null) return null;
            int pidnum = int.Parse(this.dgvKanjaShitei[COL_SHITEI_PIDNUM, row].Value.ToString());
            string pname = this.dgvKanjaShitei[COL_SHITEI_PNAME, row].Value.ToString();

            if (this.dgvKanjaShitei[COL_SHITEI_METHOD, row].Value == null) return null;
            ReceptOutMethod oMethod = ReceptOutMethod.MakeFromString(this.dgvKanjaShitei[COL_SHITEI_METHOD, row].Value.ToString());
            if (this.dgvKanjaShitei[COL_SHITEI_SHINRYO, row].Value == null) return null;
            DRSTsuki oShinryo = new DRSTsuki(this.dgvKanjaShitei[COL_SHITEI_SHINRYO, row].Value.ToString());
            DRSTsuki oSeikyu;
            // Only TSUKI_OKURI may have an empty billing month, which is stored as MITEI_TSUKI. A
            // typed month is shifted back when UseSeikyuNextMonth is on; MITEI_TSUKI is not.
            if (this.dgvKanjaShitei[COL_SHITEI_SEIKYU, row].Value == null ||
                this.dgvKanjaShitei[COL_SHITEI_SEIKYU, row].Value.ToString() == "")
            {
                if (oMethod != ReceptOutMethod.TSUKI_OKURI) return null;
                oSeikyu = DRSTsuki.MITEI_TSUKI;
            }
            else
            {
                oSeikyu = new DRSTsuki(this.dgvKanjaShitei[COL_SHITEI_SEIKYU, row].Value.ToString());
                if (Funcs.UseSeikyuNextMonth)
                {
                    oSeikyu = oSeikyu.PrevMonth();
                }
            }        

            // With an empty paper cell, paperId and hdl both stay 0, which SetReceptElementToGrid
            // treats as no paper.
            int paperId = 0;
            int hdl = 0;
            if (this.dgvKanjaShitei[COL_SHITEI_PAPERNAME, row].Value != null)
            {
                string paperName = this.dgvKanjaShitei[COL_SHITEI_PAPERNAME, row].Value.ToString();
                int kosuBegin = paperName.IndexOf("[");
                string kosuStr;
                // A bracketed suffix carries the count that SetReceptElementToGrid writes.
                // Example: for "X[2]" the opening bracket is at 1 and the closing one at 3, so
                // Substring(2, 1) gives "2", hdl becomes 2, and the lookup uses "X".
                if (kosuBegin != -1)
                {
                    kosuStr = paperName.Substring(kosuBegin + 1, paperName.IndexOf("]") - kosuBegin - 1);
                    hdl = int.Parse(kosuStr);
                    paperName = paperName.Substring(0, kosuBegin);
                }
                // The paper name is looked up for the row's treatment month.
                PaperNameTable pnt = PaperNameTable.GetPaperNameTable(paperName, oShinryo);
                paperId = pnt.PaperId;
            }

            ReceptElement re = new ReceptElement(pidnum, pname, paperId, 0, 0, oShinryo, oSeikyu, oMethod);
            re.ShuhoHdl = hdl;
            // A positive count marks the element as MultiRece, which SetReceptElementToGrid needs
            // in order to write the suffix again.
            if (hdl > 0)
            {
                re.MultiRece = true;
            }

            return re;
        }

        /// <summary>
        /// データグリッドへのセットが可能か、手入力の値に頼って判断する
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool IsReadyToCheck(int rowIndex)
        {
            if (this.dgvKanjaShitei[COL_SHITEI_PIDNUM, rowIndex].Value == null)
            {
                return false;
            }

            string pidnum = this.dgvKanjaShitei[COL_SHITEI_PIDNUM, rowIndex].Value.ToString();
            if (pidnum == null || pidnum.Length == 0)
            {
                return false;
            }

            if (this.dgvKanjaShitei[COL_SHITEI_METHOD, rowIndex].Value == null)
            {
                return false;
            }

            string method = this.dgvKanjaShitei[COL_SHITEI_METHOD, rowIndex].Value.ToString();
            if (method == null || method.Length == 0)
            {
                return false;
            }

            
            ReceptOutMethod rom = ReceptOutMethod.MakeFromString(method);
            if (rom == ReceptOutMethod.TSUKI_OKURE || rom == ReceptOutMethod.HENREI)
            {
                string shinryoTsuki = (string)this.dgvKanjaShitei[COL_SHITEI_SHINRYO, rowIndex].Value;
                if (shinryoTsuki == null || shinryoTsuki.Length == 0)
                {
                    return false;
                }
            }
            if (rom == ReceptOutMethod.TSUKI_OKURI)
            {
                string seikyuTsuki = (string)this.dgvKanjaShitei[COL_SHITEI_SEIKYU, rowIndex].Value;
                if (seikyuTsuki == null || seikyuTsuki.Length == 0)
                {
                    return false;
                }
            }

            return true;
        }

        private void SetReceptElementToGrid(DataGridView dgv, int rowIdx, ReceptElement element)
        {
            // Works as the inverse of GetReceptElement. It does nothing for a null element or for
            // any grid other than dgvKanjaShitei.
            if (element == null)
            {
                return;
            }

            if (dgv == dgvKanjaShitei)
            {
                this.dgvKanjaShitei[COL_SHITEI_PIDNUM, rowIdx].Value = element.Pidnum;
                this.dgvKanjaShitei[COL_SHITEI_PNAME, rowIdx].Value = element.Pname;
                this.dgvKanjaShitei[COL_SHITEI_METHOD, rowIdx].Value = element.Method.ToString();
                // PaperId 0 means no paper and empties the paper cell.
                if (element.PaperId != 0)
                {
                    PaperNameTable pnt = PaperNameTable.GetPaperNameTable(element.PaperId, element.ShinryoTsuki);
                    this.dgvKanjaShitei[COL_SHITEI_PAPERNAME, rowIdx].Value = pnt.PaperName;
                    // The [count] suffix is written only when ShuhoHdl is positive and MultiRece
                    // is set, matching the parse in GetReceptElement.
                    if (element.ShuhoHdl > 0 && element.MultiRece)
                    {
                        dgvKanjaShitei[COL_SHITEI_PAPERNAME, rowIdx].Value = pnt.PaperName + "[" + element.ShuhoHdl.ToString() + "]";
                    }
                }
                else
                {
                    this.dgvKanjaShitei[COL_SHITEI_PAPERNAME, rowIdx].Value = null;
                }

                // 最終計算日
                // あるかどうか分からないから、一回nullをセットしちゃう
                this.dgvKanjaShitei[COL_SHITEI_LASTCALC, rowIdx].Value = null;
                // The last calculation time is shown only for elements with KeisanzumiSeisan, in
                // either mode. Any other mode always leaves it empty.
                if ((mode == UCYoushiList.Mode.FDMO && element.KeisanzumiSeisan)
                    || (mode == UCYoushiList.Mode.KAMI && element.KeisanzumiSeisan))
                {
                    this.dgvKanjaShitei[COL_SHITEI_LASTCALC, rowIdx].Value = element.LastCalcDate.ToString("yyyy-MM-dd HH:mm:ss");
                }

                // 紙/電算の計算済マーク
                string strKanjaType = null;
                // In KAMI mode a settled element is marked 紙. In FDMO mode it is 紙 without
                // KeisanzumiDensan and 電算 with it. Every other case, an unsettled element
                // included, clears the mark.
                if (mode == UCYoushiList.Mode.KAMI)
                {
                    if (element.KeisanzumiSeisan)
                        strKanjaType = "紙";
                }
                else if (mode == UCYoushiList.Mode.FDMO)
                {
                    if (element.KeisanzumiSeisan && !element.KeisanzumiDensan)
                        strKanjaType = "紙";
                    else if (element.KeisanzumiSeisan && element.KeisanzumiDensan)
                        strKanjaType = "電算";
                }
                this.dgvKanjaShitei[COL_SHITEI_KAMIDENSAN, rowIdx].Value = strKanjaType;

                //データを画面に写す
                this.dgvKanjaShitei[COL_SHITEI_SHINRYO, rowIdx].Value = element.ShinryoTsuki.StrSeireki;
                // A null billing month, or one with a zero year or month, leaves the cell as it
                // was rather than clearing it.
                if (element.SeikyuTsuki != null && element.SeikyuTsuki.YearFrom1900 != 0 && element.SeikyuTsuki.Month != 0)
                {
                    if (Funcs.UseSeikyuNextMonth)
                        this.dgvKanjaShitei[COL_SHITEI_SEIKYU, rowIdx].Value = element.SeikyuTsuki.NextMonth().StrSeireki;
                    else
                        this.dgvKanjaShitei[COL_SHITEI_SEIKYU, rowIdx].Value = element.SeikyuTsuki.StrSeireki;
                }

            }
        }

        private void ChangeEditStatus(int rowIdx)
        {
            // A null method changes no locks.
            string method = (string)this.dgvKanjaShitei[COL_SHITEI_METHOD, rowIdx].Value;
            if (method != null)
            {
                ReceptOutMethod m = ReceptOutMethod.MakeFromString(method);
                // The treatment month is editable only for TSUKI_OKURE, HENREI, SABUN and
                // HENREI_SABUN. The billing month is locked only for TOUGETSU, whose months
                // AutoInput always fills.
                if (m == ReceptOutMethod.TSUKI_OKURE || m == ReceptOutMethod.HENREI || m == ReceptOutMethod.SABUN || m == ReceptOutMethod.HENREI_SABUN)
                    this.SetCellReadOnly(COL_SHITEI_SHINRYO, rowIdx, false);
                else
                    this.SetCellReadOnly(COL_SHITEI_SHINRYO, rowIdx, true);

                if (m == ReceptOutMethod.TOUGETSU)
                    this.SetCellReadOnly(COL_SHITEI_SEIKYU, rowIdx, true);
                else
                    this.SetCellReadOnly(COL_SHITEI_SEIKYU, rowIdx, false);
            }
        }

        private void KanjaShiteiInsert(ReceptElement re, int rowIndex, bool useInvoke)
        {
            // When posting is asked for, or the call is off the UI thread, the call re-posts
            // itself through BeginInvoke with useInvoke false, and the posted call does the work.
            if (useInvoke || this.dgvKanjaShitei.InvokeRequired)
            {
                InsertDelegate dele = KanjaShiteiInsert;
                object[] param = new object[3] { re, rowIndex, false };
                this.BeginInvoke(dele, param);
                return;
            }

            // An existing row with the same patient, paper id, treatment month and count makes the
            // insert do nothing. Method and billing month are not compared.
            for (int i = 0; i < dgvKanjaShitei.Rows.Count; i++)
            {
                ReceptElement checkRe = this.GetReceptElement(i);
                if (checkRe != null && re.Pidnum == checkRe.Pidnum
                    && re.PaperId == checkRe.PaperId
                    && re.ShinryoTsuki == checkRe.ShinryoTsuki && re.ShuhoHdl == checkRe.ShuhoHdl)
                {
                    return;
                }
            }

            // A failed insert is shown in a message box instead of being thrown to the caller.
            try
            {
                this.dgvKanjaShitei.Rows.Insert(rowIndex);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            // The settlement check runs before writing, so the new row's last-calculation time and
            // paper mark come from settlement data.
            Funcs.CheckKeisanzumiInSeisanDbf(new List<ReceptElement>(new ReceptElement[] { re }));
            SetReceptElementToGrid(this.dgvKanjaShitei, rowIndex, re);
        }

        private bool CheckShinryoTsukiChanged(int rowIdx)
        {
            // A row with no element, or no method, always passes.
            ReceptElement re = GetReceptElement(rowIdx);
            if (re == null)
            {
                return false;
            }

            string method = (string)this.dgvKanjaShitei[COL_SHITEI_METHOD, rowIdx].Value;
            if (method == null)
            {
                return false;
            }

            ReceptOutMethod m = ReceptOutMethod.MakeFromString(method);
            // methodBeforeEdit was captured by CellValidating for the same cell edit.
            ReceptOutMethod before = ReceptOutMethod.MakeFromString(this.methodBeforeEdit);
            bool shinryoTsukiChanged = false;
            // Switching between the current-month kind (TOUGETSU or TSUKI_OKURI) and the late or
            // returned kind would move the treatment month. Such a switch returns true, and the
            // caller puts the old method back.
            if (before == ReceptOutMethod.TOUGETSU || before == ReceptOutMethod.TSUKI_OKURI)
            {
                // Example: TOUGETSU to HENREI is refused, while TOUGETSU to TSUKI_OKURI passes.
                // Any change from or to SABUN also passes, since SABUN is in neither group.
                if (m == ReceptOutMethod.TSUKI_OKURE || m == ReceptOutMethod.HENREI || m == ReceptOutMethod.HENREI_SABUN)
                {
                    shinryoTsukiChanged = true;
                }
            }
            else if (before == ReceptOutMethod.TSUKI_OKURE || before == ReceptOutMethod.HENREI || before == ReceptOutMethod.HENREI_SABUN)
            {
                if (m == ReceptOutMethod.TOUGETSU || m == ReceptOutMethod.TSUKI_OKURI)
                {
                    shinryoTsukiChanged = true;
                }
            }

            if (shinryoTsukiChanged)
            {
                string msg = string.Format("{0}から{1}への変更は、診療年月が変わるため行えません。", before.ToString(), m.ToString());
                MessageBox.Show(msg);
                return true;
            }

            return false;
        }
        #endregion Kanjashitei Event
        #region 計算済チェック

        /// <summary>
        /// 患者一覧を取得
        /// </summary>
        /// <param name="bCheckOnly"></param>
        /// <returns></returns>
        public IEnumerable<ReceptElement> GetKanjaList(bool bCheckOnly)
        {
            // Collects elements from all rows, or from ticked rows only when bCheckOnly is set. It
            // then adds the elements selected in fsm and, in FDMO mode with KenBango 19, a copy
            // after each element whose paper id is in either Yamanashi list.
            var ret = new List<ReceptElement>();

            for (int r = 0; r < dgvKanjaShitei.Rows.Count; r++)
            {
                bool bChecked = false;
                // A null checkbox counts as unticked.
                if (dgvKanjaShitei[0, r].Value != null)
                    bChecked = (bool)dgvKanjaShitei[0, r].Value;

                if (bCheckOnly && !bChecked)
                    continue;

                ReceptElement re = GetReceptElement(r);
                if (re != null)
                {
                    ret.Add(re);
                }
            }

            // 確認画面で選択されたものも返す
            if (fsm != null)
            {
                foreach (var r in fsm.SelectedElements())
                {
                    ret.Add(r);
                }
            }

            // 山梨の用紙は複写分のレセプトを追加する
            if (mode == UCYoushiList.Mode.FDMO && FileTable.GetInstance().KenBango == 19)
            {
                var yamanashiPaperId = new List<int>();
                yamanashiPaperId.AddRange(Funcs.GetPaperIdList(YoushiKind.KOKUHO_YAMANASHI));
                yamanashiPaperId.AddRange(Funcs.GetPaperIdList(YoushiKind.SHAHO_YAMANASHI));
                // i steps past each inserted copy, so a copy is never tested again. Example: for
                // [A, B] with only A listed, A' goes to index 1, i moves to 1, and the loop step
                // reaches B at 2.
                for (int i = 0; i < ret.Count; i++)
                {
                    if (yamanashiPaperId.Contains(ret[i].PaperId))
                    {
                        var re = (ReceptElement)ret[i].Clone();
                        re.ChangeYamanashi();
                        ret.Insert(i + 1, re);
                        i++;
                    }
                }
            }

            // ソートする
            ret.Sort((ReceptElement l, ReceptElement r) =>
            {
                // Sort order is treatment month, billing month, method number, originals before
                // Yamanashi copies, paper id, then patient number. btnCheckPaper_Click relies on
                // rows with the same pair of months being next to each other.
                if (l.ShinryoTsuki < r.ShinryoTsuki) return -1;
                if (l.ShinryoTsuki > r.ShinryoTsuki) return 1;
                if (l.SeikyuTsuki < r.SeikyuTsuki) return -1;
                if (l.SeikyuTsuki > r.SeikyuTsuki) return 1;
                if (l.Method != r.Method) return l.Method.IntValue() - r.Method.IntValue();
                if (l.IsYamanashiFukusha != r.IsYamanashiFukusha)
                    return l.IsYamanashiFukusha ? 1 : -1;
                if (l.PaperId != r.PaperId) return l.PaperId - r.PaperId;
                return l.Pidnum - r.Pidnum;
            });

            return ret.ToArray();

        }
        /// <summary>
        /// 選択されていない患者一覧を取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ReceptElement> GetKanjaListNotSelected()
        {
            // Takes unticked rows only. There are no fsm or Yamanashi additions and no sorting;
            // both calculated-status checks run on the list before it is returned.
            var ret = new List<ReceptElement>();

            for (int r = 0; r < dgvKanjaShitei.Rows.Count; r++)
            {
                bool bChecked = false;
                if (dgvKanjaShitei[0, r].Value != null)
                    bChecked = (bool)dgvKanjaShitei[0, r].Value;

                if (bChecked)
                    continue;

                ReceptElement re = GetReceptElement(r);
                if (re != null)
                {
                    ret.Add(re);
                }
            }

            Funcs.CheckKeisanzumiInSeisanDbf(ret);
            Funcs.CheckKeisanzumiInDensanDbf(ret);

            return ret;
        }

        /// <summary>
        /// 個別の各レセプトのチェックを行います。
        /// </summary>
        public void UpdateReceptKensuuKobetu(bool bCheckOnly)
        {
            // The checked list is written back to matching rows, so the marks and times in the
            // grid come from these checks.
            IEnumerable<ReceptElement> roul = this.CheckKeisanzumiKobetu(bCheckOnly);
            this.UpdateKanjaList(bCheckOnly, roul);
        }

        /// <summary>
        /// 個別との紐付け
        /// </summary>
        private void UpdateKanjaList(bool bCheckOnly, IEnumerable<ReceptElement> list)
        {
            // Each element is written to the first row whose element has the same patient, paper
            // id, method and both months. With bCheckOnly, unticked rows are not candidates. An
            // element that matches no row changes nothing.
            foreach (ReceptElement re in list)
            {
                for (int r = 0; r < dgvKanjaShitei.Rows.Count; r++)
                {
                    if (bCheckOnly &&
                        (dgvKanjaShitei[0, r].Value == null || !((bool)dgvKanjaShitei[0, r].Value)))
                    {
                        continue;
                    }

                    ReceptElement re2 = GetReceptElement(r);
                    if (re2 != null &&
                        re2.Pidnum == re.Pidnum &&
                        re2.PaperId == re.PaperId &&
                        re2.Method == re.Method &&
                        re2.ShinryoTsuki == re.ShinryoTsuki &&
                        re2.SeikyuTsuki == re.SeikyuTsuki)
                    {
                        SetReceptElementToGrid(dgvKanjaShitei, r, re);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 患者個別欄をチェック
        /// </summary>
        /// <param name="bCheckOnly"></param>
        private IEnumerable<ReceptElement> CheckKeisanzumiKobetu(bool bCheckOnly)
        {
            // The same sequence goes through both checks and is then returned to the caller.
            IEnumerable<ReceptElement> list = GetKanjaList(bCheckOnly);
            Funcs.CheckKeisanzumiInSeisanDbf(list);
            Funcs.CheckKeisanzumiInDensanDbf(list);

            return list;
        }

        #endregion 計算済チェック
        #region 患者指定編集機能

        /// <summary>
        /// 右クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvKanjaShitei_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, placed at the click point in grid coordinates.
            if (e.Button == MouseButtons.Right)
            {
                this.cmsList.Show(dgvKanjaShitei, e.Location);     // クリック位置にContextMenuStripを表示
            }
        }

        public void PastePersonList()
        {
            var cd = Clipboard.GetDataObject();
            // Only text on the clipboard is used; any other format does nothing.
            if (cd.GetDataPresent(DataFormats.Text))
            {
                var personList = (string)cd.GetData(DataFormats.Text);

                this.PopupKanjaBatch(personList);
            }
        }

        private void tsPaste_Click(object sender, EventArgs e)
        {
            this.PastePersonList();
        }

        /// <summary>
        /// 一括入力キャッチ
        /// </summary>
        private void dgvKanjaShitei_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is read; DragEnter allows the drop only for an existing
            // .txt file.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            var dropDoc = files[0];

            string strPersonList = null;
            // Lines are read with Encoding.Default and joined with "\n". An empty file leaves
            // strPersonList null.
            using (StreamReader reader = new StreamReader(dropDoc, Encoding.Default))
            {
                string s2;
                while ((s2 = reader.ReadLine()) != null)
                {
                    strPersonList = strPersonList + s2 + "\n";
                }
            }


            PopupKanjaBatch(strPersonList);
        }


        /// <summary>
        /// 選択リストを表示する
        /// </summary>
        /// <param name="strPersonList"></param>
        public void PopupKanjaBatch(string strPersonList)
        {
            // Funcs.ReadPersonList turns the text into patient numbers. With none, no dialog is
            // shown.
            int[] pidArray = Funcs.ReadPersonList(strPersonList);
            if (pidArray.GetLength(0) > 0)
            {
                using (FormKanjaBatch fkb = new FormKanjaBatch(pidArray, this.keisanTsuki, mode == UCYoushiList.Mode.FDMO))
                {
                // Cancelling adds nothing. After OK, each receipt from the dialog is appended as a
                // new row, with no duplicate check.
                if (fkb.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                
                foreach (ReceptElement re in fkb.Recepts)
                {
                    // Rows.Add returns the index of the added row, which the write below uses.
                    int index = this.dgvKanjaShitei.Rows.Add();
                    SetReceptElementToGrid(dgvKanjaShitei, index, re);
                }
                }
            }
        }

        /// <summary>
        /// 当月、月遅れ以外について抽出します。
        /// </summary>
        /// <returns></returns>
        public ReceptElement[] GetTougetuIgaiElement()
        {
            List<ReceptElement> retList = new List<ReceptElement>();
            // Collects rows whose method is not TOUGETSU, skipping TSUKI_OKURI rows whose
            // treatment month equals the calculation month. Rows without a method or an element
            // are left out, and the select checkbox is not read.
            for (int i = 0; i < this.dgvKanjaShitei.Rows.Count; i++)
            {
                string strMethod = null;
                ReceptOutMethod method = null;
                if (this.dgvKanjaShitei[COL_SHITEI_METHOD, i].Value != null)
                {
                    strMethod = (string)this.dgvKanjaShitei[COL_SHITEI_METHOD, i].Value;
                    method = ReceptOutMethod.MakeFromString(strMethod);
                }

                if (method != null && method != ReceptOutMethod.TOUGETSU)
                {
                    ReceptElement re = GetReceptElement(i);
                    if (re != null)
                    {
                        // This empty branch is the skip for same-month TSUKI_OKURI rows.
                        if (method == ReceptOutMethod.TSUKI_OKURI && re.ShinryoTsuki == keisanTsuki)
                        {
                        }
                        else
                        {
                            retList.Add(re);
                        }
                    }
                }
            }
            // Both calculated-status checks run on the collected list before it is returned.
            Funcs.CheckKeisanzumiInSeisanDbf(retList);
            Funcs.CheckKeisanzumiInDensanDbf(retList);

            return retList.ToArray();
        }

        private void ProcessPaperIdToKobetuItem(PersonList pr)
        {
            // 同じ患者のレセプトはあってはいけないから、そのチェック。
            // チェックが終わった時に、レセプトとPaperIdが合わないものが出てきた時は、
            // 他にないかを探してみて、重複するレセプトならば削除、そうでないならば
            // 個別グリッドに追加する。
            List<DataGridViewRow> arrTrueMember = new List<DataGridViewRow>();
            List<DataGridViewRow> arrDelete = new List<DataGridViewRow>();

            for (int ri = 0; ri < dgvKanjaShitei.Rows.Count; ri++)
            {
                ReceptElement be = GetReceptElement(ri);
                if (be == null)
                {
                    continue;
                }

                // Each row that has an element is compared with the elements of the first k grid
                // rows, k being the number of rows kept so far. Matches are only collected here
                // and removed after the scan, so row indexes stay valid while it runs.
                for (int i = 0; i < arrTrueMember.Count; i++)
                {
                    ReceptElement bemember = GetReceptElement(i);
                    if (be.CompareTo(bemember) == 0)
                    {
                        arrDelete.Add(dgvKanjaShitei.Rows[ri]);
                    }
                }

                arrTrueMember.Add(dgvKanjaShitei.Rows[ri]);
            }

            foreach (DataGridViewRow r in arrDelete)
            {
                // IndexOf skips a row that is already gone, as when one row was collected more
                // than once.
                if (dgvKanjaShitei.Rows.IndexOf(r) >= 0)
                {
                    dgvKanjaShitei.Rows.Remove(r);
                }
            }

            // 各レセプトの用紙を振り分ける
            for (int ri = 0; ri < dgvKanjaShitei.Rows.Count; ri++)
            {
                ReceptElement re = GetReceptElement(ri);
                if (re == null)
                {
                    continue;
                }

                // pr decides the paper ids for the row's element and may return several elements
                // for one row.
                ReceptElement[] element = pr.ProcessReceptElement(re, mode == UCYoushiList.Mode.FDMO);
                for (int i = 0; i < element.Length; i++)
                {
                    bool bCheckMultiRece = false;
                    // A returned element equal to some row's element with MultiRece set only flags
                    // the element built from that row. One without MultiRece takes its paper id
                    // and counts as already present, which ends the scan.
                    for (int j = 0; j < dgvKanjaShitei.Rows.Count; j++)
                    {
                        ReceptElement mikanjaRe = GetReceptElement(j);
                        if (mikanjaRe != null && mikanjaRe.CompareTo(element[i]) == 0)
                        {
                            //複数用紙を検知した場合、元の個別グリッドのレセプト情報にフラグを立てる
                            if (element[i].MultiRece)
                            {
                                mikanjaRe.MultiRece = true;
                            }
                            else
                            {
                                mikanjaRe.PaperId = element[i].PaperId;
                                bCheckMultiRece = true;
                                break;
                            }
                        }
                    }

                    // An element not found in the grid is written. The first overwrites row ri and
                    // later ones are inserted below it; ri advances so the outer loop does not
                    // process the inserted rows again. useInvoke false inserts at once on the UI
                    // thread.
                    if (!bCheckMultiRece)
                    {
                        if (i == 0)
                        {
                            SetReceptElementToGrid(dgvKanjaShitei, ri, element[i]);
                        }
                        else
                        {
                            ri++;
                            KanjaShiteiInsert(element[i], ri, false);
                            SetReceptElementToGrid(dgvKanjaShitei, ri, element[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 個別欄を再度検索するボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckPaper_Click(object sender, EventArgs e)
        {
            //同じ請求月・診療月の患者個別欄をまとめて、
            // 用紙をそれぞれに分配する

            List<ReceptElement> arrKanjaShitei = new List<ReceptElement>(GetKanjaList(false));

            // GetKanjaList sorts by treatment month and then billing month, so rows that share
            // both months form runs. Each run's distinct patient numbers go to
            // GetuTmp.MakeGetuTmp, Funcs.StartHnmain and UCYoushiList.MakeKanjaListWithHnmain. A
            // HokenNdxReader for the run's treatment month then assigns paper ids through
            // ProcessPaperIdToKobetuItem.
            if (arrKanjaShitei.Count > 0)
            {
                ReceptElement bre = arrKanjaShitei[0];
                List<int> pidlist = new List<int>();

                GetuTmp getuTmp = new GetuTmp();
                foreach (ReceptElement gutre in arrKanjaShitei)
                {
                    // A run is processed when the next element's months differ. bre is still the
                    // last element of the run, so its method is passed for the whole run. Example:
                    // elements with months (A, B), (A, B), (C, B) process the first two patients
                    // when the third arrives, and the third after the loop.
                    if (!bre.SeikyuTsuki.Equals(gutre.SeikyuTsuki) ||
                        !bre.ShinryoTsuki.Equals(gutre.ShinryoTsuki))
                    {
                        //請求年月または診療年月が変わった場合

                        getuTmp.MakeGetuTmp(bre.ShinryoTsuki, bre.SeikyuTsuki, bre.Method, GetuTmp.HnmainMode.ChokusetuShitei, pidlist);
                        Funcs.StartHnmain(false);
                        UCYoushiList.MakeKanjaListWithHnmain();

                        PersonList persons = new HokenNdxReader(bre.ShinryoTsuki);
                        ProcessPaperIdToKobetuItem(persons);
                        pidlist.Clear();
                    }

                    bre = gutre;
                    // Each patient number is collected once per run.
                    if (!pidlist.Contains(gutre.Pidnum))
                    {
                        pidlist.Add(gutre.Pidnum);
                    }
                }

                // The last run is always processed here, because the loop processes a run only on
                // a change.
                getuTmp.MakeGetuTmp(bre.ShinryoTsuki, bre.SeikyuTsuki, bre.Method, GetuTmp.HnmainMode.ChokusetuShitei, pidlist);
                Funcs.StartHnmain(false);
                UCYoushiList.MakeKanjaListWithHnmain();

                PersonList persons2 = new HokenNdxReader(bre.ShinryoTsuki);

                List<ReceptElement> lre = new List<ReceptElement>(persons2.GetReceptElement());

                ProcessPaperIdToKobetuItem(persons2);
                // Finally every row is checked again and rewritten with its calculated status.
                UpdateReceptKensuuKobetu(false);
            }
        }

        private void btnSelectAll2_Click(object sender, System.EventArgs e)
        {
            // Count - 1 leaves out the trailing new-entry row that the grid keeps while users may
            // add rows.
            for (int i = 0; i < this.dgvKanjaShitei.Rows.Count - 1; i++)
            {
                this.dgvKanjaShitei[COL_SHITEI_SELECT, i].Value = true;
            }
        }

        private void btnDeselectAll2_Click(object sender, System.EventArgs e)
        {
            // Same range as select all, so the new-entry row keeps an empty checkbox.
            for (int i = 0; i < this.dgvKanjaShitei.Rows.Count - 1; i++)
            {
                this.dgvKanjaShitei[COL_SHITEI_SELECT, i].Value = false;
            }
        }
        #endregion 保険者検索機能

        /// <summary>
        /// 請求月のまとめて指定処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSeikyuShitei_Click(object sender, EventArgs e)
        {
            List<int> indexList = new List<int>();
            // Several selected cells in one row count only once.
            foreach (DataGridViewCell dgvc in this.dgvKanjaShitei.SelectedCells)
            {
                int i = dgvc.RowIndex;
                if (!indexList.Contains(i))
                {
                    indexList.Add(i);
                }
            }

            using (FormSeikyuMonthShitei fsms = new FormSeikyuMonthShitei())
            {
            // Only rows that yield an element are listed. Each list row's Tag holds its grid row
            // index, which is read back after OK.
            foreach (int i in indexList)
            {
                ReceptElement re = GetReceptElement(i);
                if (re != null)
                {
                    int index = fsms.dgvList.Rows.Add();
                    fsms.dgvList.Rows[index].Cells["Pidnum"].Value = re.Pidnum;
                    fsms.dgvList.Rows[index].Cells["Pname"].Value = re.Pname;
                    fsms.dgvList.Rows[index].Cells["ShinryoMonth"].Value = re.ShinryoTsuki.StrSeireki;
                    fsms.dgvList.Rows[index].Cells["PaperName"].Value = PaperNameTable.GetPaperNameTable(re.PaperId, re.ShinryoTsuki)?.PaperName;
                    fsms.dgvList.Rows[index].Tag = i;
                }
            }

            // With nothing listed, the dialog is not shown.
            if (fsms.dgvList.Rows.Count == 0)
            {
                return;
            }

            if (fsms.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            DRSTsuki seikyuMonth = fsms.SeikyuMonth;
            for (int ri = 0; ri < fsms.dgvList.Rows.Count; ri++)
            {
                int i = (int)fsms.dgvList.Rows[ri].Tag;
                string strSeikyuMonth;
                // MITEI_TSUKI is written as an empty cell, which GetReceptElement accepts only for
                // TSUKI_OKURI. Other months are shown with the same NextMonth shift that
                // SetReceptElementToGrid uses.
                if (seikyuMonth == DRSTsuki.MITEI_TSUKI)
                {
                    strSeikyuMonth = "";
                }
                else
                {
                    if (Funcs.UseSeikyuNextMonth)
                        strSeikyuMonth = seikyuMonth.NextMonth().StrSeireki;
                    else
                        strSeikyuMonth = seikyuMonth.StrSeireki;
                }
                // The element is read before the billing cell is overwritten, so re still holds
                // the old billing month for the comparisons below.
                ReceptElement re = GetReceptElement(i);
                this.dgvKanjaShitei[COL_SHITEI_SEIKYU, i].Value = strSeikyuMonth;

                if (re != null)
                {
                    //指定情報をGrid列に反映し、再描画する
                    if (re.SeikyuTsuki != seikyuMonth)
                    {
                        // The method follows the new month. A TSUKI_OKURI row whose new billing
                        // month equals its treatment month becomes TOUGETSU. A TOUGETSU row billed
                        // in its treatment month becomes TSUKI_OKURI when moved to another month.
                        if (re.ShinryoTsuki == seikyuMonth)
                        {
                            //月送り→当月
                            if (re.Method == ReceptOutMethod.TSUKI_OKURI)
                            {
                                re.Method = ReceptOutMethod.TOUGETSU;
                                dgvKanjaShitei.Rows[i].Cells[COL_SHITEI_METHOD].Value = re.Method.ToString();
                            }
                        }
                        else
                        {
                            if (re.ShinryoTsuki == re.SeikyuTsuki)
                            {
                                //当月→月送り
                                if (re.Method == ReceptOutMethod.TOUGETSU)
                                {
                                    re.Method = ReceptOutMethod.TSUKI_OKURI;
                                    dgvKanjaShitei.Rows[i].Cells[COL_SHITEI_METHOD].Value = re.Method.ToString();
                                }
                            }
                        }

                        // A changed billing month empties the last-calculation time and the paper
                        // mark, as CellValidated does for an edited row.
                        if (re.SeikyuTsuki != seikyuMonth)
                        {
                            re.LastCalcDate = new DateTime(1970, 1, 1);
                            this.dgvKanjaShitei[COL_SHITEI_LASTCALC, i].Value = null;
                            this.dgvKanjaShitei[COL_SHITEI_KAMIDENSAN, i].Value = null;
                        }
                        re.SeikyuTsuki = seikyuMonth;
                    }
                }

            }
            }
        }

        public void Clear()
        {
            this.dgvKanjaShitei.Rows.Clear();
        }

        /// <summary>
        /// 月遅れ・月送りレセプトを患者個別欄に追加
        /// </summary>
        public void AutoListUpKanja()
        {
            // エラーかどうかを判定
            bool bError = false;

            // Each Funcs query is wrapped in G_ps ProcessStart and ProcessEnd calls, with log
            // lines holding the current time. Late and forwarded receipts are always listed;
            // current-month paper-only receipts are listed only in FDMO mode.
            try
            {
                // 月遅れ・月送り
                Funcs.G_ps.ProcessStart("CheckTsukiokureOkuriInSeisanDbf");
                Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " CheckTsukiokureOkuriInSeisanDbf before");

                ReceptElement[] tsukiokureOkuri = Funcs.CheckTsukiokureOkuriInSeisanDbf(keisanTsuki);

                Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " CheckTsukiokureOkuriInSeisanDbf after");
                Funcs.G_ps.ProcessEnd("CheckTsukiokureOkuriInSeisanDbf");

                // 当月の紙のみ
                Funcs.G_ps.ProcessStart("CheckTougetsuKamiOnlyList");
                Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " CheckTougetsuKamiOnlyList before");

                ReceptElement[] tougetsuKami = Funcs.CheckTougetsuKamiOnlyList(keisanTsuki);

                Funcs.G_ps.WriteLogLine(DateTime.Now.ToString() + " CheckTougetsuKamiOnlyList after");
                Funcs.G_ps.ProcessEnd("CheckTougetsuKamiOnlyList");


                List<ReceptElement> lstArray = new List<ReceptElement>();
                lstArray.AddRange(tsukiokureOkuri);
                if (mode == UCYoushiList.Mode.FDMO)
                {
                    lstArray.AddRange(tougetsuKami);
                }

                foreach (ReceptElement re in lstArray)
                {
                    // Outside FDMO every element is added. In FDMO, elements of kind OTHER or
                    // SHUSSAN_IKUJI are left out.
                    if (mode != UCYoushiList.Mode.FDMO ||
                            (Funcs.GetYoushiKind(re.PaperId, re.ShinryoTsuki) != YoushiKind.OTHER &&
                                Funcs.GetYoushiKind(re.PaperId, re.ShinryoTsuki) != YoushiKind.SHUSSAN_IKUJI))
                    {
                        int index = this.dgvKanjaShitei.Rows.Add();
                        // The method is written first because ChangeEditStatus reads it from the
                        // cell to lock the month cells.
                        this.dgvKanjaShitei[COL_SHITEI_METHOD, index].Value = re.Method.ToString();
                        try
                        {
                            ChangeEditStatus(index);
                            SetReceptElementToGrid(dgvKanjaShitei, index, re);
                        }
                        catch
                        {
                            // A row that fails to fill is removed. The flag leads to one message
                            // after the loop instead of one per row.
                            this.dgvKanjaShitei.Rows.RemoveAt(index);
                            bError = true;
                        }
                    }
                }
            }
            catch
            {
                // A failure in either query ends in the same single message.
                bError = true;
            }

            if (bError)
            {
                MessageBox.Show("月遅れ・月送りレセプトを患者個別欄に追加する際にエラーが発生しました。" +
                        "月遅れ・月送りレセプトが表示されていない可能性があります。");
            }
        }

        public ReceptElement[] GetAllElement()
        {
            List<ReceptElement> retList = new List<ReceptElement>();

            // EndEdit commits a cell still being edited, so a tick just clicked is counted. Only
            // ticked rows with an element are returned, and no calculated-status checks run.
            dgvKanjaShitei.EndEdit();

            for (int i = 0; i < this.dgvKanjaShitei.Rows.Count; i++)
            {
                if (dgvKanjaShitei[0, i].Value != null && (bool)dgvKanjaShitei[0, i].Value)
                {
                    ReceptElement re = GetReceptElement(i);
                    if (re != null)
                    {
                        retList.Add(re);
                    }
                }
            }

            return retList.ToArray();
        }

        /// <summary>
        /// 紙/電算種類別にチェックボックスをチェックします
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="bCheck"></param>
        public void CheckByYoushiKind(YoushiKind kind, bool bCheck)
        {
            for (int i = 0; i < this.dgvKanjaShitei.Rows.Count; i++)
            {
                ReceptElement re = GetReceptElement(i);
                // Only rows whose element has the given kind and has KeisanzumiDensan set are
                // ticked or unticked; other rows keep their state.
                if (re != null && re.Kind == kind && re.KeisanzumiDensan)
                {
                    this.dgvKanjaShitei[0, i].Value = bCheck;
                }
            }
        }

        private void dgvKanjaShitei_DragEnter(object sender, DragEventArgs e)
        {
            // The drop is offered only when the first item is an existing .txt file. Otherwise
            // Effect keeps its default, which allows no drop.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            var dropDoc = files[0];
            if (!(dropDoc.EndsWith(".txt", StringComparison.CurrentCultureIgnoreCase) && File.Exists(dropDoc)))
                return;

            e.Effect = DragDropEffects.Copy;
        }

        private void dgvKanjaShitei_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling the event shows the exception text instead of the grid's default error
            // dialog.
            MessageBox.Show(e.Exception.ToString());
        }

        private void dgvKanjaShitei_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == COL_SHITEI_METHOD)
            {
                // One click on a method cell starts editing and opens the combo list. On a locked
                // cell no editing control appears, and nothing opens.
                dgvKanjaShitei.BeginEdit(false);
                var comboBox = dgvKanjaShitei.EditingControl as DataGridViewComboBoxEditingControl;
                if (comboBox != null)
                    comboBox.DroppedDown = true;
            }
        }

        private void tsBatchInput_Click(object sender, EventArgs e)
        {
            // Works like PopupKanjaBatch, but opens the dialog with no patient numbers filled in.
            using (FormKanjaBatch fkb = new FormKanjaBatch(new int[0], this.keisanTsuki, mode == UCYoushiList.Mode.FDMO))
            {
            if (fkb.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            foreach (ReceptElement re in fkb.Recepts)
            {
                int index = this.dgvKanjaShitei.Rows.Add();
                SetReceptElementToGrid(dgvKanjaShitei, index, re);
            }
            }
        }

        public void SetKobetuWidth()
        {
            // Only the grid's width is set; its height and position stay as they are.
            this.dgvKanjaShitei.Width = this.Width;
        }
    }
}
