/*
 * Reads the person list file at UCYoushiList.PersonListFileName for the given treatment month; all
 * reading is done by the PersonListReader base.
 */
namespace GetuGamen
{
    /// <summary>
    /// 直前にhnmai832.exeが作った請求対象の患者一覧(UCYoushiList.PersonListFileName)を、
    /// 診療月のレセプト一覧として読みます。
    /// </summary>
    class HokenNdxReader : PersonListReader
    {
        public HokenNdxReader(DRSTsuki shinryoTsuki)
            : base(Forms.UCYoushiList.PersonListFileName, shinryoTsuki)
        {
        }
    }
}
