using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GetuGamen.Forms;
using KouseishinTazaiTouyoLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The 様式40 counting rules of 003's counters (the total line id3 0xff, code 30161, by seq),
    /// and GetuMain's 様式40 month list on the sample DRS folder.
    /// </summary>
    [Collection("DRS folder")]
    public class Youshiki40Tests
    {
        const int TOTAL = 30161;

        [Fact]
        public void Before_201604_a_multi_drug_patient_counts_once_whatever_the_classes_and_the_exceptions_stay_apart()
        {
            var tazai = new KouseishinTazaiTouyoCounter();
            var reigai = new KouseishinReigaiCounter();
            foreach (ITazaiTouyoCounter c in new ITazaiTouyoCounter[] { tazai, reigai })
            {
                c.InputRdtko(1, 0x0501, 0xff, TOTAL, 1);    // anxiolytics
                c.InputRdtko(1, 0x0502, 0xff, TOTAL, 3);    // and antidepressants: still one patient
                c.InputRdtko(2, 0x0501, 0xff, TOTAL, 5);    // exception: already on them elsewhere
                c.InputRdtko(3, 0x0501, 0xff, TOTAL, 7);    // exception: a temporary dose
                c.InputRdtko(4, 0x0501, 0xff, TOTAL, 8);    // exception: unavoidable, not listed
                c.InputRdtko(5, 0x0501, 0x01, TOTAL, 2);    // not the total line
            }
            Assert.Equal(1, tazai.Kensuu);
            Assert.Equal(2, reigai.Kensuu);
        }

        [Fact]
        public void From_201604_antidepressants_and_antipsychotics_together_count_once_in_the_either_group()
        {
            var touyo = new KouseishinCounterH2804();
            var tazai = new KouseishinTazaiTouyoCounterH2804();
            foreach (ITazaiTouyoCounter c in new ITazaiTouyoCounter[] { touyo, tazai })
            {
                c.InputRdtko(1, 0x0501, 0xff, TOTAL, 9);     // on psychotropics
                c.InputRdtko(1, 0x0501, 0xff, TOTAL, 12);    // an antidepressant
                c.InputRdtko(1, 0x0501, 0xff, TOTAL, 13);    // and an antipsychotic
                c.InputRdtko(2, 0x0501, 0xff, TOTAL, 3);     // three antidepressants
                c.InputRdtko(2, 0x0501, 0xff, TOTAL, 4);     // and three antipsychotics
            }
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { touyo.NumTouyo, touyo.NumKouutsuorkouseishinbyou, touyo.NumKouutsu, touyo.NumKouseishinbyou });
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { tazai.NumTazaitouyo, tazai.NumKouutsuorkouseishinbyou, tazai.NumKouutsu, tazai.NumKouseishinbyou });
            Assert.Equal(0, tazai.NumKoufuan + tazai.NumSuimin);
        }

        [Fact]
        public void GetuMain_youshiki40_list_walks_the_months_over_the_year_end_and_ticks_those_without_records()
        {
            // GetuMain's 様式40 (FormPrintKouseishinH28 → this list); 出力開始 would run the month-end and print.
            using (var f = new FormPrintKouseishinH28List(201512, 201602, false))
            {
                var dgv = (DataGridView)typeof(FormPrintKouseishinH28List)
                    .GetField("dgv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                var rows = dgv.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value)).ToArray();
                Assert.Equal(new[] {
                    "True|12月 月末計算再計算|0",
                    "True|1月 月末計算再計算|0",
                    "False|2月 月末計算再計算|2",    // 101 and 102
                    "True|集計・印刷|" }, rows);
                Assert.Equal(201601, dgv.Rows[1].Tag);
            }
        }
    }
}
