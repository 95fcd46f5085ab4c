/*
 * Packs two 16-bit logic codes into one uint, with the group code in the high half and the action
 * code in the low half, and lets each half be read or replaced separately.
 */
namespace SBLBase
{
    /// <summary>
    /// 上位16ビットにグループLC、下位16ビットにアクションLCを持つロジック番号
    /// </summary>
    public class LogicPair
    {
        private const uint GROUP_MASK = 0xFFFF0000u;
        private const uint ACTION_MASK = 0x0000FFFFu;

        private uint RawLCNum;

        public LogicPair(uint lc)
        {
            RawLCNum = lc;
        }

        public LogicPair(uint groupLC, uint actionLC)
        {
            RawLCNum = GetLogic(groupLC, actionLC);
        }

        //ロジック番号そのもの
        public uint LogicNum
        {
            get { return RawLCNum; }
            set { RawLCNum = value; }
        }

        //下位16ビット
        public uint ActionLC
        {
            get { return RawLCNum & ACTION_MASK; }
            // Keeps the group half and replaces only the low 16 bits. For example, raw 0x00030721
            // set to 5 becomes 0x00030005.
            set { RawLCNum = (RawLCNum & GROUP_MASK) + (value & ACTION_MASK); }
        }

        //上位16ビット
        public uint GroupLC
        {
            get { return (RawLCNum & GROUP_MASK) >> 16; }
            // value is shifted into the upper 16 bits. Bits of value above 16 are dropped.
            set { RawLCNum = ((value << 16) & GROUP_MASK) + (RawLCNum & ACTION_MASK); }
        }

        //グループLCとアクションLCからロジック番号を作る
        public static uint GetLogic(uint groupLC, uint actionLC)
        {
            // GetLogic(3, 1825) gives 3*65536+1825 = 198433.
            return (groupLC << 16) + actionLC;
        }
    }
}
