using System;
using System.IO;
using System.Linq;
using GetuGamen;
using KouseishinTazaiTouyoLib;
using KouseishinTazaiTouyoLib.DataClass;
using Xunit;

namespace Tests
{
    /// <summary>The month, claim-method and getu.tmp rules of 002 GetuGamen.</summary>
    public class GetuGamenTests
    {
        /// <summary>Runs body with a fresh temporary folder as the current (DRS) folder.</summary>
        private static void InTempDir(Action<string> body)
        {
            string old = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), "getugamen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Directory.SetCurrentDirectory(dir);
                body(dir);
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
            InTempDir(dir =>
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

        [Fact]
        public void DRSTsuki_month_arithmetic_crosses_years_and_undecided_is_by_value()
        {
            var dec = new DRSTsuki(2024, 12);
            Assert.True(dec.NextMonth() == new DRSTsuki(2025, 1));
            Assert.True(new DRSTsuki(2025, 1).PrevMonth() == dec);
            Assert.True(dec < dec.NextMonth() && dec.NextMonth() > dec);
            Assert.Equal(202412, dec.YYYYMM);
            Assert.Equal(124, dec.YearFrom1900);

            Assert.True(new DRSTsuki(0, 0) == DRSTsuki.MITEI_TSUKI);
            Assert.True(new DRSTsuki(0, 0).IsMitei());
            Assert.False(dec.IsMitei());
            Assert.Equal(0, DRSTsuki.MITEI_TSUKI.YearFrom1900);
            DRSTsuki none = null;
            Assert.True(none == null && dec != null);
        }

        [Fact]
        public void DRSTsuki_reads_back_the_shown_text_and_rejects_what_is_not_a_month()
        {
            var t = new DRSTsuki(2024, 7);
            Assert.Equal(t, new DRSTsuki(t.StrSeireki));
            Assert.Equal(t, new DRSTsuki("2024/07"));
            Assert.Equal(t, new DRSTsuki("202407"));
            Assert.True(t.Enable);
            Assert.False(new DRSTsuki("").Enable);
            Assert.False(new DRSTsuki("2024年13月").Enable);
            Assert.False(new DRSTsuki("abc").Enable);
        }

        [Fact]
        public void DRSTsuki_table_keys_cover_the_whole_month()
        {
            var t = new DRSTsuki(2024, 7);
            int first = TazaiTouyoAggregate.make_cvisit(2024, 7, 1);
            int last = TazaiTouyoAggregate.make_cvisit(2024, 7, 31) + 7;
            Assert.Equal(t, new DRSTsuki((uint)TazaiTouyoAggregate.make_cvisit(2024, 7, 15)));
            Assert.Equal(first, t.StartComeh);
            Assert.Equal(last, t.EndComeh);
            Assert.True(t.NextMonth().StartComeh > t.EndComeh);
            // khhd months: 4, Heisei year, month; read back as (m - 40000) / 100 + 1988.
            Assert.Equal(43607, t.KHHDMonth);
            Assert.Equal(2024, (t.KHHDMonth - 40000) / 100 + 1988);
        }

        [Fact]
        public void ReceptOutMethod_reads_back_each_shown_name_and_nothing_else()
        {
            foreach (ReceptOutMethod m in ReceptOutMethod.METHODS)
            {
                Assert.Same(m, ReceptOutMethod.MakeFromString(m.ToString()));
            }
            Assert.Null(ReceptOutMethod.MakeFromString(""));
            Assert.Null(ReceptOutMethod.MakeFromString("当月"));
        }

        [Fact]
        public void RecDnNetI_loads_RecDn2kh_by_name_and_finds_the_target_list_overload()
        {
            InTempDir(dir =>
            {
                var r = new RecDnNetI();
                Assert.NotNull(r.Object);
                object targets = r.MakeTargetArray(new[] { r.MakeTarget(0, 0, 0, 22) });
                Assert.Equal(0, r.OutputUKE_KanjaPaper(2024, 8, 1, false, dir, targets, false, false));
                Assert.True(File.Exists(Path.Combine(dir, "RECEIPTC.UKE")));
                r.WriteSettingToMDB("UKEPathShaho", dir);
                Assert.Equal(dir, r.ReadSettingFromMDB("UKEPathShaho", ""));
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
