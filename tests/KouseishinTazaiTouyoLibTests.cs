using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using KouseishinTazaiTouyoLib;
using Xunit;

// The DRS folder is the process's working directory, which several test classes set: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A copy of the sample DRS folder (stubs/drs) as the programs use it: started in its win3
    /// folder (working directory and $PWD, which the cdrs_ini and SBFutan stand-ins read).
    /// </summary>
    public class DrsFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "drs" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Directory.GetCurrentDirectory();
        readonly string oldPwd = Environment.GetEnvironmentVariable("PWD");

        [DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        public DrsFolder()
        {
            // The test runner loads the parts from shadow copies, away from the native stand-ins
            // beside them; loaded here first, their [DllImport]s find them by name.
            foreach (string lib in new[] { "libcdrs_ini.so", "libSBFutan.so", "libdrsutil.so" })
                dlopen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lib), 2 | 0x100);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "drs"))) dir = Path.GetDirectoryName(dir);
            Copy(Path.Combine(dir, "stubs", "drs"), Root);
            Directory.SetCurrentDirectory(Path.Combine(Root, "win3"));
            Environment.SetEnvironmentVariable("PWD", Path.Combine(Root, "win3"));
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldDir);
            Environment.SetEnvironmentVariable("PWD", oldPwd);
            Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("DRS folder")]
    public class DrsFolderCollection : ICollectionFixture<DrsFolder> { }

    /// <summary>The counting rules of 003's 様式40 counters, on the sample tables of stubs/drs.</summary>
    [Collection("DRS folder")]
    public class KouseishinTazaiTouyoLibTests
    {
        [Fact]
        public void KouseishinCounter_counts_each_patient_once_and_only_the_seq9_total_line()
        {
            var counter = new KouseishinCounter();
            counter.InputRdtko(1, 0x0501, 0xff, 30161, 9);
            counter.InputRdtko(1, 0x0502, 0xff, 30161, 9);   // same patient, another visit
            counter.InputRdtko(2, 0x0501, 0xff, 30161, 1);   // other seq: another counter's
            counter.InputRdtko(3, 0x0501, 0x01, 30161, 9);   // not the total line
            Assert.Equal(1, counter.Kensuu);
        }

        [Fact]
        public void CountTazaiRecord_counts_patients_with_a_record_in_the_months_leaving_out_rousai_forms()
        {
            var main = new Main();
            // 101 and 102 have records in each month; 103's are on the rousai form 31.
            Assert.Equal(2, main.CountTazaiRecord(201604, 0));
            Assert.Equal(2, main.CountTazaiRecord(201602, 201603));
            Assert.Equal(0, main.CountTazaiRecord(201606, 0));
            Assert.True(main.ExistTazaiRecord(201603));
            Assert.False(main.ExistTazaiRecordKikan(201606, 201607));
        }

        [Fact]
        public void From_201604_the_summary_and_detail_csv_count_the_patients_per_item()
        {
            // The job's reading and CSV steps (Main.OutputTazaiTouyoHoukokushoKikan before printing).
            var kCounter = new KouseishinCounterH2804();
            var kttCounter = new KouseishinTazaiTouyoCounterH2804();
            var summary = new KouseishinSummary(kCounter, kttCounter, "s.csv", "d.csv");
            var aggregate = new TazaiTouyoAggregate(201604, 201605);
            aggregate.AddCounter(summary);
            aggregate.AddCounter(kCounter);
            aggregate.AddCounter(kttCounter);
            aggregate.ReadRdtko(201604, 201605);
            summary.CsvOut("s.csv");
            kCounter.CsvOut("d.csv");
            kttCounter.CsvOut("d.csv");

            Encoding sjis = Encoding.GetEncoding("Shift-JIS");
            string[] counts = File.ReadAllLines("s.csv", sjis).Skip(1).Select(l => l.Split(',')[1]).ToArray();
            // ① 101,102  ② 101,102  ③ 102  ④ 101  ⑤ 101  ⑥ 101  ⑦ none  ⑧ 101  ⑨ none  ⑩ 101
            Assert.Equal(new[] { "2", "2", "1", "1", "1", "1", "0", "1", "0", "1" }, counts);
            string[] detail = File.ReadAllLines("d.csv", sjis);
            Assert.Equal("①向精神薬の投与を受けている患者,101,山田 太郎,4月5日,5月10日", detail[1]);
            Assert.Equal(",102,佐藤 花子,4月12日,5月17日", detail[2]);

            // Printing: the summary page, then the 内訳 page, drawn in millimetres (pages in points,
            // as Mono's printer pages are).
            // Already asked: the summary page asks once in a message box whether to print the detail.
            typeof(KouseishinSummary).GetField("msgOut", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(summary, true);
            Bitmap PrintPage()
            {
                var page = new Bitmap(595, 842);
                page.SetResolution(72, 72);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    var a4 = new Rectangle(0, 0, 827, 1169);
                    typeof(TazaiTouyoAggregate).GetMethod("pd_PrintPageH2804", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(aggregate, new object[] { null, new PrintPageEventArgs(g, a4, a4, new PageSettings()) });
                }
                return page;
            }
            using (Bitmap page = PrintPage())
            {
                // The ten item rows (they hold no lines) lie between 60 and 300 points from the top.
                Assert.Contains(Enumerable.Range(60 * 595, 240 * 595), i => page.GetPixel(i % 595, i / 595).R < 128);
            }
            using (Bitmap page = PrintPage())
            {
                // The 内訳 rows stand apart: below the title no band of inked pixel rows is taller
                // than one line of ten points (17 points).
                int band = 0, tallest = 0;
                for (int y = 40; y < 842; y++)
                {
                    band = Enumerable.Range(0, 595).Any(x => page.GetPixel(x, y).R < 128) ? band + 1 : 0;
                    tallest = Math.Max(tallest, band);
                }
                Assert.InRange(tallest, 1, 16);
            }
        }

        [Fact]
        public void A_quoted_field_value_keeps_its_commas()
        {
            // A record as the table control gives it (GetFields): a name holding a comma.
            string fields = "PNAME C 20 \"Smith, John\",CIDNUM I 4 101";
            Assert.Equal("\"Smith, John\"", PantbObject.GetFieldValue("PNAME", ref fields));
            Assert.Equal("101", PantbObject.GetFieldValue("CIDNUM", ref fields));
        }

        [Fact]
        public void A_file_tbl_that_points_the_tables_at_a_network_share_is_a_client_install()
        {
            using (new DrsFolder())
            {
                // The sample's defines name local folders, as on the server or a single PC.
                Assert.False(((GetuGamen.FileTable)Activator.CreateInstance(typeof(GetuGamen.FileTable), true)).IsClient());
                Assert.False(((FileTable)Activator.CreateInstance(typeof(FileTable), true)).IsClient());
                // A client's file.tbl reaches the server's tables through its share.
                File.WriteAllText("file.tbl", "#define \\\\SV01\\drs1\\dbf\\*.dbf\r\n" + File.ReadAllText("file.tbl"));
                Assert.True(((GetuGamen.FileTable)Activator.CreateInstance(typeof(GetuGamen.FileTable), true)).IsClient());
                Assert.True(((FileTable)Activator.CreateInstance(typeof(FileTable), true)).IsClient());
            }
        }

        [Fact]
        public void Before_201604_patients_are_sorted_by_their_diagnoses_from_both_disease_masters()
        {
            var kCounter = new KouseishinCounter();
            var kttCounter = new KouseishinTazaiTouyoCounter();
            var shikkan = new KouseishinShikkanCounter();
            var aggregate = new TazaiTouyoAggregate(201602, 201603);
            aggregate.AddCounter(kCounter);
            aggregate.AddCounter(kttCounter);
            aggregate.AddCounter(shikkan);
            aggregate.ReadRdtko(201602, 201603);
            shikkan.ReadByoumei(201602, 201603);

            Assert.Equal(2, kCounter.Kensuu);     // 101 and 102 on psychotropics
            Assert.Equal(1, kttCounter.Kensuu);   // only 101 on three anxiolytics
            // 101: F32 (depression) from byoumei.dbf and F41 (anxiety, ended 2016-03) from
            // by_maste.dbf; F20 (schizophrenia) ended 2015-12, before the months.
            Assert.Equal(2, shikkan.Kensuu);
        }
    }
}
