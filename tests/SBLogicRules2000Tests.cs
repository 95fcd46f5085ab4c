using System.IO;
using System.Linq;
using SailBoatLib;
using SBLBase;
using SBLHost;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 004 SBLogic, rules SBL2000-SBL4999: a rule run by the host example on a receipt,
	/// and their own search macro. Creating a rule reads drs.ini, so these run in the DRS folder.
	/// </summary>
	[Collection("DRS folder")]
	public class SBLogicRules2000Tests
	{
		private static Receipt ReadReceipt(string name)
		{
			return Receipt.Read(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "receipts", name));
		}

		[Fact]
		public void SBL4189HP_books_70_percent_of_the_master_points_or_105_percent_with_a_6159_line()
		{
			// A 2005 claim for a baby: 215 * 0.7 = 150.5 -> 151; with 6159 (適用) 200 * 1.05 = 210.
			foreach (var c in new[] { new { File = "sbl4189.txt", Ten = 151.0 }, new { File = "sbl4189_6159.txt", Ten = 210.0 } })
			{
				Receipt receipt = ReadReceipt(c.File);
				RuleHost.Run(typeof(SBLBaseHP).Assembly, "SBL4189HP", receipt, TextWriter.Null);
				Written santei = receipt.Log.Single(w => w.What == "MI_SBL_SANTEI");
				Assert.Equal(0, santei.Rec);
				Assert.Equal(c.Ten, santei.Value);
			}
		}

		[Fact]
		public void SBL4579HP_subtracts_the_5377_line_from_the_basic_fee_it_books()
		{
			// The 2024-06-03 basic fee (1413) less the 5377 line of that day (55), which is booked at 0.
			Receipt receipt = ReadReceipt("nyuin.txt");
			RuleHost.Run(typeof(SBLBaseHP).Assembly, "SBL4579HP", receipt, TextWriter.Null);
			Assert.Equal(1358.0, receipt.Log.First(w => w.What == "MI_SBL_SANTEI" && w.Logic == 4579).Value);
		}

		/// <summary>A rule body that only asks for the 1510 line of its prescription with 28 days or more.</summary>
		public class SameShohouRule : SBLBaseHP
		{
			public int found;

			protected override void CalcHP_Core()
			{
				found = SBL_SEARCH_1_BY_LC_ID13_IN_SAMESHOHOU(rec, 1510, 6, 0, 0, 0, 0, 0, 28, 9999, 0, 0);
			}
		}

		[Fact]
		public void SBL_SEARCH_1_BY_LC_ID13_IN_SAMESHOHOU_skips_other_prescriptions_and_shorter_days()
		{
			Receipt receipt = ReadReceipt("sameshohou.txt");
			SameShohouRule rule = new SameShohouRule();
			rule.Init(EngineObject.InitObjects(receipt));
			rule.CalcHP(1, 0, 4347, 1);
			Assert.Equal(3, rule.found);
		}
	}
}
