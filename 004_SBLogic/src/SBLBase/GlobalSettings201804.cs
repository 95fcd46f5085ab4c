/*
 * Holds three integer drs.ini switches for the 2018/04 rule set. ReadDrsIni fills the private
 * fields from the madoguchi section, and the read-only properties hand them back unchanged, so
 * ReadDrsIni has to run before a property is read; until then each property gives 0, the field
 * default.
 */
using System;

namespace SBLBase
{
    /// <summary>
    /// The drs.ini switches that the rules of the 2018/04 revision and later read as
    /// SBLBaseHP_JALTAZO201804.GS201804, read from the madoguchi section by ReadDrsIni.
    /// </summary>
    public class GlobalSettings201804 : GlobalSettingsBase
    {
        private int SBL_ErrOutKaigoScVal;
        private int SBL_KOUSEISHIN_CALCTOKYOVal;
        private int SBL_POPUP_SHOUNIKOUKINVal;

        public override void ReadDrsIni()
        {
            // Each key is read with the default argument 0, the same value the field already holds
            // before the first read.
            this.SBL_ErrOutKaigoScVal = DRSGetProfileInt(drsini, madoguchi, "SBL_ErrOutKaigoSc", 0);
            this.SBL_KOUSEISHIN_CALCTOKYOVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOUSEISHIN_CALCTOKYO", 0);
            this.SBL_POPUP_SHOUNIKOUKINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_POPUP_SHOUNIKOUKIN", 0);
            return;
        }

        public Int32 SBL_ErrOutKaigoSc
        {
            get
            {
                return this.SBL_ErrOutKaigoScVal;
            }
        }
        public Int32 SBL_KOUSEISHIN_CALCTOKYO
        {
            get
            {
                return this.SBL_KOUSEISHIN_CALCTOKYOVal;
            }
        }
        public Int32 SBL_POPUP_SHOUNIKOUKIN
        {
            get
            {
                return this.SBL_POPUP_SHOUNIKOUKINVal;
            }
        }
    }
}
