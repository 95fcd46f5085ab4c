/*
 * Holds fifteen integer settings, each behind a read-only property. Every field starts with a
 * default from its initialiser, or 0 if it has none. ReadDrsIni overwrites all fifteen in one pass
 * through DRSGetProfileInt with drsini and madoguchi, passing the same default as the fourth
 * argument. Nothing in the class writes the values back, so callers see whatever ReadDrsIni last
 * loaded, or the initialisers if it has not run.
 */
using System;
using System.Windows.Forms;

namespace SBLBase
{
    /// <summary>
    /// DRSGetProfileInt, drsini and madoguchi are not declared here and come from the base class
    /// chain.
    /// </summary>
    public class GlobalSettings202004 : GlobalSettingsBase
    {
        /// <summary>
        /// Values in effect before ReadDrsIni runs. Fields with no initialiser start at 0, which is
        /// also the default ReadDrsIni passes for them.
        /// </summary>
        private int SBL_JINSOKU_KAISUCHECKVal = 2;
        private int SBL_JINKOUJINZOU_NIHOKE_WARNINGVal;
        private int SBL_RYOYOSEIKATSUSEIBI_GENSANGVal;
        private int SBL_CHOOSE_SENTAKUCOMMENTVal = 1;
        private int SBL_KAIGO_UWANOSE_TSUKIMATOMEVal;

        /// <summary>
        /// Each of the three POPUP settings has a matching _ENDDAY field that is read right after
        /// it.
        /// </summary>
        private int SBL_POPUP_KANSENTAISAKU_GAIRAIVal = 2;
        private int SBL_POPUP_KANSENTAISAKU_GAIRAI_ENDDAYVal = 20210930;
        private int SBL_POPUP_KANSENTAISAKU_NYUINVal = 2;
        private int SBL_POPUP_KANSENTAISAKU_NYUIN_ENDDAYVal = 20210930;
        private int SBL_POPUP_NYUYOUJI_KANSENYOBOUVal = 2;
        private int SBL_POPUP_NYUYOUJI_KANSENYOBOU_ENDDAYVal = 20210930;
        private int SBL_IPPANMEI_KASAN1_COUNT_YJ7Val = 1;
        private int SBL_SHOW_CCP_WARNINGVal = 1;
        private int SBL_KAIGO_RYOUYOUKANKYOU_PERMONTHVal;
        private int SBL_KAIGO_USE_KEIKAKUTANISUUVal;

        /// <summary>
        /// For every setting the key string equals the property name and the default equals the
        /// field initialiser. A new setting therefore needs a field, a line here and a getter, with
        /// its default kept in step in both places.
        /// </summary>
        public override void ReadDrsIni()
        {
            this.SBL_JINSOKU_KAISUCHECKVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JINSOKU_KAISUCHECK", 2);

            this.SBL_JINKOUJINZOU_NIHOKE_WARNINGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JINKOUJINZOU_NIHOKE_WARNING", 0);
            // The field has an extra G before Val, but the key and the property both read
            // SBL_RYOYOSEIKATSUSEIBI_GENSAN.
            this.SBL_RYOYOSEIKATSUSEIBI_GENSANGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_RYOYOSEIKATSUSEIBI_GENSAN", 0);
            this.SBL_CHOOSE_SENTAKUCOMMENTVal = DRSGetProfileInt(drsini, madoguchi, "SBL_CHOOSE_SENTAKUCOMMENT", 1);
            this.SBL_KAIGO_UWANOSE_TSUKIMATOMEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KAIGO_UWANOSE_TSUKIMATOME", 0);
            this.SBL_POPUP_KANSENTAISAKU_GAIRAIVal = DRSGetProfileInt(drsini, madoguchi, "SBL_POPUP_KANSENTAISAKU_GAIRAI", 2);
            // ENDDAY values are read as plain integers; nothing here checks their form or compares
            // them with any other value.
            this.SBL_POPUP_KANSENTAISAKU_GAIRAI_ENDDAYVal = DRSGetProfileInt(drsini, madoguchi, "SBL_POPUP_KANSENTAISAKU_GAIRAI_ENDDAY", 20210930);
            this.SBL_POPUP_KANSENTAISAKU_NYUINVal = DRSGetProfileInt(drsini, madoguchi, "SBL_POPUP_KANSENTAISAKU_NYUIN", 2);
            this.SBL_POPUP_KANSENTAISAKU_NYUIN_ENDDAYVal = DRSGetProfileInt(drsini, madoguchi, "SBL_POPUP_KANSENTAISAKU_NYUIN_ENDDAY", 20210930);
            this.SBL_POPUP_NYUYOUJI_KANSENYOBOUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_POPUP_NYUYOUJI_KANSENYOBOU", 2);
            this.SBL_POPUP_NYUYOUJI_KANSENYOBOU_ENDDAYVal = DRSGetProfileInt(drsini, madoguchi, "SBL_POPUP_NYUYOUJI_KANSENYOBOU_ENDDAY", 20210930);
            this.SBL_IPPANMEI_KASAN1_COUNT_YJ7Val = DRSGetProfileInt(drsini, madoguchi, "SBL_IPPANMEI_KASAN1_COUNT_YJ7", 1);
            this.SBL_SHOW_CCP_WARNINGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_SHOW_CCP_WARNING", 1);
            this.SBL_KAIGO_RYOUYOUKANKYOU_PERMONTHVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KAIGO_RYOUYOUKANKYOU_PERMONTH", 0);
            this.SBL_KAIGO_USE_KEIKAKUTANISUUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KAIGO_USE_KEIKAKUTANISUU", 0);
            return;
        }

        /// <summary>
        /// Getters only: the private fields change solely inside ReadDrsIni, so reading a property
        /// has no side effects.
        /// </summary>
        public Int32 SBL_JINSOKU_KAISUCHECK
        {
            get
            {
                return this.SBL_JINSOKU_KAISUCHECKVal;
            }
        }
        public Int32 SBL_JINKOUJINZOU_NIHOKE_WARNING
        {
            get
            {
                return this.SBL_JINKOUJINZOU_NIHOKE_WARNINGVal;
            }
        }
        public Int32 SBL_RYOYOSEIKATSUSEIBI_GENSAN
        {
            get
            {
                return this.SBL_RYOYOSEIKATSUSEIBI_GENSANGVal;
            }
        }
        public Int32 SBL_CHOOSE_SENTAKUCOMMENT
        {
            get
            {
                return this.SBL_CHOOSE_SENTAKUCOMMENTVal;
            }
        }
        public Int32 SBL_KAIGO_UWANOSE_TSUKIMATOME
        {
            get
            {
                return this.SBL_KAIGO_UWANOSE_TSUKIMATOMEVal;
            }
        }
        public Int32 SBL_POPUP_KANSENTAISAKU_GAIRAI
        {
            get
            {
                return this.SBL_POPUP_KANSENTAISAKU_GAIRAIVal;
            }
        }
        public Int32 SBL_POPUP_KANSENTAISAKU_GAIRAI_ENDDAY
        {
            get
            {
                return this.SBL_POPUP_KANSENTAISAKU_GAIRAI_ENDDAYVal;
            }
        }
        public Int32 SBL_POPUP_KANSENTAISAKU_NYUIN 
        {
            get 
            { 
                return this.SBL_POPUP_KANSENTAISAKU_NYUINVal; 
            }
        }
       
        public Int32 SBL_POPUP_KANSENTAISAKU_NYUIN_ENDDAY	
        {
            get 
            { 
                return this.SBL_POPUP_KANSENTAISAKU_NYUIN_ENDDAYVal; 
            }
        }
        public Int32 SBL_POPUP_NYUYOUJI_KANSENYOBOU		
        {
            get 
            { 
                return this.SBL_POPUP_NYUYOUJI_KANSENYOBOUVal; 
            }
        }
        public Int32 SBL_POPUP_NYUYOUJI_KANSENYOBOU_ENDDAY	
        {
            get 
            { 
                return this.SBL_POPUP_NYUYOUJI_KANSENYOBOU_ENDDAYVal; 
            }
        }
        public Int32 SBL_IPPANMEI_KASAN1_COUNT_YJ7			
        {
            get 
            { 
                return this.SBL_IPPANMEI_KASAN1_COUNT_YJ7Val; 
            }
        }
        public Int32 SBL_SHOW_CCP_WARNING	
        {
            get 
            { 
                return this.SBL_SHOW_CCP_WARNINGVal; 
            }
        }
        public Int32 SBL_KAIGO_RYOUYOUKANKYOU_PERMONTH		
        {
            get
            {
                return this.SBL_KAIGO_RYOUYOUKANKYOU_PERMONTHVal;
            }
        }
        public Int32 SBL_KAIGO_USE_KEIKAKUTANISUU		
        {
            get
            {
                return this.SBL_KAIGO_USE_KEIKAKUTANISUUVal;
            }
        }
    }
}
