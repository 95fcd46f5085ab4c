/*
 * Lets the user choose months in a YYYYMM start-to-end range for a repeat of the month-end
 * calculation, then totals and prints the psychotropic drug administration figures for the whole
 * range. The constructor fills the grid with one row per month, plus a final untagged print row.
 * Each month row stores its YYYYMM in the row Tag and shows its current record count. Clicking
 * start walks the rows in order, so checked recalculations finish before the print row runs.
 * Progress is shown by row colour and status text, repainted with DoEvents because all work runs
 * on the UI thread.
 */
using GetuGamen;
using KouseishinTazaiTouyoLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    public partial class FormPrintKouseishinH28List : Form
    {
        /// <summary>
        /// Shared instance that counts records when the grid is built and again after each
        /// recalculation.
        /// </summary>
        Main kouseishin = new Main();
        /// <summary>
        /// Passed on to both StartHnmain and the month-end options.
        /// </summary>
        private bool bOutHokenTxt = false;
        private int YYYYMMSta = 0;
        private int YYYYMMEnd = 0;

        public FormPrintKouseishinH28List(int YYYYMMSta, int YYYYMMEnd, bool bOutHokenTxt)
        {
            InitializeComponent();
            this.bOutHokenTxt = bOutHokenTxt;
            this.YYYYMMSta = YYYYMMSta;
            this.YYYYMMEnd = YYYYMMEnd;
            // i runs over YYYYMM values, and month 13 jumps to January of the next year, so 201612
            // goes to 201613 and then to 201701. The loop test runs before the jump, so an end of
            // 201612 stops at 201613 without adding a row.
            for (int i = YYYYMMSta; i <= YYYYMMEnd; i++)
            {
                if (i % 100 == 13)
                {
                    i = ((i / 100) + 1) * 100 + 1;
                }
                int kensuu = kouseishin.CountTazaiRecord(i, 0);
                // A count of -1 is shown as 0.
                if (kensuu == -1)
                {
                    kensuu = 0;
                }
                string title = string.Format("{0}月 月末計算再計算", i % 100);
                // Months with no counted records start checked for recalculation.
                bool bStatus = kensuu <= 0 ? true : false;
                dgv.Rows.Add(bStatus, title, kensuu);
                // The Tag marks this as a month row and holds the YYYYMM that btnStart_Click reads
                // back.
                dgv.Rows[dgv.Rows.Count - 1].Tag = i;
            }
            // The untagged last row is the print step; its checkbox is locked, and the click
            // handler runs it without reading the checkbox.
            dgv.Rows.Add(true, "集計・印刷", "");
            dgv.Rows[dgv.Rows.Count - 1].Cells[0].ReadOnly = true;
            ColumnKensuu.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        /// <summary>
        /// Collects the paper IDs of the form items read for the month and hands them to
        /// MakePaperIdList.
        /// </summary>
        private void WritePaperIDList(DRSTsuki shinryoTsuki)
        {
            GetuTmp gt = new GetuTmp();
            List<YoushiItem> youshiItems = gt.ReadGetuTmpMaisuu(shinryoTsuki);
            List<int> paperids = new List<int>();
            for (int j = 0; j < youshiItems.Count; j++)
            {
                paperids.Add(youshiItems[j].PaperId);
            }
            gt.MakePaperIdList(paperids.ToArray(), null);
        }

        /// <summary>
        /// Processes every row from top to bottom, synchronously on the UI thread.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            Main kouseishin = new Main();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].DefaultCellStyle.BackColor = Color.OrangeRed;
                dgv.Rows[i].Cells[3].Value = "処理中";
                Application.DoEvents();
                if (dgv.Rows[i].Tag != null)
                {

                    // Unchecked month rows are only marked as done.
                    if ((bool)dgv.Rows[i].Cells[0].Value)
                    {
                        GetuOption o = new GetuOption();
                        o.IsFDMO = true;
                        o.ForceGout = true;
                        o.Youshiki40Mode = 1;
                        o.OutHokenTxt = bOutHokenTxt;
                        //月末計算
                        GetuTmp getuTmp = new GetuTmp();
                        int YYYYMM = (int)dgv.Rows[i].Tag;
                        DRSTsuki drsTsuki = new DRSTsuki(YYYYMM / 100, YYYYMM % 100);
                        // Order matters: the month's temp data is built first, then StartHnmain
                        // runs, then the paper ID list for that month is written, then StartGetu
                        // runs with the form-40 options. The count is read again afterwards so the
                        // grid shows the new total.
                        getuTmp.MakeGetuTmp(drsTsuki, null, 0, GetuTmp.HnmainMode.HajimeKara, null);
                        Funcs.StartHnmain(bOutHokenTxt, true);
                        WritePaperIDList(drsTsuki);
                        Funcs.StartGetu(ReceptOutMethod.TOUGETSU, o);
                        int kensuu = this.kouseishin.CountTazaiRecord(YYYYMM, 0);
                        dgv.Rows[i].Cells[2].Value = kensuu;
                        Application.DoEvents();
                    }
                }
                else
                {
                    //集計
                    kouseishin.PrinterName = DrsIni.Settings.WinAPIPrinterName;
                    // Runs once over the whole range given to the constructor, not only over the
                    // checked months.
                    kouseishin.OutputTazaiTouyoHoukokushoKikan(YYYYMMSta, YYYYMMEnd);
                }
                dgv.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                dgv.Rows[i].Cells[3].Value = "処理完了";
                Application.DoEvents();
            }
            MessageBox.Show("集計・印刷が終了しました");
            this.Close();
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
    }
}
