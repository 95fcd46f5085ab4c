using System.IO;
using System.Linq;
using SailBoatLib;
using SBLBase;
using SBLHost;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 004/005 SBLogic: a rule run by the host example on a receipt, and the macros and engine
	/// answers its result rests on. Creating a rule reads drs.ini through cdrs_ini, so these run in
	/// the sample DRS folder (its [madoguchi] SHOUHIZEI_KEISAN=1 turns the consumption tax on).
	/// </summary>
	[Collection("DRS folder")]
	public class SBLogicHostTests
	{
		/// <summary>A receipt file of the host example (copied next to the tests as receipts\).</summary>
		internal static Receipt ReadReceipt(string name)
		{
			return Receipt.Read(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "receipts", name));
		}

		/// <summary>Runs the rule cls of dll (004 SBLogic.dll unless given) on the receipt file as the host does.</summary>
		internal static Receipt RunRule(string cls, string receiptFile, System.Reflection.Assembly dll = null)
		{
			Receipt receipt = ReadReceipt(receiptFile);
			RuleHost.Run(dll ?? typeof(SBLBaseHP).Assembly, cls, receipt, TextWriter.Null);
			return receipt;
		}

		private static readonly System.Reflection.Assembly Dll005 = typeof(SBLBaseHP_JALTAZO202406).Assembly;

		[Fact]
		public void Host_runs_a_basic_fee_rule_and_it_books_each_line_at_its_master_points()
		{
			// SBL14689HP, created by its Guid as COM would: the line it looks for (0-14688) is there.
			Receipt receipt = RunRule("FB6D95A5-0CE5-4b7a-B480-FDB910951983", "kihon.txt");
			var santei = receipt.Log.Where(w => w.What == "MI_SBL_SANTEI").ToList();
			Assert.Equal(new[] { 0, 2 }, santei.Select(w => w.Rec));
			Assert.Equal(new[] { 105.0, 52.0 }, santei.Select(w => w.Value));
			Assert.True(receipt.IsValid(0));
		}

		[Fact]
		public void A_search_that_finds_nothing_takes_the_ELSE_branch_and_marks_the_line_invalid()
		{
			Receipt receipt = RunRule("SBL14689HP", "kihon_nashi.txt");
			Assert.DoesNotContain(receipt.Log, w => w.What == "MI_SBL_SANTEI");
			Assert.False(receipt.IsValid(0));
		}

		[Fact]
		public void The_tax_rule_adds_a_tax_line_at_the_rate_of_each_visits_date()
		{
			// 1234 points of self-pay items: 8 % in 2019-09 and 10 % in 2024-11, rounded down
			// (the tenth argument of the tax addition is its points).
			Receipt receipt = RunRule("SBL997ShouhizeiHP_JALTAZO202410", "shouhizei.txt", Dll005);
			var tax = receipt.Log.Where(w => w.What == "MI_KASAN_CK_AND_SETLOC").Select(w => w.Text.Split(',')[9].Trim()).ToList();
			Assert.Equal(new[] { "98", "123" }, tax);
		}

		[Fact]
		public void A_rule_takes_the_points_of_the_lines_code_at_the_master_position_it_asks()
		{
			Receipt receipt = RunRule("SBL5463HP", "SBL5463HP.txt");
			Assert.Equal(520.0, receipt.Log.Single(w => w.What == "MI_SBL_SANTEI").Value);
		}

		[Fact]
		public void Only_the_rousai_line_is_handed_on_to_the_recalculation()
		{
			Receipt receipt = RunRule("SBL18290HP", "SBL18290HP.txt");
			Assert.Equal("(1, 18290, 18291, 3)", receipt.Log.Single(w => w.What == "DeferCall").Text);
		}

		[Fact]
		public void A_rule_reads_the_lines_its_search_finds_from_the_int_array_it_passed()
		{
			// SBL18250HP_JALTAZO201910 finds the 14699 addition with an int[10] and reads it by foreach (int ...).
			Receipt receipt = RunRule("SBL18250HP_JALTAZO201910", "SBL18250HP.txt");
			Assert.Contains(receipt.Log, w => w.What == "FI_SET_NUM_HOKEN" && w.Rec == 1 && w.Text == "field 54 = 226275");
			Assert.Contains(receipt.Log, w => w.What == "MI_SBL_SANTEI" && w.Rec == 1 && w.Value == 8);
		}

		[Fact]
		public void A_walk_over_the_last_prescriptions_lines_ends_at_the_receipts_end()
		{
			// SBL18289HP collects the body parts of rec's prescription, walking on while id_4 stays.
			Receipt receipt = null;
			System.Threading.Thread t = new System.Threading.Thread(() => receipt = RunRule("SBL18289HP", "SBL18289HP.txt")) { IsBackground = true };
			t.Start();
			Assert.True(t.Join(20000));
			Assert.Equal(4, receipt.Log.Count(w => w.What == "MI_SBL_SET_VALIDATION"));
		}

		[Fact]
		public void Two_stay_fee_days_in_one_receipt_each_keep_the_points_of_their_own_band()
		{
			// Admitted 5/5: 6/3 is day 30 (up to 30 days), 6/5 day 32; the fee is booked once a day.
			Receipt receipt = RunRule("SBL18185HP_JALTAZO202406", "nyuin_2nichi.txt", Dll005);
			var santei = receipt.Log.Where(w => w.What == "MI_SBL_SANTEI").ToList();
			Assert.Equal(new[] { 0, 1 }, santei.Select(w => w.Rec));
			Assert.Equal(new[] { 1829.0, 1521.0 }, santei.Select(w => w.Value));
		}

		[Fact]
		public void A_per_item_checkup_price_without_an_end_date_is_deducted()
		{
			// The kind 2 price (1500 for code 10/12345) of dpcten.dbf with its end date taken out.
			using (DrsFolder drs = new DrsFolder())
			{
				string dbf = Path.Combine(drs.Root, "data", "dpcten.dbf");
				byte[] table = File.ReadAllBytes(dbf);
				int row = System.BitConverter.ToUInt16(table, 8) + System.BitConverter.ToUInt16(table, 10);
				System.Array.Clear(table, row + 13, 3);   // DT_END of the second row: 0, no end date
				File.WriteAllBytes(dbf, table);

				Receipt receipt = RunRule("SBL14929HP", "SBL14929HP.txt");
				Assert.Contains(receipt.Log, w => w.What == "MI_MAKE_TOTAL" && w.Text.EndsWith(", 255, 30131, 1, -1500)"));
			}
		}

		/// <summary>A rule body that counts the 1234 lines of rec's day from visit 1 on, with no end visit.</summary>
		public class CountFromVisitRule : SBLBaseHP
		{
			public int Count = -1;

			protected override void CalcHP_Core()
			{
				int count;
				float sum;
				int visits;
				int days;
				SBL_COUNT_SUM_LC_COMEH_DAYS(rec, new uint[] { 1234, 0 }, 7, 4, 0, 0, 0, 0, 0, 1, 0, out count, out sum, out visits, out days);
				Count = count;
			}
		}

		[Fact]
		public void A_count_from_a_visit_on_a_day_without_such_lines_counts_none()
		{
			Receipt receipt = ReadReceipt("kaisuu_raiin.txt");
			CountFromVisitRule rule = new CountFromVisitRule();
			rule.Init(EngineObject.InitObjects(receipt));
			rule.CalcHP(1, 2, 100, 1);
			Assert.Equal(0, rule.Count);
		}

		[Fact]
		public void Each_rule_class_is_created_by_its_own_Guid()
		{
			foreach (System.Reflection.Assembly dll in new[] { typeof(SBLBaseHP).Assembly, Dll005 })
			{
				foreach (System.Type t in dll.GetExportedTypes().Where(t => t.IsClass && !t.IsAbstract))
				{
					var guid = (System.Runtime.InteropServices.GuidAttribute)System.Attribute.GetCustomAttribute(t, typeof(System.Runtime.InteropServices.GuidAttribute), false);
					if (guid != null)
					{
						Assert.Equal(t, RuleHost.CreateRule(dll, guid.Value).GetType());
					}
				}
			}
		}

		[Fact]
		public void Each_dated_rule_version_starts_at_the_revision_its_name_gives()
		{
			// Two versions set a later start of their own: 2020-10 and 2026-01.
			string[] ownStart = { "SBL14199_JALTAZO202004", "SBL14175HP_JALTAZO202404" };
			foreach (System.Reflection.Assembly dll in new[] { typeof(SBLBaseHP).Assembly, Dll005 })
			{
				foreach (System.Type t in dll.GetExportedTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(SBLBaseHP).IsAssignableFrom(t) && !ownStart.Contains(t.Name)))
				{
					System.Text.RegularExpressions.Match name = System.Text.RegularExpressions.Regex.Match(t.Name, "_JALTAZO([0-9]{6})$");
					if (name.Success)
					{
						Assert.Equal(t.Name + " " + name.Groups[1].Value + "01", t.Name + " " + ((SBLBaseHP)System.Activator.CreateInstance(t)).STARTDATE());
					}
				}
			}
		}
	}
}
