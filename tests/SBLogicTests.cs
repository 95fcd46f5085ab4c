using SBLBase;
using Xunit;

namespace Tests
{
    /// <summary>004 SBLogic: what the rules hand the engine.</summary>
    public class SBLogicTests
    {
        [Fact]
        public void MLC_turns_a_MyLogic_string_into_group_and_action_LC()
        {
            // GetLogicsHP -> ParseMyLogic -> MLC: "0-18185" is the new logic 18185, "1-2210" the old 2210.
            Assert.Equal(18185u, HokenDefined.MLC("0-18185"));
            var old = new LogicPair(HokenDefined.MLC("1-2210"));
            Assert.Equal(1u, old.GroupLC);
            Assert.Equal(2210u, old.ActionLC);
        }
    }
}
