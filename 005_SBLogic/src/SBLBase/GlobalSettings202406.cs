/*
 * Holds integer settings read from the madoguchi section of drs.ini and exposes them through
 * read-only properties. ReadDrsIni does all the reading, so until it runs each property returns
 * the field's initial value. SBL_SHOW_SENTEI_TOTAL, SBL_SHOW_SENTEI_DIALOG and
 * SBL_SHOW_SENTEI_WARNING start at 1; every other field starts at 0.
 */
using SailBoatLib;

namespace SBLBase
{
    #region ini ファイルの値を保持する

    public class GlobalSettings202406 : GlobalSettingsBase
    {
        #region ini ファイルの値を保持用
        private int SBL_JIDOU_HATSUNETSUVal;
        private int SBL_JIDOU_KOUKINVal;
        private int SBL_JIDOU_IRYO_DXVal;
        private int SBL_JIDOU_IRYO_DX_ZAITAKUVal;
        private int SBL_JIDOU_IRYO_DX_SEISHINVal;
        private int SBL_JIDOU_KANGO_ENKAKUVal;
        private int SBL_KOUSEISHIN_SEISHI_USE_REIGAIVal;
        private int NOMSG_SEIKATSUSHUKANVal;
        private int SBL_JIDOU_GAIRAI_BASEUPVal;
        private int SBL_SENTEI_ENABLE_CHUSHAVal;

        /// <summary>
        /// These initial values equal the defaults passed in ReadDrsIni, so a key missing from the
        /// file and ReadDrsIni never being called give the same result.
        /// </summary>
        private int SBL_SHOW_SENTEI_TOTALVal = 1;
        private int SBL_SHOW_SENTEI_DIALOGVal = 1;

        private int SBL_SHOW_SENTEI_WARNINGVal = 1;
        #endregion

        #region 値取得プロセスを実装したメソッド
        /// <summary>
        /// Each call re-reads every key with DRSGetProfileInt and overwrites all thirteen fields.
        /// The properties show values from the file only after this has run.
        /// </summary>
        public override void ReadDrsIni()
        {
            SBL_JIDOU_HATSUNETSUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_HATSUNETSU", 0);
            SBL_JIDOU_KOUKINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_KOUKIN", 0);
            SBL_JIDOU_IRYO_DXVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_IRYO_DX", 0);
            SBL_JIDOU_IRYO_DX_ZAITAKUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_IRYO_DX_ZAITAKU", 0);
            SBL_JIDOU_IRYO_DX_SEISHINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_IRYO_DX_SEISHIN", 0);
            SBL_JIDOU_KANGO_ENKAKUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_KANGO_ENKAKU", 0);
            SBL_KOUSEISHIN_SEISHI_USE_REIGAIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOUSEISHIN_SEISHI_USE_REIGAI", 0);
            NOMSG_SEIKATSUSHUKANVal = DRSGetProfileInt(drsini, madoguchi, "NOMSG_SEIKATSUSHUKAN", 0);
            SBL_JIDOU_GAIRAI_BASEUPVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_GAIRAI_BASEUP", 0);

            // The three SHOW_SENTEI keys default to 1 when read; every other key defaults to 0.
            SBL_SHOW_SENTEI_TOTALVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOW_SENTEI_TOTAL", 1);
            SBL_SHOW_SENTEI_DIALOGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOW_SENTEI_DIALOG", 1);
            SBL_SENTEI_ENABLE_CHUSHAVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SENTEI_ENABLE_CHUSHA", 0);

            SBL_SHOW_SENTEI_WARNINGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOW_SENTEI_WARNING", 1);
        }
        #endregion

        #region 値返却用のプロパティ
        /// <summary>
        /// Every getter returns its backing field unchanged, with no conversion and no reading of
        /// the file.
        /// </summary>
        public int SBL_JIDOU_HATSUNETSU { get { return SBL_JIDOU_HATSUNETSUVal; } }

        public int SBL_JIDOU_KOUKIN { get { return SBL_JIDOU_KOUKINVal; } }

        public int SBL_JIDOU_IRYO_DX { get { return SBL_JIDOU_IRYO_DXVal; } }

        public int SBL_JIDOU_IRYO_DX_ZAITAKU { get { return SBL_JIDOU_IRYO_DX_ZAITAKUVal; } }

        public int SBL_JIDOU_IRYO_DX_SEISHIN { get { return SBL_JIDOU_IRYO_DX_SEISHINVal; } }

        public int SBL_JIDOU_KANGO_ENKAKU { get { return SBL_JIDOU_KANGO_ENKAKUVal; } }

        public int SBL_KOUSEISHIN_SEISHI_USE_REIGAI { get { return SBL_KOUSEISHIN_SEISHI_USE_REIGAIVal; } }

        public int NOMSG_SEIKATSUSHUKAN { get { return NOMSG_SEIKATSUSHUKANVal; } }

        public int SBL_JIDOU_GAIRAI_BASEUP { get { return SBL_JIDOU_GAIRAI_BASEUPVal; } }

        public int SBL_SHOW_SENTEI_TOTAL { get { return SBL_SHOW_SENTEI_TOTALVal; } }

        public int SBL_SHOW_SENTEI_DIALOG { get { return SBL_SHOW_SENTEI_DIALOGVal; } }

        public int SBL_SENTEI_ENABLE_CHUSHA { get { return SBL_SENTEI_ENABLE_CHUSHAVal; } }

        public int SBL_SHOW_SENTEI_WARNING { get { return SBL_SHOW_SENTEI_WARNINGVal; } }
        #endregion

    }
    #endregion
}
