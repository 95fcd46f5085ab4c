/*
 * Drives the month-end jobs of the GetuGamen screen the way a user would, and checks what each job
 * shows and writes. Each test calls OnScreen, which copies the programs into win3 of a fresh DRS
 * folder, opens GetuMain and sets the claim month to 2027-01 on both lists. The test then clicks
 * buttons or menus inside Dialogs, whose timer answers every modal window that opens. Message box
 * texts come back in order, and other windows are handled by the answerers Output, Check and Dpc.
 * The asserts read grid cells through Find and Row, and read files such as gout.txt, getugamen.err
 * and the written claim files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GetuGamen.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The month-end jobs of 002 GetuGamen, each started as its menu or button starts it, on a fresh
    /// copy of the sample DRS folder with the programs the screen runs beside it in win3. Dialogs
    /// the jobs open are answered by a timer, so no test waits on a modal window.
    /// </summary>
    [Collection("DRS folder")]
    public class GetuGamenJobsTests
    {
        /// <summary>
        /// The test output folder, from which the programs the screen runs are copied into win3.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Runs body in a fresh DRS folder (win3 as current folder) with the main screen open.</summary>
        static void OnScreen(Action<GetuMain, string> body)
        {
            using (var drs = new DrsFolder())
            {
                string win3 = Path.Combine(drs.Root, "win3");
                // File.Copy without overwrite throws if win3 already holds a file of the same
                // name, so the sample folder must not ship these files itself.
                foreach (string f in new[] { "getusb.exe", "hnmai832.exe", "Notepad", "pantb32.dll" })
                    File.Copy(Path.Combine(Bin, f), Path.Combine(win3, f));
                // No command-line arguments are given, so the screen starts in its default mode.
                var main = new GetuMain(new string[0]);
                main.Show();
                // The claim of 2027-01, for the sample's visits in 2026-12, whatever today is.
                foreach (string list in new[] { "ucFDMO", "ucKami" })
                {
                    // Both the FDMO list and the paper list get the same claim year and month,
                    // because the tests use either list.
                    Find<TextBox>(Find<UCYoushiList>(main, list), "tbYear").Text = "2027";
                    Find<TextBox>(Find<UCYoushiList>(main, list), "tbMonth").Text = "1";
                }
                // Lets the shown form handle its pending messages before the body starts clicking.
                Application.DoEvents();
                try { body(main, drs.Root); }
                finally
                {
                    // OpenForms is copied to a list first, since closing a form removes it from
                    // the collection while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                    main.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs body while a timer answers every modal window it opens, once each: a message box
        /// (Mono's keeps its text in msgbox_text) is recorded and answered with reply; any other
        /// window goes to answer, or is closed when answer does not take it.
        /// </summary>
        static List<string> Dialogs(Action body, Func<Form, bool> answer = null, DialogResult reply = DialogResult.Yes)
        {
            var texts = new List<string>();
            // The timer fires every 100 ms while a window stays open, so this set keeps each form
            // from being answered more than once.
            var seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread whenever a message loop runs, including
            // the loop of a modal dialog, so ticks keep arriving while body is blocked inside
            // ShowDialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips forms that are not modal, not visible, or already seen; HashSet.Add
                    // returns false for a form it already holds.
                    if (!f.Modal || !f.Visible || !seen.Add(f)) continue;
                    // Message boxes are recognised by this private field; a form without it is
                    // handled like any other window.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(f));
                        // Setting DialogResult on a modal form ends its ShowDialog with that
                        // result, which answers the message box.
                        f.DialogResult = reply;
                    }
                    else
                    {
                        // Run from the window's own loop, not inside this tick: the dialogs it
                        // opens in turn need the timer free.
                        Form form = f;
                        f.BeginInvoke((MethodInvoker)(() => { if (answer == null || !answer(form)) form.Close(); }));
                    }
                }
            };
            timer.Start();
            // The timer is stopped in finally, so a failing body cannot leave it answering windows
            // opened after Dialogs returns.
            try { body(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and takes the first match; if no control has the name,
            // indexing the empty array throws.
            return (T)root.Controls.Find(name, true)[0];
        }

        static ToolStripMenuItem Menu(GetuMain main, string name)
        {
            // Only the dropdown items of the top-level menus are searched, so a name on a
            // top-level item or on a deeper submenu is not found and First throws.
            var strip = main.Controls.OfType<MenuStrip>().First();
            return strip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>())
                .First(i => i.Name == name);
        }

        /// <summary>The OK button's tally, then レセプト計算 with every row ticked.</summary>
        static UCYoushiList TallyAndCalc(GetuMain main)
        {
            // The tally runs without Dialogs, so a message box at this step would block the test.
            var list = Find<UCYoushiList>(main, "ucFDMO");
            list.Shiwake();
            // Every message box in the calculation is answered Yes, and its texts are dropped.
            Dialogs(() => list.StartCalc(false));
            return list;
        }

        static string[] Row(UCYoushiList list, int row)
        {
            var cells = Find<DataGridView>(list, "dgvInput").Rows[row].Cells;
            // Columns 1, 2, 3 and 5 hold the kind, the patient count, the calculated count and the
            // uncalculated count. For example, {"社保","2","0","2"} before the calculation becomes
            // {"社保","2","2","0"} after it. An empty cell comes back as null.
            return new[] { cells[1].Value, cells[2].Value, cells[3].Value, cells[5].Value }.Select(v => v == null ? null : v.ToString()).ToArray();
        }

        static void Tick(UCYoushiList list, bool on)
        {
            // Column 0 is the tick box of each kind row.
            foreach (DataGridViewRow r in Find<DataGridView>(list, "dgvInput").Rows) r.Cells[0].Value = on;
        }

        /// <summary>Answers FormMakeFD with 次へ and each FormOutRecdn with 出力 into the folder uke.</summary>
        static Func<Form, bool> Output(string uke)
        {
            return f =>
            {
                // Returning true tells Dialogs the window was handled, so it is not closed;
                // FormMakeFD goes on to the output dialogs after its start button is clicked.
                if (f is FormMakeFD) { Find<Button>(f, "btnStart").PerformClick(); return true; }
                // Any other window gets false, and Dialogs closes it.
                if (!(f is FormOutRecdn)) return false;
                Find<TextBox>(f, "tbDrive").Text = uke;
                Find<Button>(f, "btnStart").PerformClick();
                return true;
            };
        }

        /// <summary>Answers FormErrorCheck with チェック開始, then closes it.</summary>
        static bool Check(Form f)
        {
            if (!(f is FormErrorCheck)) return false;
            Find<Button>(f, "btnCheck").PerformClick();
            // The form is closed here once the check has run, and true keeps Dialogs from closing
            // it a second time.
            f.Close();
            return true;
        }

        /// <summary>Answers FormDPCData with 作成開始 into folder, then closes it.</summary>
        static Func<Form, bool> Dpc(string folder)
        {
            return f =>
            {
                if (!(f is FormDPCData)) return false;
                Find<TextBox>(f, "tbFolder").Text = folder;
                Find<Button>(f, "btnStart").PerformClick();
                // Closing straight after the click leaves the window open only while the file is
                // written.
                f.Close();
                return true;
            };
        }

        [Fact]
        public void Tally_calc_recount_check_and_clear_show_the_months_receipts_and_their_state()
        {
            OnScreen((main, root) =>
            {
                var list = Find<UCYoushiList>(main, "ucFDMO");
                var month = Find<TextBox>(list, "tbMonth");
                string m = month.Text;
                month.Text = "";
                // A blank month stops the tally with this one message; the month is then restored
                // for the rest of the test.
                Assert.Equal(new[] { "請求月に年、月を入力してください。" }, Dialogs(() => list.Shiwake()));
                month.Text = m;

                // The tally: the patients with a visit in the month by claim kind, none calculated yet.
                list.Shiwake();
                // Row 0 before any calculation: 1 patient, 0 calculated, 1 uncalculated.
                Assert.Equal(new[] { "国保・後期高齢", "1", "0", "1" }, Row(list, 0));
                Assert.Equal(new[] { "社保", "2", "0", "2" }, Row(list, 1));

                Tick(list, false);
                // With no row ticked, the calculation asks for a selection and does nothing.
                Assert.Equal(new[] { "出力する用紙、患者を選択してください。" }, Dialogs(() => list.StartCalc(false)));

                Tick(list, true);
                // No message box at all means the calculation ran without an error report.
                Assert.Empty(Dialogs(() => list.StartCalc(false)));
                Assert.Equal(new[] { "社保", "2", "2", "0" }, Row(list, 1));

                // 再集計 and 件数チェック count the calculated receipts again from the tables.
                Menu(main, "miSaiShiwake").PerformClick();
                // The re-tally reads the tables again, so the kind calculated above now shows 1
                // calculated and 0 uncalculated.
                Assert.Equal(new[] { "国保・後期高齢", "1", "1", "0" }, Row(list, 0));
                list.UpdateReceptKensuu();
                Assert.Equal("2", Row(list, 1)[2]);

                // 件数照合 runs the calculation's count check over the same month.
                Menu(main, "miKensuuShougou").PerformClick();
                // getusb's count check ends gout.txt with "レセプト n件 計算済み m件 未計算 k件"; here m is 3,
                // the 1 国保 receipt plus the 2 社保 receipts.
                Assert.Contains("計算済み 3件", File.ReadAllText(Path.Combine(root, "win3", "gout.txt")));

                // クリア drops the tally and opens the month again.
                Dialogs(() => list.ClearShiwake());
                // After clearing, no row keeps a value in the count column, and the tally button
                // is enabled again.
                Assert.DoesNotContain(Find<DataGridView>(list, "dgvInput").Rows.Cast<DataGridViewRow>(), r => r.Cells[2].Value != null);
                Assert.True(Find<Button>(list, "btnShiwake").Enabled);
            });
        }

        [Fact]
        public void A_late_receipt_ticked_in_the_patient_list_is_calculated_for_the_claim_with_the_kinds()
        {
            OnScreen((main, root) =>
            {
                var list = Find<UCYoushiList>(main, "ucFDMO");
                list.Shiwake();
                var patients = Find<DataGridView>(list, "dgvKanjaShitei");
                // 101's 2026-11 receipt, booked as paper only, is listed for the claim as 月遅れ.
                Assert.Equal(new[] { "月遅れ", "紙", "101" }, new[] { 1, 2, 3 }.Select(c => patients.Rows[0].Cells[c].Value.ToString()));
                patients.Rows[0].Cells[0].Value = true;
                Assert.Empty(Dialogs(() => list.StartCalc(false)));
                // Calculating the ticked late receipt changes its medium from paper to electronic,
                // while the month's own 社保 counts stay as they were.
                Assert.Equal(new[] { "月遅れ", "電算", "101" }, new[] { 1, 2, 3 }.Select(c => patients.Rows[0].Cells[c].Value.ToString()));
                Assert.Equal(new[] { "社保", "2", "2", "0" }, Row(list, 1));
            });
        }

        [Fact]
        public void The_paper_tab_prints_the_receipts_and_their_copies_booking_no_electronic_claims()
        {
            OnScreen((main, root) =>
            {
                // Tab 2 holds the paper list ucKami.
                Find<TabControl>(main, "tabMain").SelectedIndex = 2;
                var list = Find<UCYoushiList>(main, "ucKami");
                list.Shiwake();
                Assert.Empty(Dialogs(() => Menu(main, "miStartCalc").PerformClick()));
                Assert.Equal(new[] { "国保単独", "1", "1", "0" }, Row(list, 0));
                Assert.Equal(new[] { "社保単独", "2", "2", "0" }, Row(list, 1));
                var khhd = new GetuGamen.PantbObject();
                khhd.OpenDB("khhd.dbf", "khhd.ndx");
                // A Select result of 0 is taken as khhd holding no rows; getusb adds khhd rows
                // only when it is given /Z3.
                Assert.Equal(0, khhd.Select(1));
                khhd.CloseDB();

                Tick(list, true);
                Assert.Empty(Dialogs(() => Find<Button>(list, "btnFDMOFukusha").PerformClick()));
                // The first line of gout.txt is getusb's heading, which ends in 複写レセプト when it
                // runs with /Fu.
                Assert.EndsWith("複写レセプト", File.ReadAllLines(Path.Combine(root, "win3", "gout.txt"))[0]);
            });
        }

        [Fact]
        public void Deleting_the_results_of_the_ticked_kinds_leaves_them_uncalculated()
        {
            OnScreen((main, root) =>
            {
                var list = TallyAndCalc(main);
                Tick(list, false);
                // Deleting with nothing ticked stops with this message.
                Assert.Equal(new[] { "削除する対象となる用紙、患者を選択してください。" }, Dialogs(() => list.DeleteKeisanKekka()));

                Tick(list, true);
                var said = Dialogs(() => Menu(main, "miDelete").PerformClick());
                // Earlier messages of the delete are answered Yes; only the last one, the
                // completion message, is checked.
                Assert.Equal("月末計算結果削除が完了しました。", said.Last());
                Assert.Equal(new[] { "国保・後期高齢", "1", "0", "1" }, Row(list, 0));
                // Both kinds return to their counts from before the calculation.
                Assert.Equal(new[] { "社保", "2", "0", "2" }, Row(list, 1));
            });
        }

        [Fact]
        public void Patients_the_calculation_could_not_take_are_listed_in_getugamen_err()
        {
            OnScreen((main, root) =>
            {
                // Patient 103 loses his insurance: the calculation reports him in getu832.err.
                var pantb = new GetuGamen.PantbObject();
                pantb.OpenDB("hokname.dbf", "hokname.ndx");
                // The insurer row is found by a 3-byte key, and the row found is deleted so the
                // patient has no insurance left.
                pantb.SetKeyValueAndKeyLength("0x000067", 3);
                pantb.Select(1);
                pantb.DeleteObject();
                pantb.CloseDB();

                var list = Find<UCYoushiList>(main, "ucFDMO");
                list.Shiwake();
                // Answering No to the question skips the error detail window.
                var said = Dialogs(() => list.StartCalc(false), reply: DialogResult.No);
                Assert.Equal(new[] { "点数計算処理中にエラーが発生しました。エラー詳細を表示しますか？" }, said);
                Assert.Contains("患者番号103", File.ReadAllText(Path.Combine(root, "win3", "getugamen.err")));
                // Patient 103 drops out of the 社保 row: 1 patient, 1 calculated.
                Assert.Equal(new[] { "社保", "1", "1", "0" }, Row(list, 1));
            });
        }

        [Fact]
        public void FDMO_and_the_claim_file_without_tally_write_the_calculated_claims_which_the_error_check_and_dump_read()
        {
            OnScreen((main, root) =>
            {
                var list = TallyAndCalc(main);
                string uke = Path.Combine(root, "uke");
                var output = Output(uke);
                // Each ticked kind writes its file (国保連合会, then 支払基金, into the same folder here).
                Tick(list, true);
                // Each ticked kind opens its own output run, and Output points each run at the
                // folder uke.
                var said = Dialogs(() => Find<Button>(list, "btnFDMOFukusha").PerformClick(), output);
                Assert.Equal(new[] { "レセプト電算ファイルの出力が終了しました。\n1件のレセプトを出力しました。",
                    "レセプト電算ファイルの出力が終了しました。\n2件のレセプトを出力しました。" }, said);
                // The second run writes the same file name, and the file holds only its two RE
                // lines, so it replaced the first run's file.
                Assert.Equal(2, File.ReadAllLines(Path.Combine(uke, "RECEIPTC.UKE")).Count(l => l.StartsWith("RE,")));

                File.Delete(Path.Combine(uke, "RECEIPTC.UKE"));
                // The menu path writes the calculated claims without a tally; one receipt goes out
                // here.
                said = Dialogs(() => Menu(main, "miMakeFD").PerformClick(), output);
                Assert.Equal(new[] { "レセプト電算ファイルの出力が終了しました。\n1件のレセプトを出力しました。" }, said);

                // 電算ファイルエラーチェック on the written file (its folder is the one kept), then on a broken one.
                Assert.Equal(new[] { "エラーはありませんでした。" }, Dialogs(() => Menu(main, "miErrorCheck").PerformClick(), Check));
                File.AppendAllText(Path.Combine(uke, "RECEIPTC.UKE"), "RE,x\r\n");
                // A broken line gives no message box; the errors appear in a window instead, which
                // the next assert finds by its title.
                Assert.Empty(Dialogs(() => Menu(main, "miErrorCheck").PerformClick(), Check));
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "電算ファイルエラーチェック" && f.Controls[0].Text.Contains("RE,x"));

                // 請求データ内容表示 shows the claim file last handled.
                Menu(main, "miNaiyouHyouji").PerformClick();
                // The content window shows the claim file handled last, whose lines include
                // patient 102's RE record.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "請求データ内容表示" && f.Controls[0].Text.Contains("RE,102,1,"));
            });
        }

        [Fact]
        public void A_difference_claim_of_a_DPC_kind_is_written_as_DPC()
        {
            OnScreen((main, root) =>
            {
                string uke = Path.Combine(root, "uke");
                var dec = new KouseishinTazaiTouyoLib.DataClass.DRSTsuki(2026, 12);
                var re = new GetuGamen.ReceptElement(101, "", 3, 0, 0, dec, dec.NextMonth(), GetuGamen.ReceptOutMethod.SABUN);
                // The output dialog is built directly for a difference claim of the 社保 DPC kind,
                // two months after 2026-12.
                using (var f = new FormOutRecdn(null, dec.NextMonth().NextMonth(), new[] { re }, GetuGamen.YoushiKind.SHAHO_DPC, null, true))
                {
                    f.Show();
                    Find<TextBox>(f, "tbDrive").Text = uke;
                    Dialogs(() => Find<Button>(f, "btnStart").PerformClick());
                }
                // The header line carries 202702, the claim month passed to the dialog.
                Assert.Equal("IR,1,202702,1", File.ReadLines(Path.Combine(uke, "RECEIPTC.UKE")).First());
            });
        }

        [Fact]
        public void Henrei_file_import_lists_the_returned_claims_of_the_month_and_deletes_the_chosen_row()
        {
            OnScreen((main, root) =>
            {
                Find<TabControl>(main, "tabMain").SelectedIndex = 1;
                var box = Find<TextBox>(main, "tbHenrei");
                var grid = Find<DataGridView>(main, "dgvHenrei");
                box.Text = Path.Combine(root, "RECEIPTC.UKE");
                // A .UKE file is refused; only .HEN and .SAH files are read.
                Assert.Equal(new[] { "ファイルを読み込めません。.HENファイル又は.SAHファイルを指定してください。" },
                    Dialogs(() => Find<Button>(main, "bthHenrei").PerformClick()));

                string hen = Path.Combine(root, "RECEIPTC.HEN");
                // An IR header, two RE rows and a GO trailer; the grid lists the patient number of
                // each RE row.
                File.WriteAllLines(hen, new[] { "IR,2,202701,0", "RE,101,1,43812,資格喪失", "RE,103,1,43812,記号番号不備", "GO,2" });
                box.Text = hen;
                Find<Button>(main, "bthHenrei").PerformClick();
                Assert.Equal(new[] { "101", "103" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));

                grid.ClearSelection();
                // Delete with no row selected asks for a selection.
                Assert.Equal(new[] { "削除する行を選択してください。" }, Dialogs(() => Find<Button>(main, "btnDelete").PerformClick()));
                grid.Rows[1].Selected = true;
                Dialogs(() => Find<Button>(main, "btnDelete").PerformClick());
                Find<TabControl>(main, "tabMain").SelectedIndex = 0;
                // Leaving the tab and coming back reloads the list, which shows the deleted row is
                // gone.
                Find<TabControl>(main, "tabMain").SelectedIndex = 1;
                Assert.Equal(new[] { "101" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            });
        }

        [Fact]
        public void Khms_record_delete_removes_the_named_patients_rows_of_the_typed_month_from_the_intermediate_file()
        {
            OnScreen((main, root) =>
            {
                // 101's late receipt of 2026-11 is calculated with the month's: khms.dbf holds both months.
                var list = Find<UCYoushiList>(main, "ucFDMO");
                list.Shiwake();
                Find<DataGridView>(list, "dgvKanjaShitei").Rows[0].Cells[0].Value = true;
                Dialogs(() => list.StartCalc(false));
                Menu(main, "miDeleteKhms").PerformClick();
                var form = Application.OpenForms.OfType<FormDeleteKhms>().Single();
                Action delete = () => Find<Button>(form, "btnDelete").PerformClick();
                // The patient number field is checked first, before the year and month.
                Assert.Equal(new[] { "患者番号を入力してください。" }, Dialogs(delete));
                Find<TextBox>(form, "tbYear").Text = "2026";
                Find<TextBox>(form, "tbMonth").Text = "12";
                Find<TextBox>(form, "tbPidnum").Text = "101,999";
                // Numbers are separated by commas and taken in order: the unknown 999 is reported,
                // then 101 is confirmed and deleted.
                Assert.Equal(new[] { "患者番号999は見つかりません。", "khms.dbfから患者番号101のレコードを削除します。よろしいですか？", "1件のレコードを削除しました。" }, Dialogs(delete));
                Find<TextBox>(form, "tbPidnum").Text = "101";
                // A second delete for the same month finds nothing left.
                Assert.Equal("0件のレコードを削除しました。", Dialogs(delete).Last());
                Find<TextBox>(form, "tbMonth").Text = "11";
                // Month 11 holds the late receipt's row, which the month 12 deletes did not touch.
                Assert.Equal("1件のレコードを削除しました。", Dialogs(delete).Last());
            });
        }

        [Fact]
        public void Khms_record_delete_takes_the_months_own_file_from_the_tables_folder()
        {
            OnScreen((main, root) =>
            {
                TallyAndCalc(main);
                // The month's file khms2612 beside khms in data, where file.tbl puts the tables.
                string data = Path.Combine(root, "data");
                foreach (string ext in new[] { ".dbf", ".ndx" })
                    File.Copy(Path.Combine(data, "khms" + ext), Path.Combine(data, "khms2612" + ext));
                Menu(main, "miDeleteKhms").PerformClick();
                var form = Application.OpenForms.OfType<FormDeleteKhms>().Single();
                Action delete = () => Find<Button>(form, "btnDelete").PerformClick();
                Find<TextBox>(form, "tbYear").Text = "2026";
                Find<TextBox>(form, "tbMonth").Text = "12";
                Find<TextBox>(form, "tbPidnum").Text = "101";
                // When the month's file exists, it is the one deleted from, and the confirmation
                // names it.
                Assert.Equal(new[] { "khms2612.dbfから患者番号101のレコードを削除します。よろしいですか？", "1件のレコードを削除しました。" }, Dialogs(delete));
                Assert.Equal("0件のレコードを削除しました。", Dialogs(delete).Last());
                // khms.dbf kept 101's row: without the month's file it is deleted from there.
                foreach (string ext in new[] { ".dbf", ".ndx" })
                    File.Delete(Path.Combine(data, "khms2612" + ext));
                // With the month's file removed, the delete falls back to khms.dbf, which still
                // has 101's row.
                Assert.Equal(new[] { "khms.dbfから患者番号101のレコードを削除します。よろしいですか？", "1件のレコードを削除しました。" }, Dialogs(delete));
            });
        }

        [Fact]
        public void DPC_data_asks_for_a_folder_and_writes_the_months_file_there()
        {
            OnScreen((main, root) =>
            {
                // An empty folder stops the job with this message.
                Assert.Equal(new[] { "出力先を入力してください。" }, Dialogs(() => Menu(main, "miDPCData").PerformClick(), Dpc("")));
                string folder = Path.Combine(root, "dpc");
                var said = Dialogs(() => Menu(main, "miDPCData").PerformClick(), Dpc(folder));
                Assert.Single(said);
                Assert.Contains("3件のデータを出力しました。", said[0]);
                // The file name is read from between the first parentheses of the message; the
                // file holds one line per datum, 3 here.
                Assert.Equal(3, File.ReadAllLines(Path.Combine(folder, said[0].Substring(said[0].IndexOf('(') + 1, said[0].IndexOf(')') - said[0].IndexOf('(') - 1))).Length);
            });
        }

        [Fact]
        public void The_output_and_check_dialogs_used_again_and_again_are_disposed_and_the_screen_lives_on()
        {
            OnScreen((main, root) =>
            {
                var list = TallyAndCalc(main);
                string uke = Path.Combine(root, "uke"), hen = Path.Combine(root, "RECEIPTC.HEN");
                // A return file with one RE row, read by the import button in each round.
                File.WriteAllLines(hen, new[] { "IR,2,202701,0", "RE,101,1,43812,資格喪失", "GO,2" });
                Find<TextBox>(main, "tbHenrei").Text = hen;
                var opened = new List<Form>();
                // Wraps an answerer so that every window it is offered is recorded before it is
                // answered.
                Func<Func<Form, bool>, Func<Form, bool>> kept = answer => f => { opened.Add(f); return answer(f); };
                var said = new List<List<string>>();
                for (int i = 0; i < 3; i++)
                {
                    Tick(list, true);
                    var round = Dialogs(() => Find<Button>(list, "btnFDMOFukusha").PerformClick(), kept(Output(uke)));
                    round.AddRange(Dialogs(() => Menu(main, "miMakeFD").PerformClick(), kept(Output(uke))));
                    round.AddRange(Dialogs(() => Menu(main, "miErrorCheck").PerformClick(), kept(Check)));
                    Menu(main, "miNaiyouHyouji").PerformClick();
                    Find<Button>(main, "bthHenrei").PerformClick();
                    round.AddRange(Dialogs(() => Menu(main, "miDPCData").PerformClick(), kept(Dpc(Path.Combine(root, "dpc")))));
                    said.Add(round);
                }
                // The third round says exactly what the first said, so dialogs used again do not
                // change their results.
                Assert.Equal(said[0], said[2]);
                // Under Mono a dialog left to the collector ends the program from the finalizer
                // thread: its Dispose(false) lays out the form again for the message box it owns.
                Assert.Equal(3 * 6, opened.Count);
                // Every window recorded must already be disposed; the form's title is the failure
                // text.
                Assert.All(opened, f => Assert.True(f.IsDisposed, f.Text));
                opened.Clear();
                // Two collections with finalizers in between let any finalizer that was missed run
                // while the test is still in control.
                for (int i = 0; i < 2; i++) { GC.Collect(); GC.WaitForPendingFinalizers(); }
                main.Close();
                // Closing the main form must dispose it, which shows the screen survived the
                // repeated dialogs.
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void The_script_menu_lists_the_drs_ini_scripts_and_runs_the_chosen_one()
        {
            using (var drs = new DrsFolder())
            {
                string win3 = Path.Combine(drs.Root, "win3");
                File.WriteAllText(Path.Combine(win3, "mark.sh"), "#!/bin/sh\necho done > mark.txt\n");
                // The script must be executable to be started; chmod is a Unix command.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(win3, "mark.sh")).WaitForExit();
                // The sample's script (メモ帳) gives way to one that leaves a mark and is waited for.
                var sjis = System.Text.Encoding.GetEncoding(932);
                string ini = Path.Combine(win3, "drs.ini");
                // Renames the script menu and replaces its single entry with the mark script.
                File.WriteAllText(ini, File.ReadAllText(ini, sjis).Replace("GetuGamenScriptMenu=スクリプト", "GetuGamenScriptMenu=Tools")
                    .Replace("GetuGamenScript0=メモ帳,0,Notepad", "GetuGamenScript0=Mark,1,mark.sh"), sjis);
                using (var main = new GetuMain(new string[0]))
                {
                    // The script menu is the last top-level menu, and it lists just the one entry.
                    var menu = main.Controls.OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().Last();
                    Assert.Equal("Tools", menu.Text);
                    Assert.Equal(new[] { "Mark" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                    menu.DropDownItems[0].PerformClick();
                    // The mark is read straight after the click, which relies on the screen
                    // waiting for the script to finish.
                    Assert.Equal("done", File.ReadAllText(Path.Combine(win3, "mark.txt")).Trim());
                }
            }
        }
    }
}
