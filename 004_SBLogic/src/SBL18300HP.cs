/*
 * A partial class derived from SBLBaseHP_JALTAZO201804_Kaigo and implementing ISBLogicHP, exposed
 * to COM under a fixed GUID with no generated class interface; its fields are set by initializers.
 */
namespace SBLogic
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLBase;

    [Guid("588B41BC-8A03-4d9b-8C02-373AC84DAAE5"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
    public partial class SBL18300HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804_Kaigo, ISBLogicHP
    {
        /// <summary>
        /// Holds 54 entries, each "0-" plus a five-digit number: 18300 to 18335, then 16591 to
        /// 16599, then 14558 to 14566.
        /// </summary>
        private string[] MyLogic = new string[] { 
            "0-18300", "0-18301", "0-18302", "0-18303", "0-18304", "0-18305", "0-18306", "0-18307", "0-18308", "0-18309", "0-18310", "0-18311", "0-18312", "0-18313", "0-18314", "0-18315", 
            "0-18316", "0-18317", "0-18318", "0-18319", "0-18320", "0-18321", "0-18322", "0-18323", "0-18324", "0-18325", "0-18326", "0-18327", "0-18328", "0-18329", "0-18330", "0-18331", 
            "0-18332", "0-18333", "0-18334", "0-18335", "0-16591", "0-16592", "0-16593", "0-16594", "0-16595", "0-16596", "0-16597", "0-16598", "0-16599", "0-14558", "0-14559", "0-14560", 
            "0-14561", "0-14562", "0-14563", "0-14564", "0-14565", "0-14566"
         };
        /// <summary>
        /// Zero-length rather than null, so a loop over it runs no iterations.
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// The body is empty, so all setup comes from the field initializers, which run before it.
        /// </summary>
        public SBL18300HP_JALTAZO201804()
        {
        }
    }
}
