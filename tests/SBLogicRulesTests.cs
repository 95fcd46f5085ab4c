using System.IO;
using System.Linq;
using SailBoatLib;
using SBLBase;
using SBLHost;
using Xunit;
using static Tests.SBLogicHostTests;

namespace Tests
{
	/// <summary>
	/// 004 SBLogic: a rule run by the host example on a receipt, and the points and lines it books.
	/// Creating a rule reads drs.ini, so these run in the DRS folder.
	/// </summary>
	[Collection("DRS folder")]
	public class SBLogicRulesTests
	{
		[Fact]
		public void SBL1090HP_books_each_monitoring_line_by_its_hours()
		{
			// 2 h -> 1時間30分超 (no master: 890), 1.2 h -> the master's 700, 1 h and a line without hours -> 510.
			Receipt receipt = RunRule("SBL1090HP", "SBL1090HP.txt");
			var santei = receipt.Log.Where(w => w.What == "MI_SBL_SANTEI").ToList();
			Assert.Equal(new[] { 0, 1, 2, 3 }, santei.Select(w => w.Rec));
			Assert.Equal(new[] { 890.0, 700.0, 510.0, 510.0 }, santei.Select(w => w.Value));
		}

		[Fact]
		public void SBL1091HP_books_master_times_3_before_1998_and_the_fee_schedule_points_after()
		{
			// 5 h (over 3): 1997 -> 60 * 3 = 180; 2024 -> no master seq 1, TEN_KOKYUSINPAKU2's 150.
			Receipt receipt = RunRule("SBL1091HP", "SBL1091HP.txt");
			Assert.Equal(new[] { 180.0, 150.0 }, receipt.Log.Where(w => w.What == "MI_SBL_SANTEI").Select(w => w.Value));
		}

		[Fact]
		public void SBL1007HP_checks_its_monthly_count_together_with_the_drug_lines()
		{
			// No 特定薬剤 line in 3 months: half the points (470 -> 235), once a month (R_CAL_1M) with the drug lines.
			Receipt receipt = RunRule("SBL1007HP", "SBL1007HP.txt");
			Written check = receipt.Log.Single(w => w.What == "MI_SANTEI_CK_WITH_KUSURI");
			Assert.EndsWith(", " + HokenDefined.R_CAL_1M + ", 1, [0,1007,0], 235)", check.Text);
		}

		/// <summary>A rule body that asks the engine to evaluate the parent again and to rank its lines with a priority.</summary>
		public class SaiHyoukaRule : SBLBaseHP
		{
			protected override void CalcHP_Core()
			{
				cm_SaiHyoukaHokenRec(hoken[rec].OYA_REC(), 2303u, 1, 2);
				YUKOU_HI_TEN_LC_PRITY(HokenDefined.R_1SHOHOU, logic, 1, 5);
			}
		}

		[Fact]
		public void The_re_evaluation_and_the_ranking_hand_the_engine_the_logic_and_priority_they_are_given()
		{
			Receipt receipt = ReadReceipt("SBL1007HP.txt");
			SaiHyoukaRule rule = new SaiHyoukaRule();
			rule.Init(EngineObject.InitObjects(receipt));
			rule.CalcHP(1, 0, 1007, 1);
			Assert.EndsWith(", 0, 2303, 1, 1, 2)", receipt.Log.Single(w => w.What == "FI_cm_SaiHyoukaHokenRec").Text);
			Assert.EndsWith(", " + HokenDefined.R_1SHOHOU + ", 1007, 1, 5)", receipt.Log.Single(w => w.What == "MI_YUKOU_HI_TEN_LC").Text);
		}

		[Fact]
		public void SUM_SATUEI_TEN_DOUBLE_takes_every_diagnosis_and_half_of_each_shot_after_the_first()
		{
			// SBL1688HP: 3 shots with a diagnosis of 100 give 300; shots of 100 give 100 + 50 + 50.
			SBLogic.SBL1688HP rule = new SBLogic.SBL1688HP();
			Assert.Equal(300.0, rule.SUM_SATUEI_TEN_DOUBLE(100, 0, 3));
			Assert.Equal(200.0, rule.SUM_SATUEI_TEN_DOUBLE(0, 100, 3));
		}

		[Fact]
		public void SBL4189HP_books_70_percent_of_the_master_points_or_105_percent_with_a_6159_line()
		{
			// A 2005 claim for a baby: 215 * 0.7 = 150.5 -> 151; with 6159 (適用) 200 * 1.05 = 210.
			foreach (var c in new[] { new { File = "sbl4189.txt", Ten = 151.0 }, new { File = "sbl4189_6159.txt", Ten = 210.0 } })
			{
				Receipt receipt = RunRule("SBL4189HP", c.File);
				Written santei = receipt.Log.Single(w => w.What == "MI_SBL_SANTEI");
				Assert.Equal(0, santei.Rec);
				Assert.Equal(c.Ten, santei.Value);
			}
		}

		[Fact]
		public void SBL4579HP_subtracts_the_5377_line_from_the_basic_fee_it_books()
		{
			// The 2024-06-03 basic fee (1413) less the 5377 line of that day (55), which is booked at 0.
			Receipt receipt = RunRule("SBL4579HP", "nyuin.txt");
			Assert.Equal(1358.0, receipt.Log.First(w => w.What == "MI_SBL_SANTEI" && w.Logic == 4579).Value);
		}

		[Fact]
		public void SBL4523HP_subtracts_the_5377_line_from_the_basic_fee_before_2006()
		{
			// 2005: 1000 less the 5377 line (10), plus 300 for a stay of 30 days or less.
			Receipt receipt = RunRule("SBL4523HP", "SBL4523HP.txt");
			Assert.Equal(1290.0, receipt.Log.Single(w => w.What == "MI_SANTEI" && w.Logic == 4523).Value);
		}

		[Fact]
		public void SBL14955HP_sets_the_E1013_code_again_after_the_set_item_discount()
		{
			// A 1034 line with a 1123 line in the month and no 6127 line: discounted by 0.8, then the code is set again.
			Receipt receipt = RunRule("SBL14955HP", "SBL14955HP.txt");
			Assert.Equal(new[] { "MI_SBL_SANTEI", "MI_GENNGAKU", "MI_SETDENCD_LOC" }, receipt.Log.Select(w => w.What));
		}

		[Fact]
		public void SBL14107HP_bills_the_base_points_and_the_newborn_or_infant_surcharge()
		{
			Receipt receipt = RunRule("SBL14107HP", "SBL14107HP.txt");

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
				var rule = (ISBLogicHP)RuleHost.CreateRule(typeof(SBLogic.SBL4337HP).Assembly, name);
				Assert.Empty(rule.GetLogicsHP());
			}
		}

		[Fact]
		public void SBL5529HP_books_its_line_with_a_16704_line_and_marks_it_invalid_without_one()
		{
			foreach (string name in new[] { "SBL5529HP", "SBL5529HP_JALTAZO202004" })
			{
				Receipt with = RunRule(name, "SBL5529HP.txt");
				Assert.Contains(with.Log, w => w.What == "MI_SBL_SANTEI" && w.Rec == 0);
				Assert.True(with.IsValid(0));

				Receipt without = RunRule(name, "SBL5529HP_nashi.txt");
				Assert.DoesNotContain(without.Log, w => w.What == "MI_SBL_SANTEI");
				Assert.False(without.IsValid(0));
			}
		}

		[Fact]
		public void SBL4347HP_counts_28_days_through_a_long_1510_line_of_the_drugs_own_prescription()
		{
			Assert.True(RunRule("SBL4347HP", "SBL4347HP.txt").IsValid(0));
			Assert.False(RunRule("SBL4347HP", "SBL4347HP_nashi.txt").IsValid(0));
		}

		/// <summary>A rule body that asks for the 14956 line of the same child insurance as its own.</summary>
		public class SameIdKoRule : SBLBaseHP
		{
			public int found;

			protected override void CalcHP_Core()
			{
				found = SBL_SEARCH_1_BY_LC_4B_SAME_ID_KO(rec, new LogicPair(0, 14956), 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
			}
		}

		[Fact]
		public void The_same_child_insurance_search_finds_a_line_after_ten_others()
		{
			Receipt receipt = ReadReceipt("same_id_ko.txt");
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
			Receipt receipt = RunRule("SBL14929HP", "SBL14929HP.txt");

			string[] totals = receipt.Log.Where(w => w.What == "MI_MAKE_TOTAL").Select(w => w.Text).ToArray();
			Assert.Equal(2, totals.Length);
			Assert.EndsWith(", 255, 30130, 1, -8000)", totals[0]);
			Assert.EndsWith(", 255, 30131, 1, -1500)", totals[1]);
			Assert.False(receipt.IsValid(0));
		}

		[Fact]
		public void SBL4337HP_bills_the_inpatient_points_and_doubles_them_as_the_under_20_surcharge()
		{
			Receipt receipt = RunRule("SBL4337HP", "SBL4337HP.txt");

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
				Receipt receipt = RunRule(name, "SBL134HP.txt");
				Written total = receipt.Log.Single(w => w.What == "MI_MAKE_TOTAL");
				Assert.EndsWith(", 255, " + HokenDefined.TOTAL_CHUSHA_YAKU + ", 1, 57)", total.Text);
			}
		}

		[Fact]
		public void SBL1211HP_bills_a_line_without_an_operation_count_at_its_master_points()
		{
			// No count: no increase on the 100 points, and no decrease either.
			Receipt receipt = RunRule("SBL1211HP", "SBL1211HP.txt");
			Assert.Equal(100.0, receipt.Log.Single(w => w.What == "MI_SBL_SANTEI").Value);
		}

		[Fact]
		public void SBL14809HP_bills_an_early_admission_day_of_2024_and_leaves_it_valid()
		{
			Receipt receipt = RunRule("SBL14809HP", "SBL14809HP.txt");
			Assert.Equal(10.0, receipt.Log.Single(w => w.What == "MI_SBL_SANTEI").Value);
			Assert.True(receipt.IsValid(0));
		}

		[Fact]
		public void SBL14929HP_books_each_5963_line_at_its_own_amount_when_the_DRS_tables_give_none()
		{
			// Patient 102 has no prices in the DRS tables: the visit total is 0, then 100 and 200.
			Receipt receipt = RunRule("SBL14929HP", "SBL14929HP_kobetu_nashi.txt");
			string[] totals = receipt.Log.Where(w => w.What == "MI_MAKE_TOTAL").Select(w => w.Text).ToArray();
			Assert.Equal(3, totals.Length);
			Assert.EndsWith(", 255, 30131, 1, -100)", totals[1]);
			Assert.EndsWith(", 255, 30131, 1, -200)", totals[2]);
		}

		[Fact]
		public void SBL4006HP_books_the_14679_line_at_its_own_points()
		{
			// An inpatient line with 6081, a 14679 line of 300 and no 5340 line: 14679 comes first.
			Receipt receipt = RunRule("SBL4006HP", "SBL4006HP.txt");
			Written santei = receipt.Log.Single(w => w.What == "MI_SBL_SANTEI" && w.Logic == 14679);
			Assert.Equal(300.0, santei.Value);
			Assert.StartsWith("h_loc=2 ", santei.Text);
		}

		[Fact]
		public void SBL4403HP_books_the_18400_and_18401_lines_each_under_its_own_logic_and_code()
		{
			// Two thirds of the 300 units on each line, the service code 131111 plus 7100 or 7200.
			Receipt receipt = RunRule("SBL4403HP", "SBL4403HP.txt");
			var santei = receipt.Log.Where(w => w.What == "MI_SBL_SANTEI" && w.Logic != 4403).ToList();
			Assert.Equal(new uint[] { 18400, 18401 }, santei.Select(w => w.Logic));
			Assert.Equal(new[] { 200.0, 200.0 }, santei.Select(w => w.Value));
			Assert.Contains(receipt.Log, w => w.What == "FI_SET_NUM_HOKEN" && w.Rec == 2 && w.Text == "field 54 = 138311");
		}

		[Fact]
		public void The_care_home_rules_void_a_line_whose_units_come_to_less_than_zero()
		{
			// No care level 1-5 (0 units) and the Narita line 7121 (-25): nothing is booked.
			foreach (var c in new[] { new { Name = "SBL4431HP", Rec = 0 }, new { Name = "SBL4432HP", Rec = 1 }, new { Name = "SBL4433HP", Rec = 2 },
				new { Name = "SBL4425HP", Rec = 4 }, new { Name = "SBL4427HP", Rec = 5 }, new { Name = "SBL4428HP", Rec = 6 }, new { Name = "SBL4602HP", Rec = 7 }, new { Name = "SBL14659HP", Rec = 8 } })
			{
				Receipt receipt = RunRule(c.Name, "kaigo_narita.txt");
				Assert.DoesNotContain(receipt.Log, w => w.What == "MI_SBL_SANTEI");
				Assert.False(receipt.IsValid(c.Rec));
			}
		}

		[Fact]
		public void SBL14317HP_bills_a_visit_from_the_first_of_the_third_month_after_the_issue_date()
		{
			// Issued 2024-03-10, visit 2024-06-03: the billability check books the master's 100.
			Receipt receipt = RunRule("SBL14317HP", "SBL14317HP.txt");
			Written santei = receipt.Log.Single(w => w.What == "MI_SBL_SANTEI");
			Assert.Equal(1, santei.Rec);
			Assert.Equal(100.0, santei.Value);
		}
	}
}
