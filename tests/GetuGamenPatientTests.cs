/*
 * Drives the monthly screen's patient, claim-condition, calculation and print jobs end to end by
 * invoking their non-public click and validation handlers through reflection. It reads the
 * screens' private controls by field name and checks grid rows, message-box texts and the files
 * written under win3. Answering runs each job while a timer polls the open forms, closing message
 * boxes to collect their texts and handing each new dialog once to a callback, so modal dialogs
 * never stall the test thread. Tests that book receipts open the main screen on a DrsFolder
 * through OpenScreen and end with CloseScreen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GetuGamen;
using GetuGamen.Forms;
using KouseishinTazaiTouyoLib.DataClass;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 002's patient, statement and print jobs, run through the screen's own handlers on the sample
    /// DRS folder (patients 101, 103 社保 kind 3, 102 国保 kind 1; visits in 2026-12). Dialogs that
    /// the jobs open are answered by a timer, as a user would.
    /// </summary>
    [Collection("DRS folder")]
    public class GetuGamenPatientTests
    {
        /// <summary>
        /// The treatment month shared by every test; the patient tab, the search form, the
        /// conditions dialog and the statement forms are all built from it, so each expected month
        /// column follows from it.
        /// </summary>
        static readonly DRSTsuki Dec = new DRSTsuki(2026, 12);

        /// <summary>
        /// Walks from the runtime type up through each base type, because GetField with these flags
        /// does not return private fields declared on a base class. When no level has the field it
        /// throws MissingFieldException naming the runtime type, so a renamed control fails loudly
        /// instead of yielding null.
        /// </summary>
        static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        static T Get<T>(object o, string field) { return (T)Get(o, field); }

        /// <summary>
        /// Looks the method up on the runtime type only. Invoke wraps anything the target throws in
        /// TargetInvocationException, so the inner exception is rethrown and the test sees the
        /// handler's own error.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// Passes a null sender and EventArgs.Empty, the arguments a WinForms click handler takes.
        /// </summary>
        static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

        /// <summary>
        /// Runs work; each dialog it opens is handed once to answer (posted, so the dialog's own
        /// message boxes are answered too); message boxes are closed and their texts returned.
        /// </summary>
        static List<string> Answering(Action<Form> answer, Action work)
        {
            var messages = new List<string>();
            // Forms already open before the work starts, such as a hosting form or the main
            // screen, count as seen, so the callback is never handed them.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms timer ticks on the UI thread through the message loop, so it only fires
            // while work pumps messages, inside a modal ShowDialog or Application.DoEvents; 100 ms
            // sets how soon a dialog gets answered.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The form list is copied to an array first, because closing a form removes it
                // from OpenForms while the loop is still running.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Visible) continue;
                    // Message boxes are matched by type name. Their text is read from the private
                    // msgbox_text field before Close, and texts pile up in the order the ticks
                    // find them.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)Get(f, "msgbox_text"));
                        f.Close();
                    }
                    else if (seen.Add(f))
                    {
                        Form dialog = f;
                        // The answer is posted instead of being run inside the tick, so the tick
                        // returns at once. When answer clicks OK and the dialog then opens its own
                        // modal message box, later ticks can still close that box.
                        f.BeginInvoke((Action)(() => answer(dialog)));
                    }
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when work throws, so a failed test leaves no
            // timer closing forms in the next one.
            try { work(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>
        /// Builds the patient tab without hosting it in any form, initialised with the shared month
        /// and set to FDMO mode before any test touches its grid.
        /// </summary>
        static UCKanjaKobetu PatientTab()
        {
            var uc = new UCKanjaKobetu();
            uc.Init(Dec);
            uc.SetMode(UCYoushiList.Mode.FDMO);
            return uc;
        }

        /// <summary>
        /// Each cell is read through Convert.ToString, so a null value becomes an empty string. In
        /// the patient grid, index 0 is the tick column, 1 the method, 3 the patient number and 7
        /// the claim month.
        /// </summary>
        static string[] Row(DataGridView dgv, int r)
        {
            return dgv.Rows[r].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void Patient_search_finds_the_patients_of_an_insurance_kind_or_insurer_and_asks_for_a_condition()
        {
            var f = new FormKanjaSearch((uint)Dec.StartComeh, (uint)Dec.EndComeh);
            // Searching with no condition ticked must raise exactly one message box and leave
            // KanjaList empty.
            List<string> msgs = Answering(d => { }, () => Click(f, "btnSearch_Click"));
            Assert.Equal(new[] { "条件を指定してください。" }, msgs);
            Assert.Empty(f.KanjaList);

            Get<CheckBox>(f, "cbSikibetu").Checked = true;
            Get<TextBox>(f, "tbSikibetu").Text = "3";
            Click(f, "btnSearch_Click");
            // Sorted, since the search does not promise an order; kind 3 covers two of the three
            // sample patients.
            Assert.Equal(new[] { 101, 103 }, f.KanjaList.OrderBy(p => p));

            // Kind is unticked, so only the insurer-number condition applies, and the sample
            // insurer matches patient 102 alone.
            Get<CheckBox>(f, "cbSikibetu").Checked = false;
            Get<CheckBox>(f, "cbHoban").Checked = true;
            Get<TextBox>(f, "tbHoban").Text = "138016";
            Click(f, "btnSearch_Click");
            Assert.Equal(new[] { 102 }, f.KanjaList);
        }

        [Fact]
        public void Conditions_offer_the_insurance_kinds_of_SBFutan_and_keep_only_the_receipts_of_the_chosen_kind()
        {
            Assembly getu = typeof(UCKanjaKobetu).Assembly;
            // JoukenShitei is not public, so Activator is told to allow a non-public constructor.
            // The dialog's own constructor is non-public too, and it receives the month and this
            // blank condition.
            object none = Activator.CreateInstance(getu.GetType("GetuGamen.Forms.JoukenShitei"), true);
            var f = (FormJoukenShitei)Activator.CreateInstance(typeof(FormJoukenShitei),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { Dec.YYYYMM, none }, null);
            ComboBox kinds = Get<ComboBox>(f, "cbbHokenShikibetsu");
            Assert.Equal(new[] { "1:国保", "2:後期高齢", "3:社保", "31:労災" }, kinds.Items.Cast<object>().Select(o => o.ToString()));

            // Index 2 is 3:社保. OK stores the ticked kind in the dialog's Jouken, and the test
            // fetches that object next.
            kinds.SelectedIndex = 2;
            Get<CheckBox>(f, "cbHokenShikibetsu").Checked = true;
            Click(f, "btnOK_Click");
            object jouken = Get(f, "Jouken");
            // The receipts carry no insurance kind, only patient numbers, so the filter has to
            // look the kind up per patient; the result matches the patients the search test finds
            // for kind 3.
            var all = new[] { 101, 102, 103 }.Select(p => new ReceptElement(p, "", 0, 0, 0, Dec, Dec, ReceptOutMethod.TOUGETSU)).ToArray();
            // The array is wrapped in an object array so Invoke passes it as one argument; passed
            // bare, it would be spread as the params array.
            var chosen = (ReceptElement[])Call(jouken, "SelectRecept", new object[] { all });
            Assert.Equal(new[] { 101, 103 }, chosen.Select(r => r.Pidnum));
        }

        [Fact]
        public void Batch_input_adds_the_patients_who_exist_and_came_and_asks_for_one_when_the_list_is_empty()
        {
            UCKanjaKobetu uc = PatientTab();
            DataGridView dgv = Get<DataGridView>(uc, "dgvKanjaShitei");
            // Three numbers are entered but only two rows are added, because 999 is dropped; the
            // count of 3 includes the grid's new-row line.
            Answering(d => Click(d, "btnOK_Click"), () => uc.PopupKanjaBatch("101\n999\n102\n"));
            Assert.Equal(3, dgv.Rows.Count);
            Assert.Equal(new[] { "", "当月分", "", "101", "山田 太郎", "", "2026年12月", "2027年1月", "" }, Row(dgv, 0));
            Assert.Equal("102", Row(dgv, 1)[3]);

            // The batch dialog opens empty here, so OK only raises the message box. The dialog
            // stays open and is closed by hand, and the grid keeps its rows.
            List<string> msgs = Answering(d => { Click(d, "btnOK_Click"); d.Close(); }, () => Click(uc, "tsBatchInput_Click"));
            Assert.Equal(new[] { "患者を入力してください。" }, msgs);
            Assert.Equal(3, dgv.Rows.Count);
        }

        [Fact]
        public void Claim_month_for_chosen_rows_forwards_a_current_receipt_and_rejects_a_bad_month()
        {
            UCKanjaKobetu uc = PatientTab();
            DataGridView dgv = Get<DataGridView>(uc, "dgvKanjaShitei");
            // One patient row is added, then both it and the new-row line are selected before the
            // claim month is set.
            Answering(d => Click(d, "btnOK_Click"), () => uc.PopupKanjaBatch("101\n"));
            dgv.ClearSelection();
            dgv[3, 0].Selected = true;
            dgv[3, dgv.NewRowIndex].Selected = true;  // an empty row chosen too is left alone

            List<string> msgs = Answering(d =>
            {
                // The same dialog takes both tries. The bad text raises a message box, which a
                // later tick closes while OK is still running; the valid month then goes through
                // OK with no message.
                TextBox month = Get<TextBox>(d, "tbSeikyuMonth");
                month.Text = "abc";
                Click(d, "btnOK_Click");
                month.Text = "2027/02";
                Click(d, "btnOK_Click");
            }, () => Click(uc, "tsSeikyuShitei_Click"));
            // Only one message is raised, so the valid month was accepted silently.
            Assert.Equal(new[] { "請求年月を正しく入力してください。" }, msgs);
            Assert.Equal("月送り", Row(dgv, 0)[1]);
            Assert.Equal("2027年2月", Row(dgv, 0)[7]);
        }

        [Fact]
        public void Method_change_that_would_move_the_treatment_month_is_refused_and_the_old_method_kept()
        {
            UCKanjaKobetu uc = PatientTab();
            // Hosted in a shown form so the grid has a window, can begin cell editing and can move
            // its current cell.
            var form = new Form();
            form.Controls.Add(uc);
            form.Show();
            DataGridView dgv = Get<DataGridView>(uc, "dgvKanjaShitei");
            Answering(d => Click(d, "btnOK_Click"), () => uc.PopupKanjaBatch("101\n"));
            // Ticking the row opens its method cell.
            dgv[0, 0].Value = true;
            // Validation is called directly for the tick cell, as the grid would after the check
            // box changes.
            Call(uc, "dgvKanjaShitei_CellValidated", null, new DataGridViewCellEventArgs(0, 0));
            // Mono ends a grid's first edit at once, as it makes the editing control: let that
            // edit's validation run, then edit again and switch 当月分 to 月遅れ.
            dgv.CurrentCell = dgv[1, 0];
            dgv.BeginEdit(false);
            Application.DoEvents();
            dgv.CurrentCell = dgv[1, 0];
            dgv.BeginEdit(false);
            ((ComboBox)dgv.EditingControl).SelectedItem = "月遅れ";

            // Moving the current cell to column 3 ends the edit. DoEvents lets validation run and
            // show its refusal, which the timer closes.
            List<string> msgs = Answering(d => { }, () => { dgv.CurrentCell = dgv[3, 0]; Application.DoEvents(); });
            Assert.Equal(new[] { "当月分から月遅れへの変更は、診療年月が変わるため行えません。" }, msgs);
            // After the refusal the method cell shows the method the row had before the edit.
            Assert.Equal("当月分", Row(dgv, 0)[1]);
            form.Dispose();
        }

        /// <summary>
        /// GetuMain on its own copy of the sample DRS folder (these jobs book receipts), claim of
        /// treatment month 2026-12, with the programs it starts beside it in win3.
        /// </summary>
        static GetuMain OpenScreen(DrsFolder drs, out UCYoushiList list)
        {
            // The programs the screen starts are copied from the test's base directory into this
            // folder's win3, overwriting any earlier copies.
            foreach (string p in new[] { "getusb.exe", "hnmai832.exe", "pantb32.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p), Path.Combine(drs.Root, "win3", p), true);
            GetuMain main = null;
            // Any modal dialog shown while the main screen opens is closed unanswered. main is
            // assigned inside the work, so it is set once Answering returns.
            Answering(d => { if (d.Modal) d.Close(); }, () => { main = new GetuMain(new string[0]); main.Show(); Application.DoEvents(); });
            list = Get<UCYoushiList>(main, "ucFDMO");
            // The FDMO list's claim month is set to the month after the treatment month.
            Get<TextBox>(list, "tbYear").Text = "2027";
            Get<TextBox>(list, "tbMonth").Text = "1";
            // The patient tab is initialised again with the test month after the screen's own
            // startup.
            list.ucKanjaKobetu.Init(Dec);
            return main;
        }

        static void CloseScreen(GetuMain main)
        {
            // Closing runs through Answering, so any dialog or message box raised on close is
            // dismissed.
            Answering(d => { }, () => main.Close());
        }

        static string Win3(DrsFolder drs, string file)
        {
            return File.ReadAllText(Path.Combine(drs.Root, "win3", file));
        }

        [Fact]
        public void Calculation_of_a_chosen_patient_books_the_receipt_and_an_undecided_claim_month_shows_in_seikyu_mitei()
        {
            using (var drs = new DrsFolder())
            {
                UCYoushiList list;
                GetuMain main = OpenScreen(drs, out list);
                UCKanjaKobetu uc = list.ucKanjaKobetu;
                DataGridView dgv = Get<DataGridView>(uc, "dgvKanjaShitei");
                // 101 forwarded (月送り), its claim month left open.
                Answering(d => { Get<ComboBox>(d, "cbMethod").SelectedIndex = 1; Click(d, "btnOK_Click"); }, () => uc.PopupKanjaBatch("101\n"));
                dgv[3, 0].Selected = true;
                // OK with the month box left as it comes keeps the claim month open, and the tick
                // that follows puts the row into the calculation.
                Answering(d => Click(d, "btnOK_Click"), () => Click(uc, "tsSeikyuShitei_Click"));
                dgv[0, 0].Value = true;

                // StartCalc(false) writes getu.tmp, whose personno section must name the ticked
                // patient; modal dialogs are closed unanswered.
                Answering(d => { if (d.Modal) d.Close(); }, () => list.StartCalc(false));
                Assert.Contains("[personno]\n101\n", Win3(drs, "getu.tmp"));
                // Listed again after the calculation, beside the sample's late (月遅れ) receipt of 2026-11.
                string[] row = Enumerable.Range(0, dgv.Rows.Count).Select(r => Row(dgv, r)).Single(r => r[1] == "月送り");
                // The tick column is skipped. The last value checked is the claim month, still
                // empty, while column 8 must hold something after the calculation.
                Assert.Equal(new[] { "月送り", "電算", "101", "山田 太郎", "社保単独", "2026年12月", "" }, row.Skip(1).Take(7));
                Assert.NotEqual("", row[8]);

                // A new undecided-claim form built for the same month shows the receipt too, so
                // the booking reaches beyond the patient tab.
                var mitei = new FormSeikyuMitei(Dec);
                DataGridView m = Get<DataGridView>(mitei, "dgvKanjaShitei");
                Assert.Equal(new[] { "", "月送り", "101", "山田 太郎", "社保単独", "2026年12月", "" }, Row(m, 0).Take(7));
                mitei.Dispose();
                CloseScreen(main);
            }
        }

        [Fact]
        public void Seikyu_mitei_takes_a_late_claim_of_a_month_the_patient_came()
        {
            var mitei = new FormSeikyuMitei(Dec);
            DataGridView m = Get<DataGridView>(mitei, "dgvKanjaShitei");
            int r = m.Rows.Add();
            m[1, r].Value = "月遅れ";
            m[2, r].Value = "101";
            // Validating the method cell first prepares the row; any message it raises is
            // dismissed and not checked.
            Answering(d => { }, () => Call(mitei, "dgvKanjaShitei_CellValidated", null, new DataGridViewCellEventArgs(1, r)));
            m[5, r].Value = "2026/11";
            // An earlier month in column 5 raises no message. The row's Tag then holds a
            // ReceptElement whose method is TSUKI_OKURE.
            List<string> msgs = Answering(d => { }, () => Call(mitei, "dgvKanjaShitei_CellValidated", null, new DataGridViewCellEventArgs(5, r)));
            Assert.Empty(msgs);
            Assert.Equal(ReceptOutMethod.TSUKI_OKURE, ((ReceptElement)m.Rows[r].Tag).Method);
            mitei.Dispose();
        }

        [Fact]
        public void Statements_and_their_patient_search_ask_again_for_a_month_past_12()
        {
            var seikyusho = new UCKanjyaSeikyusho();
            seikyusho.Start = new DateTime(2026, 12, 1);
            seikyusho.End = new DateTime(2026, 12, 31);
            // A month past 12 trips both buttons, each with its own message.
            Get<TextBox>(seikyusho, "tbMonthNyuinSeikyuEnd").Text = "13";
            Assert.Equal(new[] { "計算期間を入力してください。" }, Answering(d => { }, () => Click(seikyusho, "btnNyuinSeikyuOut_Click")));
            Assert.Equal(new[] { "終了日の入力が正しくないです。" }, Answering(d => { }, () => Click(seikyusho, "btnSearch_Click")));
            seikyusho.Dispose();
        }

        [Fact]
        public void Print_conditions_printer_and_file_output_are_kept_and_the_statements_run_with_them()
        {
            using (var drs = new DrsFolder())
            {
                UCYoushiList list;
                GetuMain main = OpenScreen(drs, out list);
                // Print conditions: draft receipts in the other format.
                Answering(d => { Get<CheckBox>(d, "cbKarirece").Checked = true; Get<RadioButton>(d, "rbBeteran").Checked = true; Click(d, "btnOK_Click"); },
                    () => Click(main, "miJouken_Click"));
                Assert.True(GetuMain.IJ.bKarirece && GetuMain.IJ.IsBeteran);
                Assert.Contains("KariReceiptFormat=1", Win3(drs, "position.ini"));
                // Printer settings: the dialog's printer is written back to drs.ini.
                Answering(d => d.DialogResult = DialogResult.OK, () => Click(main, "miPrintConfig_Click"));
                Assert.Contains("WinAPIPrinterName=" + new System.Drawing.Printing.PrinterSettings().PrinterName + "\n", Win3(drs, "drs.ini").Replace("\r", ""));
                // File output instead of printing.
                List<string> msgs = Answering(d => { }, () => Click(main, "miDisablePrint_Click"));
                Assert.StartsWith("現在、レセ電タブが選択されています。", msgs.Single());
                Assert.Contains("GetuGamenPrintRecept=0", Win3(drs, "position.ini"));
                Assert.Contains("ファイル出力", main.Text);

                // 患者請求書: outpatients 102 to 102 of 2026-12 with their settlement recorded.
                UCKanjyaSeikyusho seikyusho = Get<UCKanjyaSeikyusho>(main, "ucKanjyaSeikyusho");
                seikyusho.Start = new DateTime(2026, 12, 1);
                seikyusho.End = new DateTime(2026, 12, 31);
                // Outpatients only, with a patient-number range whose start and end are both 102.
                // Clearing the end day must be refused before any output.
                Get<RadioButton>(seikyusho, "rbNyuinSeikyuGairai").Checked = true;
                Get<RadioButton>(seikyusho, "rbNyuinSeikyuHanni").Checked = true;
                Get<TextBox>(seikyusho, "tbNyuinSeikyuPidStart").Text = Get<TextBox>(seikyusho, "tbNyuinSeikyuPidEnd").Text = "102";
                Get<TextBox>(seikyusho, "tbDayNyuinSeikyuEnd").Text = "";
                msgs = Answering(d => { }, () => Click(seikyusho, "btnNyuinSeikyuOut_Click"));
                Assert.Equal(new[] { "計算期間を入力してください。" }, msgs);
                Get<TextBox>(seikyusho, "tbDayNyuinSeikyuEnd").Text = "31";
                Answering(d => { if (d.Modal) d.Close(); }, () => Click(seikyusho, "btnNyuinSeikyuOut_Click"));
                // The byte order mark is trimmed before the first three lines of the job file are
                // compared; gout.txt must list the patient in range and leave out the one outside
                // it.
                Assert.StartsWith("18\n126\n12\n", Win3(drs, "getu.tmp").TrimStart('\uFEFF'));
                string gout = Win3(drs, "gout.txt");
                Assert.DoesNotContain("101 山田 太郎", gout);
                Assert.Contains("102 佐藤 花子", gout);

                // 診療報酬請求書: the claim summary of a month, which must be given.
                UCSoukatsu soukatsu = Get<UCSoukatsu>(main, "ucSoukatsu");
                Get<TextBox>(soukatsu, "tbMonth").Text = "";
                // With the month empty the summary job stops at its message box.
                msgs = Answering(d => { }, () => Click(soukatsu, "btnStart_Click"));
                Assert.Equal(new[] { "請求月に年、月を入力してください。" }, msgs);
                Get<TextBox>(soukatsu, "tbYear").Text = "2026";
                Get<TextBox>(soukatsu, "tbMonth").Text = "12";
                // gout.txt is deleted so the next assertion can only pass on a file the summary
                // run writes.
                File.Delete(Path.Combine(drs.Root, "win3", "gout.txt"));
                Answering(d => { if (d.Modal) d.Close(); }, () => Click(soukatsu, "btnStart_Click"));
                Assert.StartsWith("16\n126\n12\n", Win3(drs, "getu.tmp").TrimStart('\uFEFF'));
                Assert.Contains("103 鈴木 一郎", Win3(drs, "gout.txt"));

                // The settings are the process's own: put back what the sample starts with.
                GetuMain.IJ.bKarirece = GetuMain.IJ.IsBeteran = false;
                Answering(d => { }, () => Click(main, "miEnablePrint_Click"));
                // DrsIni is not public, so its static Settings property is read through
                // reflection.
                object settings = typeof(GetuMain).Assembly.GetType("GetuGamen.DrsIni").GetProperty("Settings").GetValue(null);
                settings.GetType().GetProperty("WinAPIPrinterName").SetValue(settings, "");
                CloseScreen(main);
            }
        }

        [Fact]
        public void Youshiki14_address_and_visit_records_and_the_person_list_come_from_the_screen()
        {
            using (var drs = new DrsFolder())
            {
                UCYoushiList list;
                GetuMain main = OpenScreen(drs, out list);
                // 様式14 address, kept by HoumonShinryoLib.
                Answering(d => { d.Controls.OfType<TextBox>().Single().Text = "東京都千代田区1-1"; d.DialogResult = DialogResult.OK; },
                    () => Click(main, "mi14Settings_Click"));
                // The byte order mark is trimmed, so the file must hold just the address.
                Assert.Equal("東京都千代田区1-1", Win3(drs, "houmon14.txt").TrimStart('\uFEFF'));

                // 訪問診療記録書: nothing chosen yet, then patient 101 as a file (file output).
                List<string> msgs = Answering(d => { }, () => Click(list, "btnHoumonOut_Click"));
                Assert.Equal(new[] { "印刷対象の患者が存在しません。" }, msgs);
                UCKanjaKobetu uc = list.ucKanjaKobetu;
                Answering(d => Click(d, "btnOK_Click"), () => uc.PopupKanjaBatch("101\n"));
                Get<DataGridView>(uc, "dgvKanjaShitei")[0, 0].Value = true;
                // File output is switched on so the record lands in a CSV named by patient and
                // month, and printing is switched back on afterwards.
                Answering(d => { }, () => Click(main, "miDisablePrint_Click"));
                Answering(d => { }, () => Click(list, "btnHoumonOut_Click"));
                Assert.Contains("101,202612,,東京都千代田区1-1", Win3(drs, "youshiki14_101_202612.csv"));
                Answering(d => { }, () => Click(main, "miEnablePrint_Click"));

                // Person list of the month's sorted receipts.
                Answering(d => { if (d.Modal) d.Close(); }, () => Click(list, "btnShiwake_Click"));
                list.ViewKanjaList();
                FormPersonList persons = Application.OpenForms.OfType<FormPersonList>().Single();
                DataGridView rows = Get<DataGridView>(persons, "dgvList");
                // 101's 2026-11 receipt, sent on to this claim, is listed too.
                Assert.Equal(new[] { "101", "101", "102", "103" }, Enumerable.Range(0, rows.Rows.Count).Select(r => Row(rows, r)[0]).OrderBy(p => p));
                Assert.Equal(new[] { "101", "社保", "山田 太郎", "2026年12月", "2027年1月", "未計算", "" },
                    Row(rows, Enumerable.Range(0, rows.Rows.Count).First(r => Row(rows, r)[0] == "101" && Row(rows, r)[3] == "2026年12月")));
                persons.Close();
                CloseScreen(main);
            }
        }
    }
}
