using KouseishinTazaiTouyoLib;
using Xunit;

namespace Tests
{
    /// <summary>The counting rules of 003's 様式40 counters.</summary>
    public class KouseishinTazaiTouyoLibTests
    {
        [Fact]
        public void KouseishinCounter_counts_each_patient_once_and_only_the_seq9_total_line()
        {
            var counter = new KouseishinCounter();
            counter.InputRdtko(1, 0x0501, 0xff, 30161, 9);
            counter.InputRdtko(1, 0x0502, 0xff, 30161, 9);   // same patient, another visit
            counter.InputRdtko(2, 0x0501, 0xff, 30161, 1);   // other seq: another counter's
            counter.InputRdtko(3, 0x0501, 0x01, 30161, 9);   // not the total line
            Assert.Equal(1, counter.Kensuu);
        }
    }
}
