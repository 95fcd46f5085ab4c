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
	}
}
