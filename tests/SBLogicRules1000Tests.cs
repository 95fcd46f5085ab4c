using System.IO;
using System.Linq;
using SailBoatLib;
using SBLBase;
using SBLHost;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 004 SBLogic rules SBL1000-SBL1999: a rule run by the host example on a receipt.
	/// </summary>
	[Collection("DRS folder")]
	public class SBLogicRules1000Tests
	{
		[Fact]
		public void SBL1090HP_books_each_monitoring_line_by_its_hours()
		{
			// 2 h -> 1時間30分超 (no master: 890), 1.2 h -> the master's 700, 1 h and a line without hours -> 510.
			Receipt receipt = Receipt.Read(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL1090HP.txt"));
			RuleHost.Run(typeof(SBLBaseHP).Assembly, "SBL1090HP", receipt, TextWriter.Null);
			var santei = receipt.Log.Where(w => w.What == "MI_SBL_SANTEI").ToList();
			Assert.Equal(new[] { 0, 1, 2, 3 }, santei.Select(w => w.Rec));
			Assert.Equal(new[] { 890.0, 700.0, 510.0, 510.0 }, santei.Select(w => w.Value));
		}

		[Fact]
		public void SBL1007HP_checks_its_monthly_count_together_with_the_drug_lines()
		{
			// No 特定薬剤 line in 3 months: half the points (470 -> 235), once a month (R_CAL_1M) with the drug lines.
			Receipt receipt = Receipt.Read(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL1007HP.txt"));
			RuleHost.Run(typeof(SBLBaseHP).Assembly, "SBL1007HP", receipt, TextWriter.Null);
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
			Receipt receipt = Receipt.Read(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "receipts", "SBL1007HP.txt"));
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
	}
}
