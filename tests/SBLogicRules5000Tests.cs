using System;
using System.IO;
using System.Linq;
using SailBoatLib;
using SBLHost;
using Xunit;

namespace Tests
{
    /// <summary>004 SBLogic, rules SBL5000 and up: a rule run by the host example on a receipt.</summary>
    [Collection("DRS folder")]
    public class SBLogicRules5000Tests
    {
        [Fact]
        public void SBL14107HP_bills_the_base_points_and_the_newborn_or_infant_surcharge()
        {
            Receipt receipt = Receipt.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL14107HP.txt"));
            RuleHost.Run(typeof(SBLogic.halgo9.SBL14107HP).Assembly, "SBL14107HP", receipt, TextWriter.Null);

            // Each line: its master points, then the surcharge - the newborn one from the master's
            // seq 9 (110, not seq 0's 100), the infant one the rule's default 55 - and its seq.
            Assert.Equal(new double[] { 52, 52 }, receipt.Log.Where(w => w.What == "MI_SBL_SANTEI").Select(w => w.Value));
            // The seq goes to the surcharge line that KASAN_AND_SETLOC handed back.
            var kasan = receipt.Log.Where(w => w.What == "MI_KASAN_AND_SETLOC").ToArray();
            Assert.Equal(new double[] { 110, 55 }, kasan.Select(w => w.Value));
            Assert.Equal(new[] { "field 47 = 9", "field 47 = 3" }, receipt.Log.Where(w => w.What == "FI_SET_NUM_HOKEN").Select(w => w.Text));
            Assert.Equal(kasan.Select(w => w.Rec), receipt.Log.Where(w => w.What == "FI_SET_NUM_HOKEN").Select(w => w.Rec));
        }

        [Fact]
        public void The_care_rules_whose_MyLogic_holds_no_logic_numbers_load_and_claim_none()
        {
            // Their entries are field descriptions, flag patterns and "", or the list is null.
            foreach (string name in new[] { "SBL18300HP_JALTAZO201910", "SBL18300HP_JALTAZO202104", "SBL18300HP_JALTAZO202210" })
            {
                var rule = (SBLBase.ISBLogicHP)RuleHost.CreateRule(typeof(SBLogic.SBL4337HP).Assembly, name);
                Assert.Empty(rule.GetLogicsHP());
            }
        }

        [Fact]
        public void SBL5529HP_books_its_line_with_a_16704_line_and_marks_it_invalid_without_one()
        {
            foreach (string name in new[] { "SBL5529HP", "SBL5529HP_JALTAZO202004" })
            {
                Receipt with = Receipt.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL5529HP.txt"));
                RuleHost.Run(typeof(SBLogic.SBL4337HP).Assembly, name, with, TextWriter.Null);
                Assert.Contains(with.Log, w => w.What == "MI_SBL_SANTEI" && w.Rec == 0);
                Assert.True(with.IsValid(0));

                Receipt without = Receipt.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL5529HP_nashi.txt"));
                RuleHost.Run(typeof(SBLogic.SBL4337HP).Assembly, name, without, TextWriter.Null);
                Assert.DoesNotContain(without.Log, w => w.What == "MI_SBL_SANTEI");
                Assert.False(without.IsValid(0));
            }
        }

        /// <summary>A rule body that asks for the 14956 line of the same child insurance as its own.</summary>
        public class SameIdKoRule : SBLBase.SBLBaseHP
        {
            public int found;

            protected override void CalcHP_Core()
            {
                found = SBL_SEARCH_1_BY_LC_4B_SAME_ID_KO(rec, new SBLBase.LogicPair(0, 14956), 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            }
        }

        [Fact]
        public void The_same_child_insurance_search_finds_a_line_after_ten_others()
        {
            Receipt receipt = Receipt.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipts", "same_id_ko.txt"));
            SameIdKoRule rule = new SameIdKoRule();
            rule.Init(EngineObject.InitObjects(receipt));
            rule.CalcHP(1, 12, 14957, 1);
            Assert.Equal(11, rule.found);
        }

        [Fact]
        public void SBL14929HP_takes_the_checkup_prices_from_the_DRS_tables_and_deducts_them()
        {
            // KenshinYen reads the insurer of patient 101's insurance 1 from hokname.dbf (06130011)
            // and its prices from dpcten.dbf: kind 0 (8000) for the checkup total, kind 2 (1500) for
            // the line with that row's code 10/12345.
            Receipt receipt = Receipt.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL14929HP.txt"));
            RuleHost.Run(typeof(SBLogic.SBL14929HP).Assembly, "SBL14929HP", receipt, TextWriter.Null);

            string[] totals = receipt.Log.Where(w => w.What == "MI_MAKE_TOTAL").Select(w => w.Text).ToArray();
            Assert.Equal(2, totals.Length);
            Assert.EndsWith(", 255, 30130, 1, -8000)", totals[0]);
            Assert.EndsWith(", 255, 30131, 1, -1500)", totals[1]);
            Assert.False(receipt.IsValid(0));
        }
    }
}
