using System;
using System.IO;
using System.Linq;
using SailBoatLib;
using SBLHost;
using Xunit;

namespace Tests
{
    /// <summary>004 SBLogic, other rules (SBL134HP, SBL4337HP, ...): a rule run by the host example on a receipt.</summary>
    [Collection("DRS folder")]
    public class SBLogicOtherRulesTests
    {
        [Fact]
        public void SBL4337HP_bills_the_inpatient_points_and_doubles_them_as_the_under_20_surcharge()
        {
            Receipt receipt = Receipt.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL4337HP.txt"));
            RuleHost.Run(typeof(SBLogic.SBL4337HP).Assembly, "SBL4337HP", receipt, TextWriter.Null);

            // Both inpatient lines are billed 150 from 2010/04 on; only the 17-year-old's line gets
            // the under-20 surcharge, twice the points from 2014/04 on.
            Assert.Equal(new double[] { 150, 150 }, receipt.Log.Where(w => w.What == "MI_SBL_SANTEI").Select(w => w.Value));
            string[] kasan = receipt.Log.Where(w => w.What == "MI_KASAN_STR").Select(w => w.Text).ToArray();
            Assert.Single(kasan);
            Assert.EndsWith(", 300)", kasan[0]);
        }

        [Fact]
        public void SBL134HP_books_the_drug_total_of_a_drug_line_in_each_version()
        {
            // An injection's drug of 57.4 points -> 57 on the prescription's injection drug total.
            foreach (string name in new[] { "SBL134HP", "SBL134HP_JALTAZO201804", "SBL134HP_JALTAZO202204" })
            {
                Receipt receipt = Receipt.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL134HP.txt"));
                RuleHost.Run(typeof(SBLogic.SBL4337HP).Assembly, name, receipt, TextWriter.Null);
                Written total = receipt.Log.Single(w => w.What == "MI_MAKE_TOTAL");
                Assert.EndsWith(", 255, " + SBLBase.HokenDefined.TOTAL_CHUSHA_YAKU + ", 1, 57)", total.Text);
            }
        }
    }
}
