using System;
using System.IO;
using System.Linq;
using GetuGamen;
using KouseishinTazaiTouyoLib.DataClass;
using Xunit;

namespace Tests
{
    /// <summary>The getu.tmp that 002 GetuGamen writes for the calculation.</summary>
    public class GetuGamenTests
    {
        /// <summary>Runs body with a fresh temporary folder as the current (DRS) folder.</summary>
        private static void InTempDir(Action body)
        {
            string old = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), "getugamen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Directory.SetCurrentDirectory(dir);
                body();
            }
            finally
            {
                Directory.SetCurrentDirectory(old);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MakeGetuTmp_writes_months_and_the_claim_mode_of_the_method()
        {
            InTempDir(() =>
            {
                var shinryo = new DRSTsuki(2024, 12);
                // A forwarded claim with an undecided claim month is mode 4 with no claim month.
                new GetuTmp().MakeGetuTmp(shinryo, DRSTsuki.MITEI_TSUKI, ReceptOutMethod.TSUKI_OKURI,
                    GetuTmp.HnmainMode.ChokusetuShitei, new System.Collections.Generic.List<int> { 12 });
                string[] l = File.ReadAllLines(GetuTmp.GETU_TMP_FILENAME);
                Assert.Equal(new[] { "7", "124", "12" }, l.Take(3));
                Assert.Equal(new[] { "0", "0", "0", "4", "[personno]", "12" }, l.Skip(l.Length - 6));

                // A difference claim of an earlier treatment month runs as a late claim (ER=2),
                // with the claim month and day 31.
                new GetuTmp().MakeGetuTmp(new DRSTsuki(2024, 11), shinryo, ReceptOutMethod.SABUN,
                    GetuTmp.HnmainMode.ChokusetuShitei, null);
                l = File.ReadAllLines(GetuTmp.GETU_TMP_FILENAME);
                Assert.Equal(new[] { "124", "12", "31", ReceptOutMethod.TSUKI_OKURE.IntValue().ToString() }, l.Skip(l.Length - 4));
                Assert.Equal(ReceptOutMethod.TOUGETSU.IntValue(), ReceptOutMethod.SABUN.IntValue());
            });
        }
    }
}

namespace Tests
{
    /// <summary>The month-end screen as Program.Main opens it, on the sample DRS folder.</summary>
    [Collection("DRS folder")]
    public class GetuGamenStartTests
    {
        readonly DrsFolder drs;
        public GetuGamenStartTests(DrsFolder drs) { this.drs = drs; }

        [Fact]
        public void GetuMain_opens_on_this_months_claim_with_its_tabs_and_keeps_its_place_on_close()
        {
            var main = new GetuGamen.Forms.GetuMain(new string[0]);
            main.Show();
            System.Windows.Forms.Application.DoEvents();

            var tabs = (System.Windows.Forms.TabControl)main.Controls.Find("tabMain", true)[0];
            Assert.Equal(new[] { "レセ電", "返戻ファイル読み込み", "紙レセプト", "診療報酬請求書", "患者請求書" },
                tabs.TabPages.Cast<System.Windows.Forms.TabPage>().Select(p => p.Text));
            // Up to the 10th the treatment month is the previous one; the claim month follows it.
            DateTime now = DateTime.Now;
            var shinryo = new DRSTsuki(now.Year, now.Month);
            if (now.Day <= 10) shinryo = shinryo.PrevMonth();
            var list = main.Controls.Find("ucFDMO", true)[0];
            Assert.Equal(shinryo.NextMonth().Year.ToString(), list.Controls.Find("tbYear", true)[0].Text);
            Assert.Equal(shinryo.NextMonth().Month.ToString(), list.Controls.Find("tbMonth", true)[0].Text);
            // The paper list starts with its claim kinds.
            var rows = ((System.Windows.Forms.DataGridView)list.Controls.Find("dgvInput", true)[0]).Rows;
            Assert.Equal("国保・後期高齢", rows[0].Cells[1].Value);

            main.Close();
            Assert.Contains("WindowPos=" + main.Location.X + " " + main.Location.Y,
                File.ReadAllText(Path.Combine(drs.Root, "win3", "position.ini")));
        }
    }
}
