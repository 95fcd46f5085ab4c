using System.IO;
using System.Linq;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
using SBLHost;
using SBLogic;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 005 SBLogic_HP202404: its rules run by the host example on receipts, its SBLogicBasicInfo, and
	/// the selection-comment dialog of SBLBaseHP_JALTAZO202406. Creating a rule reads drs.ini.
	/// </summary>
	[Collection("DRS folder")]
	public class SBLogic005Tests
	{
		private static readonly System.Reflection.Assembly Dll005 = typeof(SBLBaseHP_JALTAZO202406).Assembly;

		private static Receipt ReadReceipt(string name)
		{
			return Receipt.Read(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "receipts", name));
		}

		[Fact]
		public void Host_prints_the_DLLs_own_basic_info()
		{
			StringWriter o = new StringWriter();
			RuleHost.Run(Dll005, "SBLogicBasicInfo", ReadReceipt("nyuin_tanki.txt"), o);
			Assert.Contains("STARTDATE 20240601, NBTITLE R06(2024)年6月版, DLLNAME SBLogic_HP202404.dll", o.ToString());
		}

		[Fact]
		public void The_stay_fee_rule_takes_the_points_and_code_of_the_stays_band()
		{
			// 10 days in: up to 30 days (seq 1); 47 days in: 31 to 60 days (seq 2).
			foreach (var c in new[] { new { file = "nyuin_tanki.txt", ten = 1829.0, dencd = "1)" },
			                          new { file = "nyuin_chouki.txt", ten = 1521.0, dencd = "2)" } })
			{
				Receipt receipt = ReadReceipt(c.file);
				RuleHost.Run(Dll005, "SBL18185HP_JALTAZO202406", receipt, TextWriter.Null);
				Written santei = receipt.Log.Single(w => w.What == "MI_SBL_SANTEI");
				Assert.Equal(c.ten, santei.Value);
				Assert.EndsWith(c.dencd, receipt.Log.Single(w => w.What == "MI_SETDENCD_LOC").Text);
			}
		}

		[Fact]
		public void The_periodic_stay_item_is_valid_for_a_year_from_its_start()
		{
			// Start 2024-01-10: valid on 2024-06-10, invalid on 2025-02-10.
			Receipt receipt = ReadReceipt("SBL18708HP.txt");
			RuleHost.Run(Dll005, "SBL18708HP_JALTAZO202406", receipt, TextWriter.Null);
			var checks = receipt.Log.Where(w => w.What == "MI_SBL_SET_VALIDATION").ToList();
			Assert.Equal(new[] { 1, 2 }, checks.Select(w => w.Rec));
			Assert.Equal(new[] { "valid", "invalid" }, checks.Select(w => w.Text));
		}

		[Fact]
		public void The_JBT_rule_runs_on_the_line_of_its_own_logic()
		{
			Receipt receipt = ReadReceipt("SBL18530HP.txt");
			RuleHost.Run(Dll005, "SBL18530HP_JALTAZO202404", receipt, TextWriter.Null);
			Assert.Contains(receipt.Log, w => w.What == "MI_MUKOU_KO_LC_ID1_REI_REIS" && w.Text.Contains(", 18530, 992, "));
		}

		/// <summary>A rule body that totals its test line with the rounding of SBLBaseHP_JALTAZO202406.</summary>
		public class MarumeRule : SBLBaseHP_JALTAZO202406
		{
			protected override void CalcHP_Core()
			{
				MAKE_TOTAL_MARUME(HokenDefined.R_1RAIIN, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, 1, 11);
			}
		}

		[Fact]
		public void A_prescription_with_the_test_rounding_comment_is_totalled_alone()
		{
			// Prescription 1 carries the comment: its total stays its own, and the other
			// prescription's test line is not taken into it.
			Receipt receipt = ReadReceipt("kensa_marume.txt");
			MarumeRule rule = new MarumeRule();
			rule.Init(EngineObject.InitObjects(receipt));
			rule.CalcHP(1, 0, 1660, 1);
			Assert.Contains(receipt.Log, w => w.What == "MI_MAKE_TOTAL");
			Assert.DoesNotContain(receipt.Log, w => w.What == "MI_SETRONRIKEKKA" && w.Rec == 2);
		}

		/// <summary>A rule body that runs the base's selected-therapy pass, as a 2024 rule would.</summary>
		public class SenteiRule : SBLBaseHP_JALTAZO202406
		{
			protected override void CalcHP_Core()
			{
				ProcessSenteiRyoyou();
			}
		}

		[Fact]
		public void The_selection_comment_chosen_in_the_dialog_is_inserted_after_the_drug()
		{
			Receipt receipt = ReadReceipt("sentei.txt");
			SenteiRule rule = new SenteiRule();
			rule.Init(EngineObject.InitObjects(receipt));
			bool shown = false;
			// The dialog is modal: a timer in its message loop picks the second comment and 入力.
			using (Timer t = new Timer { Interval = 100 })
			{
				t.Tick += (s, e) =>
				{
					Form f = Application.OpenForms.OfType<FormSenteiSentakuComment>().FirstOrDefault();
					if (f == null) return;
					shown = true;
					((ListBox)f.Controls["lbComment"]).SelectedIndex = 1;
					((Button)f.Controls["btnYes"]).PerformClick();
				};
				t.Start();
				rule.CalcHP(1, 0, 16464, 1);
			}
			Assert.True(shown);
			Assert.Contains(receipt.Log, w => w.What == "MI_SBL_INSERT_NOREDO" && w.Rec == 1 && w.Text.Contains("id3=2 ncode=3851"));
			Assert.Equal(3851, receipt.GetNumber(1, "id_6"));
		}
	}
}
