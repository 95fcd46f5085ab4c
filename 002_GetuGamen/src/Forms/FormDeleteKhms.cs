/*
 * Dialog that deletes one month's records for chosen patients from a khms DBF table, using the
 * PantbObject from Funcs.GetPantb. The delete button parses the year, the month and a
 * comma-separated list of patient numbers. It picks khmsYYMM.dbf if that table opens and falls
 * back to khms.dbf otherwise, then asks for confirmation. For each patient it looks up records by
 * index key and deletes those whose SIMONTH matches the month, then reports how many records it
 * deleted.
 */
using System;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// レセプト電算中間ファイル(khmsYYMM.dbf、なければkhms.dbf)から、指定した月に来院のある
    /// 指定患者のその月(SIMONTH)のレコードを削除します。索引(.ndx)の患者番号キーはkhhdと同じ形式です。
    /// </summary>
    public partial class FormDeleteKhms : Form
    {
        public FormDeleteKhms(DRSTsuki tuki)
        {
            InitializeComponent();
            tbYear.Text = tuki.Year.ToString();
            tbMonth.Text = tuki.Month.ToString();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int year, month;
            // Both fields must parse as integers. No range check is made here.
            if (!int.TryParse(tbYear.Text, out year) || !int.TryParse(tbMonth.Text, out month))
            {
                MessageBox.Show("診療年月に年、月を入力してください。");
                return;
            }
            DRSTsuki tuki = new DRSTsuki(year, month);
            if (tbPidnum.Text.Trim() == "")
            {
                MessageBox.Show("患者番号を入力してください。");
                return;
            }
            // A null or empty list ends the handler here without a message.
            int[] aPidnum = Funcs.ProcessPidList(tbPidnum.Text, tuki);
            if (aPidnum == null || aPidnum.Length == 0)
            {
                return;
            }
            // Two-digit year and month: a year of 2015 with month 3 gives khms1503.
            string basename = String.Format("khms{0:D2}{1:D2}", tuki.Year % 100, tuki.Month);
            PantbObject pantb = Funcs.GetPantb();
            // 月のファイルはテーブル制御がfile.tblの置き場所から探す(GetuMain.NotExistPastKhmsと同じ)
            if (pantb.OpenDB(basename + ".dbf", "") != 0)
            {
                // Any nonzero return from OpenDB counts as failure, and the all-months table is
                // used instead.
                basename = "khms";
            }
            // This first open had no index and only tested whether the table exists; the open
            // below attaches the index.
            pantb.CloseDB();
            if (MessageBox.Show(basename + ".dbfから患者番号" + string.Join(",", Array.ConvertAll(aPidnum, p => p.ToString())) + "のレコードを削除します。よろしいですか？",
                "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The table format decides the key layout used below.
            bool bIsDbase3 = Funcs.IsDbase3DBF(basename + ".dbf");
            if (pantb.OpenDB(basename + ".dbf", basename + ".ndx") != 0)
            {
                MessageBox.Show(basename + ".dbfを開けません。");
                return;
            }
            int nDeleted = 0;
            try
            {
                pantb.AttachIndex(basename + ".ndx");
                foreach (int pidnum in aPidnum)
                {
                    // キーの形式はFuncs._CheckKeisanzumiInDensanDbfと同じ
                    string key;
                    short keyLength;
                    if (bIsDbase3)
                    {
                        // In dBase III format the number is right-aligned in 10 characters, and
                        // each character is written as two hex digits. Example: 123 becomes
                        // 0x20202020202020313233 with length 10.
                        string pid = String.Format("{0,10}", pidnum);
                        key = "0x";
                        for (int i = 0; i < 10; ++i)
                        {
                            key += String.Format("{0:x2}", (int)pid[i]);
                        }
                        keyLength = 10;
                    }
                    else
                    {
                        // In the other format the number is 8 hex digits with length 4, so 123
                        // becomes 0x0000007b.
                        key = String.Format("0x{0:x8}", pidnum);
                        keyLength = 4;
                    }
                    pantb.SetKeyValueAndKeyLength(key, keyLength);
                    // The count that Select returns sets how many records the loop walks, starting
                    // from MoveTop.
                    int cnt = pantb.Select(1);
                    pantb.MoveTop();
                    for (int i = 0; i < cnt; i++)
                    {
                        // khms.dbfは全月を持つので、月はFuncs._CheckKeisanzumiInDensanDbfと同じくSIMONTHで見る
                        int simonth;
                        int.TryParse(PantbObject.GetFieldValue("SIMONTH", pantb.GetFields()), out simonth);
                        // The all-months table keeps other months under the same key, so only
                        // records whose SIMONTH equals tuki.KHHDMonth are deleted. A SIMONTH that
                        // fails to parse counts as 0.
                        if (simonth == tuki.KHHDMonth)
                        {
                            pantb.DeleteObject();
                            nDeleted++;
                        }
                        // MoveNext runs after every record, whether it was deleted or not.
                        pantb.MoveNext();
                    }
                }
            }
            finally
            {
                // Closing in finally releases the table even if a lookup or delete throws.
                pantb.CloseDB();
            }
            MessageBox.Show(nDeleted + "件のレコードを削除しました。");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
