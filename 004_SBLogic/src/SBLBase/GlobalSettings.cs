/*
 * Holds the switches read from the madoguchi section of the ini file named by drsini. Both names
 * are inherited from GlobalSettingsBase. ReadDrsIni fills each private field from the key spelled
 * like its property, and each field is exposed through a getter-only property. Two switches become
 * bool by testing for non-zero, one is held as long, and the rest are Int32. Until ReadDrsIni
 * runs, every field holds its initializer; each later call rereads every key.
 */
using System;

namespace SBLBase
{
    /// <summary>
    /// The drs.ini switches that the rules read as HokenDefined.GS: each one is read from the
    /// madoguchi section under its own name by ReadDrsIni, which the first rule created calls.
    /// A missing key keeps the default, which is also the field's initial value.
    /// </summary>
    public class GlobalSettings : GlobalSettingsBase
    {
        /// <summary>
        /// Fields, read lines and properties are all kept in ordinal character-code order of the
        /// key names; inserting a new switch in that order on all three places keeps them easy to
        /// match.
        /// </summary>
        private int CalcExpiredIppanmeiVal;
        private int CalculateWholeMonthVal;
        private int NOMSG_NANBYOUGAIRAIVal;
        /// <summary>
        /// Initialized to 12, the same default ReadDrsIni passes, so the value is 12 before the
        /// read and also when the key is absent.
        /// </summary>
        private int RecednKensaYomiagariKikanVal = 12;
        private int SBL_CHECK_GAIRAIKANRIKASANVal;
        private int SBL_CHIKEN_NOWARNING_DELTAVal;
        private int SBL_CHOZAIRYO_IPPANMEI_NOWARNINGVal;
        private int SBL_CHUSYA_YAKUZAI_NOMATOMEVal;
        private int SBL_CK_HOUKATU_CPKVal;
        private int SBL_CTSHINDAN_NO_HOKEN_CHECKVal;
        private int SBL_CYOUZAIKIHON_KANRI_HOKEN_CHECKVal;
        private int SBL_DOUJITSU_SHOUNI_JIKANGAIVal;
        private int SBL_ENABLE_KOUSEISHINYAKU_TAZAITOUYOVal;
        private int SBL_FUKUMAKU_GAIRAINYUINVal;
        private int SBL_GAZOSHINDAN_KANRIKASAN_SHOWVal;
        /// <summary>
        /// The only long switch; the int returned by DRSGetProfileInt is widened on assignment. The
        /// initializer and the read default are both 20181001.
        /// </summary>
        private long SBL_H1810_HKVALIDVal = 20181001;
        private int SBL_IBO_SANTEI_LARGERVal;
        private int SBL_JIBIKATOKUTEI_SHOSHINVal;
        private int SBL_JIKOKOUTAI_OPTIONVal;
        private int SBL_JINKOUJINZOU1_YAKUZAIVal;
        private int SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRIVal;
        private int SBL_KAIGO_DISABLE_IKAKOUMOKUVal;
        private int SBL_KAKUTAN_SANTEI_ONCEVal;
        private int SBL_KEKKAKUKIN_TOKUITANPAKUVal;
        private int SBL_KENSAHANDAN_HOKEN_CHECKVal;
        private int SBL_KENSA_BUNTEN_LATEPHASEVal;
        private int SBL_KENSA_CYSTATIN_PENTOSIDINEVal;
        private int SBL_KENSA_HBV_NOHEISANTEIVal;
        private int SBL_KENSA_MITOCHON_LARGERVal;
        private int SBL_KENSA_NOKINKYUUKASANVal;
        private int SBL_KENSA_RINKIN_SAIKINBAIYOUVal;
        private int SBL_KENSA_SAIKETSUVal;
        private int SBL_KETSUEKI_KASAN_AUTOINSERTVal;
        private int SBL_KETSUEKI_USEKOUHIVal;
        private int SBL_KETTOU_JIKO_3MONTHVal;
        private int SBL_KOSHITSU_NOYAKUZAIVal;
        private int SBL_KOUDONANCHOU_SANTEIVal;
        private int SBL_KOUSEISHIN_CALCTOKYOVal;
        private int SBL_KOUSEISHIN_ISHI_ALLVal;
        private int SBL_KOUSEISHIN_KIRIKAE_ALLVal;
        private int SBL_KOUSEISHIN_RINJI_ALLVal;
        private int SBL_KYUSEIZOUO_550_DISABLEVal;
        private int SBL_MANSEIIJITOUSEKI_WITH_JIKOUJINZOUVal;
        private int SBL_MARUME_SHUHOKENVal;
        private int SBL_MASSHOU_SHINBU_DOUJITSUVal;
        private int SBL_NAISHIKYO_TIME_NOPOPUPVal;
        private int SBL_NICOTINE_SHOKAI_1YEARVal;
        private int SBL_NOKETSUEKI_51BUNVal;
        private int SBL_NOSHINRYOUKAVal;
        private int SBL_NOSHOW_TOKUTEI_WITHZAITAKUVal;
        /// <summary>
        /// Bool switch: ReadDrsIni stores whether the key's integer is non-zero, so 1, 2 and -1 all
        /// give true.
        /// </summary>
        private bool SBL_NUM_MESSAGEBOXVal;
        private int SBL_NYUIN_GAIHAKUVal;
        private int SBL_RECURSIVE_READPAST_2MONTH2TIMEVal;
        private int SBL_REHABILITATION_NOINSERTVal;
        private int SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENTVal;
        private int SBL_ROUND_TENCONVERSIONVal;
        /// <summary>
        /// Initializer and read default are both 3.
        /// </summary>
        private int SBL_ReadPast_KOTSUENTEIRYOUMONTHVal = 3;
        private int SBL_SEIKYU_BUNSHO_10_16_7Val;
        private int SBL_SEISHIN_DAYCARE_CHECKVal;
        private int SBL_SEISHIN_NYUIN_YEARVal;
        private int SBL_SERVER_LOGOUTVal;
        private int SBL_SHIPPU_SANTEI_ONCE_WITH_RIHAVal;
        private int SBL_SHOCHI_MUKOU_GAIRAIKANRIVal;
        private int SBL_SHOHOUSEN_NODOCVal;
        private int SBL_SHOUNIALLERGY_READ12MONTHVal;
        private int SBL_SHOUNIKAGAIRAI_OPTIONVal;
        private int SBL_SHOUNIKAKARI_AUTOINPUTVal;
        private int SBL_SHOUNISOUSHOU_REPLACEVal;
        private int SBL_SHUJUTUMAE_GAIRAI_DISABLEVal;
        private int SBL_TENKAN_NYUIN_NOCHARGEVal;
        private int SBL_TENKAN_SHOSHINVal;
        private int SBL_TOKKEISHINRYO_MAXTENVal;
        private int SBL_TOKUTEIKASANVal;
        private int SBL_TOKUTEITIRYOU_SHOSINVal;
        private int SBL_TOKUTEIYAKUZAI_NOINSERTVal;
        private int SBL_TOKUTEI_IGNORE_LATERSHOSHINVal;
        private int SBL_TOUYAKU_GENGAKU_WARNINGVal;
        private int SBL_TOUYAKU_NOSHINRYOVal;
        private int SBL_TYOUZAI_NODOCVal;
        private int SBL_YAKUZAI_DOUITSUCHECKVal;
        private int SBL_YAKUZAI_TOTAL_MONTHVal;
        private int SBL_YAKUZAI_TOTAL_SAMEPARENTVal;
        private int SBL_ZAIRYOU_CHISSOVal;
        private int SBL_ZAIRYOU_MATOMEVal;
        private int SBL_ZAITAKU_NYUIN_HOUKATSUVal;
        private int SBP_PrintKokyuuShinpakuSanteibiVal;
        /// <summary>
        /// Bool switch, filled from the key's integer in the same non-zero way as
        /// SBL_NUM_MESSAGEBOXVal.
        /// </summary>
        private bool SHOUHIZEI_KEISANVal;
        /// <summary>
        /// Every field without an initializer starts at 0 or false, which matches the default its
        /// read passes.
        /// </summary>
        private int UseSBFutanDeltaVal;

        /// <summary>
        /// Every key is reread with its default on each call, so a key removed from the file
        /// between calls returns the field to its default rather than keeping the earlier value.
        /// </summary>
        public override void ReadDrsIni()
        {
            this.CalcExpiredIppanmeiVal = DRSGetProfileInt(drsini, madoguchi, "CalcExpiredIppanmei", 0);
            this.CalculateWholeMonthVal = DRSGetProfileInt(drsini, madoguchi, "CalculateWholeMonth", 0);
            this.NOMSG_NANBYOUGAIRAIVal = DRSGetProfileInt(drsini, madoguchi, "NOMSG_NANBYOUGAIRAI", 0);
            // The default 12 here must match the field initializer, or the value would differ
            // between before and after a read on a file without this key.
            this.RecednKensaYomiagariKikanVal = DRSGetProfileInt(drsini, madoguchi, "RecednKensaYomiagariKikan", 12);
            this.SBL_CHECK_GAIRAIKANRIKASANVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CHECK_GAIRAIKANRIKASAN", 0);
            this.SBL_CHIKEN_NOWARNING_DELTAVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CHIKEN_NOWARNING_DELTA", 0);
            this.SBL_CHOZAIRYO_IPPANMEI_NOWARNINGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CHOZAIRYO_IPPANMEI_NOWARNING", 0);
            this.SBL_CHUSYA_YAKUZAI_NOMATOMEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CHUSYA_YAKUZAI_NOMATOME", 0);
            this.SBL_CK_HOUKATU_CPKVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CK_HOUKATU_CPK", 0);
            this.SBL_CTSHINDAN_NO_HOKEN_CHECKVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CTSHINDAN_NO_HOKEN_CHECK", 0);
            this.SBL_CYOUZAIKIHON_KANRI_HOKEN_CHECKVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CYOUZAIKIHON_KANRI_HOKEN_CHECK", 0);
            this.SBL_DOUJITSU_SHOUNI_JIKANGAIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_DOUJITSU_SHOUNI_JIKANGAI", 0);
            this.SBL_ENABLE_KOUSEISHINYAKU_TAZAITOUYOVal = DRSGetProfileInt(drsini, madoguchi, "SBL_ENABLE_KOUSEISHINYAKU_TAZAITOUYO", 0);
            this.SBL_FUKUMAKU_GAIRAINYUINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_FUKUMAKU_GAIRAINYUIN", 0);
            this.SBL_GAZOSHINDAN_KANRIKASAN_SHOWVal = DRSGetProfileInt(drsini, madoguchi, "SBL_GAZOSHINDAN_KANRIKASAN_SHOW", 0);
            // The default passed is 20181001 to match the long field's initializer.
            this.SBL_H1810_HKVALIDVal = DRSGetProfileInt(drsini, madoguchi, "SBL_H1810_HKVALID", 20181001);
            this.SBL_IBO_SANTEI_LARGERVal = DRSGetProfileInt(drsini, madoguchi, "SBL_IBO_SANTEI_LARGER", 0);
            this.SBL_JIBIKATOKUTEI_SHOSHINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIBIKATOKUTEI_SHOSHIN", 0);
            this.SBL_JIKOKOUTAI_OPTIONVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIKOKOUTAI_OPTION", 0);
            this.SBL_JINKOUJINZOU1_YAKUZAIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JINKOUJINZOU1_YAKUZAI", 0);
            this.SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRI", 0);
            this.SBL_KAIGO_DISABLE_IKAKOUMOKUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KAIGO_DISABLE_IKAKOUMOKU", 0);
            this.SBL_KAKUTAN_SANTEI_ONCEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KAKUTAN_SANTEI_ONCE", 0);
            this.SBL_KEKKAKUKIN_TOKUITANPAKUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KEKKAKUKIN_TOKUITANPAKU", 0);
            this.SBL_KENSAHANDAN_HOKEN_CHECKVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSAHANDAN_HOKEN_CHECK", 0);
            this.SBL_KENSA_BUNTEN_LATEPHASEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSA_BUNTEN_LATEPHASE", 0);
            this.SBL_KENSA_CYSTATIN_PENTOSIDINEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSA_CYSTATIN_PENTOSIDINE", 0);
            this.SBL_KENSA_HBV_NOHEISANTEIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSA_HBV_NOHEISANTEI", 0);
            this.SBL_KENSA_MITOCHON_LARGERVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSA_MITOCHON_LARGER", 0);
            this.SBL_KENSA_NOKINKYUUKASANVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSA_NOKINKYUUKASAN", 0);
            this.SBL_KENSA_RINKIN_SAIKINBAIYOUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSA_RINKIN_SAIKINBAIYOU", 0);
            this.SBL_KENSA_SAIKETSUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KENSA_SAIKETSU", 0);
            this.SBL_KETSUEKI_KASAN_AUTOINSERTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KETSUEKI_KASAN_AUTOINSERT", 0);
            this.SBL_KETSUEKI_USEKOUHIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KETSUEKI_USEKOUHI", 0);
            this.SBL_KETTOU_JIKO_3MONTHVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KETTOU_JIKO_3MONTH", 0);
            this.SBL_KOSHITSU_NOYAKUZAIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOSHITSU_NOYAKUZAI", 0);
            this.SBL_KOUDONANCHOU_SANTEIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOUDONANCHOU_SANTEI", 0);
            this.SBL_KOUSEISHIN_CALCTOKYOVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOUSEISHIN_CALCTOKYO", 0);
            this.SBL_KOUSEISHIN_ISHI_ALLVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOUSEISHIN_ISHI_ALL", 0);
            this.SBL_KOUSEISHIN_KIRIKAE_ALLVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOUSEISHIN_KIRIKAE_ALL", 0);
            this.SBL_KOUSEISHIN_RINJI_ALLVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KOUSEISHIN_RINJI_ALL", 0);
            this.SBL_KYUSEIZOUO_550_DISABLEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KYUSEIZOUO_550_DISABLE", 0);
            this.SBL_MANSEIIJITOUSEKI_WITH_JIKOUJINZOUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_MANSEIIJITOUSEKI_WITH_JIKOUJINZOU", 0);
            this.SBL_MARUME_SHUHOKENVal = DRSGetProfileInt(drsini, madoguchi, "SBL_MARUME_SHUHOKEN", 0);
            this.SBL_MASSHOU_SHINBU_DOUJITSUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_MASSHOU_SHINBU_DOUJITSU", 0);
            this.SBL_NAISHIKYO_TIME_NOPOPUPVal = DRSGetProfileInt(drsini, madoguchi, "SBL_NAISHIKYO_TIME_NOPOPUP", 0);
            this.SBL_NICOTINE_SHOKAI_1YEARVal = DRSGetProfileInt(drsini, madoguchi, "SBL_NICOTINE_SHOKAI_1YEAR", 0);
            this.SBL_NOKETSUEKI_51BUNVal = DRSGetProfileInt(drsini, madoguchi, "SBL_NOKETSUEKI_51BUN", 0);
            this.SBL_NOSHINRYOUKAVal = DRSGetProfileInt(drsini, madoguchi, "SBL_NOSHINRYOUKA", 0);
            this.SBL_NOSHOW_TOKUTEI_WITHZAITAKUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_NOSHOW_TOKUTEI_WITHZAITAKU", 0);
            // Compared with 0 right after the read; the integer itself is not kept.
            this.SBL_NUM_MESSAGEBOXVal = DRSGetProfileInt(drsini, madoguchi, "SBL_NUM_MESSAGEBOX", 0) != 0;
            this.SBL_NYUIN_GAIHAKUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_NYUIN_GAIHAKU", 0);
            this.SBL_RECURSIVE_READPAST_2MONTH2TIMEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_RECURSIVE_READPAST_2MONTH2TIME", 0);
            this.SBL_REHABILITATION_NOINSERTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_REHABILITATION_NOINSERT", 0);
            this.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT", 0);
            this.SBL_ROUND_TENCONVERSIONVal = DRSGetProfileInt(drsini, madoguchi, "SBL_ROUND_TENCONVERSION", 0);
            // Default 3, matching the initializer of SBL_ReadPast_KOTSUENTEIRYOUMONTHVal.
            this.SBL_ReadPast_KOTSUENTEIRYOUMONTHVal = DRSGetProfileInt(drsini, madoguchi, "SBL_ReadPast_KOTSUENTEIRYOUMONTH", 3);
            this.SBL_SEIKYU_BUNSHO_10_16_7Val = DRSGetProfileInt(drsini, madoguchi, "SBL_SEIKYU_BUNSHO_10_16_7", 0);
            this.SBL_SEISHIN_DAYCARE_CHECKVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SEISHIN_DAYCARE_CHECK", 0);
            this.SBL_SEISHIN_NYUIN_YEARVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SEISHIN_NYUIN_YEAR", 0);
            this.SBL_SERVER_LOGOUTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SERVER_LOGOUT", 0);
            this.SBL_SHIPPU_SANTEI_ONCE_WITH_RIHAVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHIPPU_SANTEI_ONCE_WITH_RIHA", 0);
            this.SBL_SHOCHI_MUKOU_GAIRAIKANRIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOCHI_MUKOU_GAIRAIKANRI", 0);
            this.SBL_SHOHOUSEN_NODOCVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOHOUSEN_NODOC", 0);
            this.SBL_SHOUNIALLERGY_READ12MONTHVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOUNIALLERGY_READ12MONTH", 0);
            this.SBL_SHOUNIKAGAIRAI_OPTIONVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOUNIKAGAIRAI_OPTION", 0);
            this.SBL_SHOUNIKAKARI_AUTOINPUTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOUNIKAKARI_AUTOINPUT", 0);
            this.SBL_SHOUNISOUSHOU_REPLACEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOUNISOUSHOU_REPLACE", 0);
            this.SBL_SHUJUTUMAE_GAIRAI_DISABLEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHUJUTUMAE_GAIRAI_DISABLE", 0);
            this.SBL_TENKAN_NYUIN_NOCHARGEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TENKAN_NYUIN_NOCHARGE", 0);
            this.SBL_TENKAN_SHOSHINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TENKAN_SHOSHIN", 0);
            this.SBL_TOKKEISHINRYO_MAXTENVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TOKKEISHINRYO_MAXTEN", 0);
            this.SBL_TOKUTEIKASANVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TOKUTEIKASAN", 0);
            this.SBL_TOKUTEITIRYOU_SHOSINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TOKUTEITIRYOU_SHOSIN", 0);
            this.SBL_TOKUTEIYAKUZAI_NOINSERTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TOKUTEIYAKUZAI_NOINSERT", 0);
            this.SBL_TOKUTEI_IGNORE_LATERSHOSHINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TOKUTEI_IGNORE_LATERSHOSHIN", 0);
            this.SBL_TOUYAKU_GENGAKU_WARNINGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TOUYAKU_GENGAKU_WARNING", 0);
            this.SBL_TOUYAKU_NOSHINRYOVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TOUYAKU_NOSHINRYO", 0);
            this.SBL_TYOUZAI_NODOCVal = DRSGetProfileInt(drsini, madoguchi, "SBL_TYOUZAI_NODOC", 0);
            this.SBL_YAKUZAI_DOUITSUCHECKVal = DRSGetProfileInt(drsini, madoguchi, "SBL_YAKUZAI_DOUITSUCHECK", 0);
            this.SBL_YAKUZAI_TOTAL_MONTHVal = DRSGetProfileInt(drsini, madoguchi, "SBL_YAKUZAI_TOTAL_MONTH", 0);
            this.SBL_YAKUZAI_TOTAL_SAMEPARENTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_YAKUZAI_TOTAL_SAMEPARENT", 0);
            this.SBL_ZAIRYOU_CHISSOVal = DRSGetProfileInt(drsini, madoguchi, "SBL_ZAIRYOU_CHISSO", 0);
            this.SBL_ZAIRYOU_MATOMEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_ZAIRYOU_MATOME", 0);
            this.SBL_ZAITAKU_NYUIN_HOUKATSUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_ZAITAKU_NYUIN_HOUKATSU", 0);
            this.SBP_PrintKokyuuShinpakuSanteibiVal = DRSGetProfileInt(drsini, madoguchi, "SBP_PrintKokyuuShinpakuSanteibi", 0);
            // Like SBL_NUM_MESSAGEBOX, only whether the value is non-zero is kept.
            this.SHOUHIZEI_KEISANVal = DRSGetProfileInt(drsini, madoguchi, "SHOUHIZEI_KEISAN", 0) != 0;
            // The last key read; UseSBFutanDelta defaults to 0 like most switches.
            this.UseSBFutanDeltaVal = DRSGetProfileInt(drsini, madoguchi, "UseSBFutanDelta", 0);
            return;
        }

        /// <summary>
        /// Each property only returns its field. There are no setters, so values change only
        /// through ReadDrsIni.
        /// </summary>
        public Int32 CalcExpiredIppanmei
        {
            get
            {
                return this.CalcExpiredIppanmeiVal;
            }
        }
        public Int32 CalculateWholeMonth
        {
            get
            {
                return this.CalculateWholeMonthVal;
            }
        }
        public Int32 NOMSG_NANBYOUGAIRAI
        {
            get
            {
                return this.NOMSG_NANBYOUGAIRAIVal;
            }
        }
        /// <summary>
        /// Returns 12 until ReadDrsIni reads another value for the key.
        /// </summary>
        public Int32 RecednKensaYomiagariKikan
        {
            get
            {
                return this.RecednKensaYomiagariKikanVal;
            }
        }
        public Int32 SBL_CHECK_GAIRAIKANRIKASAN
        {
            get
            {
                return this.SBL_CHECK_GAIRAIKANRIKASANVal;
            }
        }
        public Int32 SBL_CHIKEN_NOWARNING_DELTA
        {
            get
            {
                return this.SBL_CHIKEN_NOWARNING_DELTAVal;
            }
        }
        public Int32 SBL_CHOZAIRYO_IPPANMEI_NOWARNING
        {
            get
            {
                return this.SBL_CHOZAIRYO_IPPANMEI_NOWARNINGVal;
            }
        }
        public Int32 SBL_CHUSYA_YAKUZAI_NOMATOME
        {
            get
            {
                return this.SBL_CHUSYA_YAKUZAI_NOMATOMEVal;
            }
        }
        public Int32 SBL_CK_HOUKATU_CPK
        {
            get
            {
                return this.SBL_CK_HOUKATU_CPKVal;
            }
        }
        public Int32 SBL_CTSHINDAN_NO_HOKEN_CHECK
        {
            get
            {
                return this.SBL_CTSHINDAN_NO_HOKEN_CHECKVal;
            }
        }
        public Int32 SBL_CYOUZAIKIHON_KANRI_HOKEN_CHECK
        {
            get
            {
                return this.SBL_CYOUZAIKIHON_KANRI_HOKEN_CHECKVal;
            }
        }
        public Int32 SBL_DOUJITSU_SHOUNI_JIKANGAI
        {
            get
            {
                return this.SBL_DOUJITSU_SHOUNI_JIKANGAIVal;
            }
        }
        public Int32 SBL_ENABLE_KOUSEISHINYAKU_TAZAITOUYO
        {
            get
            {
                return this.SBL_ENABLE_KOUSEISHINYAKU_TAZAITOUYOVal;
            }
        }
        public Int32 SBL_FUKUMAKU_GAIRAINYUIN
        {
            get
            {
                return this.SBL_FUKUMAKU_GAIRAINYUINVal;
            }
        }
        public Int32 SBL_GAZOSHINDAN_KANRIKASAN_SHOW
        {
            get
            {
                return this.SBL_GAZOSHINDAN_KANRIKASAN_SHOWVal;
            }
        }
        /// <summary>
        /// Returned as long, unlike the Int32 switches, so callers comparing it need a long or a
        /// widened int.
        /// </summary>
        public long SBL_H1810_HKVALID
        {
            get
            {
                return this.SBL_H1810_HKVALIDVal;
            }
        }
        public Int32 SBL_IBO_SANTEI_LARGER
        {
            get
            {
                return this.SBL_IBO_SANTEI_LARGERVal;
            }
        }
        public Int32 SBL_JIBIKATOKUTEI_SHOSHIN
        {
            get
            {
                return this.SBL_JIBIKATOKUTEI_SHOSHINVal;
            }
        }
        public Int32 SBL_JIKOKOUTAI_OPTION
        {
            get
            {
                return this.SBL_JIKOKOUTAI_OPTIONVal;
            }
        }
        public Int32 SBL_JINKOUJINZOU1_YAKUZAI
        {
            get
            {
                return this.SBL_JINKOUJINZOU1_YAKUZAIVal;
            }
        }
        public Int32 SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRI
        {
            get
            {
                return this.SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRIVal;
            }
        }
        public Int32 SBL_KAIGO_DISABLE_IKAKOUMOKU
        {
            get
            {
                return this.SBL_KAIGO_DISABLE_IKAKOUMOKUVal;
            }
        }
        public Int32 SBL_KAKUTAN_SANTEI_ONCE
        {
            get
            {
                return this.SBL_KAKUTAN_SANTEI_ONCEVal;
            }
        }
        public Int32 SBL_KEKKAKUKIN_TOKUITANPAKU
        {
            get
            {
                return this.SBL_KEKKAKUKIN_TOKUITANPAKUVal;
            }
        }
        public Int32 SBL_KENSAHANDAN_HOKEN_CHECK
        {
            get
            {
                return this.SBL_KENSAHANDAN_HOKEN_CHECKVal;
            }
        }
        public Int32 SBL_KENSA_BUNTEN_LATEPHASE
        {
            get
            {
                return this.SBL_KENSA_BUNTEN_LATEPHASEVal;
            }
        }
        public Int32 SBL_KENSA_CYSTATIN_PENTOSIDINE
        {
            get
            {
                return this.SBL_KENSA_CYSTATIN_PENTOSIDINEVal;
            }
        }
        public Int32 SBL_KENSA_HBV_NOHEISANTEI
        {
            get
            {
                return this.SBL_KENSA_HBV_NOHEISANTEIVal;
            }
        }
        public Int32 SBL_KENSA_MITOCHON_LARGER
        {
            get
            {
                return this.SBL_KENSA_MITOCHON_LARGERVal;
            }
        }
        public Int32 SBL_KENSA_NOKINKYUUKASAN
        {
            get
            {
                return this.SBL_KENSA_NOKINKYUUKASANVal;
            }
        }
        public Int32 SBL_KENSA_RINKIN_SAIKINBAIYOU
        {
            get
            {
                return this.SBL_KENSA_RINKIN_SAIKINBAIYOUVal;
            }
        }
        public Int32 SBL_KENSA_SAIKETSU
        {
            get
            {
                return this.SBL_KENSA_SAIKETSUVal;
            }
        }
        public Int32 SBL_KETSUEKI_KASAN_AUTOINSERT
        {
            get
            {
                return this.SBL_KETSUEKI_KASAN_AUTOINSERTVal;
            }
        }
        public Int32 SBL_KETSUEKI_USEKOUHI
        {
            get
            {
                return this.SBL_KETSUEKI_USEKOUHIVal;
            }
        }
        public Int32 SBL_KETTOU_JIKO_3MONTH
        {
            get
            {
                return this.SBL_KETTOU_JIKO_3MONTHVal;
            }
        }
        public Int32 SBL_KOSHITSU_NOYAKUZAI
        {
            get
            {
                return this.SBL_KOSHITSU_NOYAKUZAIVal;
            }
        }
        public Int32 SBL_KOUDONANCHOU_SANTEI
        {
            get
            {
                return this.SBL_KOUDONANCHOU_SANTEIVal;
            }
        }
        public Int32 SBL_KOUSEISHIN_CALCTOKYO
        {
            get
            {
                return this.SBL_KOUSEISHIN_CALCTOKYOVal;
            }
        }
        public Int32 SBL_KOUSEISHIN_ISHI_ALL
        {
            get
            {
                return this.SBL_KOUSEISHIN_ISHI_ALLVal;
            }
        }
        public Int32 SBL_KOUSEISHIN_KIRIKAE_ALL
        {
            get
            {
                return this.SBL_KOUSEISHIN_KIRIKAE_ALLVal;
            }
        }
        public Int32 SBL_KOUSEISHIN_RINJI_ALL
        {
            get
            {
                return this.SBL_KOUSEISHIN_RINJI_ALLVal;
            }
        }
        public Int32 SBL_KYUSEIZOUO_550_DISABLE
        {
            get
            {
                return this.SBL_KYUSEIZOUO_550_DISABLEVal;
            }
        }
        public Int32 SBL_MANSEIIJITOUSEKI_WITH_JIKOUJINZOU
        {
            get
            {
                return this.SBL_MANSEIIJITOUSEKI_WITH_JIKOUJINZOUVal;
            }
        }
        public Int32 SBL_MARUME_SHUHOKEN
        {
            get
            {
                return this.SBL_MARUME_SHUHOKENVal;
            }
        }
        public Int32 SBL_MASSHOU_SHINBU_DOUJITSU
        {
            get
            {
                return this.SBL_MASSHOU_SHINBU_DOUJITSUVal;
            }
        }
        public Int32 SBL_NAISHIKYO_TIME_NOPOPUP
        {
            get
            {
                return this.SBL_NAISHIKYO_TIME_NOPOPUPVal;
            }
        }
        public Int32 SBL_NICOTINE_SHOKAI_1YEAR
        {
            get
            {
                return this.SBL_NICOTINE_SHOKAI_1YEARVal;
            }
        }
        public Int32 SBL_NOKETSUEKI_51BUN
        {
            get
            {
                return this.SBL_NOKETSUEKI_51BUNVal;
            }
        }
        public Int32 SBL_NOSHINRYOUKA
        {
            get
            {
                return this.SBL_NOSHINRYOUKAVal;
            }
        }
        public Int32 SBL_NOSHOW_TOKUTEI_WITHZAITAKU
        {
            get
            {
                return this.SBL_NOSHOW_TOKUTEI_WITHZAITAKUVal;
            }
        }
        /// <summary>
        /// Returned as bool, already reduced from the ini integer by the non-zero test.
        /// </summary>
        public bool SBL_NUM_MESSAGEBOX
        {
            get
            {
                return this.SBL_NUM_MESSAGEBOXVal;
            }
        }
        public Int32 SBL_NYUIN_GAIHAKU
        {
            get
            {
                return this.SBL_NYUIN_GAIHAKUVal;
            }
        }
        public Int32 SBL_RECURSIVE_READPAST_2MONTH2TIME
        {
            get
            {
                return this.SBL_RECURSIVE_READPAST_2MONTH2TIMEVal;
            }
        }
        public Int32 SBL_REHABILITATION_NOINSERT
        {
            get
            {
                return this.SBL_REHABILITATION_NOINSERTVal;
            }
        }
        public Int32 SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT
        {
            get
            {
                return this.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENTVal;
            }
        }
        public Int32 SBL_ROUND_TENCONVERSION
        {
            get
            {
                return this.SBL_ROUND_TENCONVERSIONVal;
            }
        }
        /// <summary>
        /// Returns 3 until a different value is read from the key.
        /// </summary>
        public Int32 SBL_ReadPast_KOTSUENTEIRYOUMONTH
        {
            get
            {
                return this.SBL_ReadPast_KOTSUENTEIRYOUMONTHVal;
            }
        }
        public Int32 SBL_SEIKYU_BUNSHO_10_16_7
        {
            get
            {
                return this.SBL_SEIKYU_BUNSHO_10_16_7Val;
            }
        }
        public Int32 SBL_SEISHIN_DAYCARE_CHECK
        {
            get
            {
                return this.SBL_SEISHIN_DAYCARE_CHECKVal;
            }
        }
        public Int32 SBL_SEISHIN_NYUIN_YEAR
        {
            get
            {
                return this.SBL_SEISHIN_NYUIN_YEARVal;
            }
        }
        public Int32 SBL_SERVER_LOGOUT
        {
            get
            {
                return this.SBL_SERVER_LOGOUTVal;
            }
        }
        public Int32 SBL_SHIPPU_SANTEI_ONCE_WITH_RIHA
        {
            get
            {
                return this.SBL_SHIPPU_SANTEI_ONCE_WITH_RIHAVal;
            }
        }
        public Int32 SBL_SHOCHI_MUKOU_GAIRAIKANRI
        {
            get
            {
                return this.SBL_SHOCHI_MUKOU_GAIRAIKANRIVal;
            }
        }
        public Int32 SBL_SHOHOUSEN_NODOC
        {
            get
            {
                return this.SBL_SHOHOUSEN_NODOCVal;
            }
        }
        public Int32 SBL_SHOUNIALLERGY_READ12MONTH
        {
            get
            {
                return this.SBL_SHOUNIALLERGY_READ12MONTHVal;
            }
        }
        public Int32 SBL_SHOUNIKAGAIRAI_OPTION
        {
            get
            {
                return this.SBL_SHOUNIKAGAIRAI_OPTIONVal;
            }
        }
        public Int32 SBL_SHOUNIKAKARI_AUTOINPUT
        {
            get
            {
                return this.SBL_SHOUNIKAKARI_AUTOINPUTVal;
            }
        }
        public Int32 SBL_SHOUNISOUSHOU_REPLACE
        {
            get
            {
                return this.SBL_SHOUNISOUSHOU_REPLACEVal;
            }
        }
        public Int32 SBL_SHUJUTUMAE_GAIRAI_DISABLE
        {
            get
            {
                return this.SBL_SHUJUTUMAE_GAIRAI_DISABLEVal;
            }
        }
        public Int32 SBL_TENKAN_NYUIN_NOCHARGE
        {
            get
            {
                return this.SBL_TENKAN_NYUIN_NOCHARGEVal;
            }
        }
        public Int32 SBL_TENKAN_SHOSHIN
        {
            get
            {
                return this.SBL_TENKAN_SHOSHINVal;
            }
        }
        public Int32 SBL_TOKKEISHINRYO_MAXTEN
        {
            get
            {
                return this.SBL_TOKKEISHINRYO_MAXTENVal;
            }
        }
        public Int32 SBL_TOKUTEIKASAN
        {
            get
            {
                return this.SBL_TOKUTEIKASANVal;
            }
        }
        public Int32 SBL_TOKUTEITIRYOU_SHOSIN
        {
            get
            {
                return this.SBL_TOKUTEITIRYOU_SHOSINVal;
            }
        }
        public Int32 SBL_TOKUTEIYAKUZAI_NOINSERT
        {
            get
            {
                return this.SBL_TOKUTEIYAKUZAI_NOINSERTVal;
            }
        }
        public Int32 SBL_TOKUTEI_IGNORE_LATERSHOSHIN
        {
            get
            {
                return this.SBL_TOKUTEI_IGNORE_LATERSHOSHINVal;
            }
        }
        public Int32 SBL_TOUYAKU_GENGAKU_WARNING
        {
            get
            {
                return this.SBL_TOUYAKU_GENGAKU_WARNINGVal;
            }
        }
        public Int32 SBL_TOUYAKU_NOSHINRYO
        {
            get
            {
                return this.SBL_TOUYAKU_NOSHINRYOVal;
            }
        }
        public Int32 SBL_TYOUZAI_NODOC
        {
            get
            {
                return this.SBL_TYOUZAI_NODOCVal;
            }
        }
        public Int32 SBL_YAKUZAI_DOUITSUCHECK
        {
            get
            {
                return this.SBL_YAKUZAI_DOUITSUCHECKVal;
            }
        }
        public Int32 SBL_YAKUZAI_TOTAL_MONTH
        {
            get
            {
                return this.SBL_YAKUZAI_TOTAL_MONTHVal;
            }
        }
        public Int32 SBL_YAKUZAI_TOTAL_SAMEPARENT
        {
            get
            {
                return this.SBL_YAKUZAI_TOTAL_SAMEPARENTVal;
            }
        }
        public Int32 SBL_ZAIRYOU_CHISSO
        {
            get
            {
                return this.SBL_ZAIRYOU_CHISSOVal;
            }
        }
        public Int32 SBL_ZAIRYOU_MATOME
        {
            get
            {
                return this.SBL_ZAIRYOU_MATOMEVal;
            }
        }
        public Int32 SBL_ZAITAKU_NYUIN_HOUKATSU
        {
            get
            {
                return this.SBL_ZAITAKU_NYUIN_HOUKATSUVal;
            }
        }
        public Int32 SBP_PrintKokyuuShinpakuSanteibi
        {
            get
            {
                return this.SBP_PrintKokyuuShinpakuSanteibiVal;
            }
        }
        /// <summary>
        /// Bool, set from the ini integer by the same non-zero test as SBL_NUM_MESSAGEBOX.
        /// </summary>
        public bool SHOUHIZEI_KEISAN
        {
            get
            {
                return this.SHOUHIZEI_KEISANVal;
            }
        }
        /// <summary>
        /// Int32 with default 0, like the other integer switches that have no initializer.
        /// </summary>
        public Int32 UseSBFutanDelta
        {
            get
            {
                return this.UseSBFutanDeltaVal;
            }
        }
    }
}
