/*
 * A variant of the 0-5790 logic built on SBLBaseHP_JALTAZO202204 instead of SBLBaseHP, with no
 * date gate. It checks a 16374 search first. On a hit, the record is scored on day counts of 1,
 * 91, 181 and so on, and marked HO_MUKOU on all other days. Without the hit, a 6269 entry in
 * R_1RAIIN and a count of exactly 1 decide.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL5790HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204 , ISBLogicHP
    {
        #region Fields

        private string[] MyLogic = 
        {
            "0-5790",
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL5790HP_JALTAZO202204()
			: base()
        {
        }

        #endregion

        #region ISBLogic methods

		public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

		#endregion

        #region SBLBase Members

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle,
                                        int AlgoRec,
                                        int Algologic,
                                        int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }




protected override void CalcHP_Core()
{
    int h1 = 0;

    h1 = CHECK_LC( HokenDefined.R_1RAIIN , 6269 );
    int Nyuin_Kaishi_Nen = 0, Nyuin_Kaishi_Tsuki = 0, Nyuin_Kaishi_Nissuu = 0;
    COUNT_NYUIN_KIKAN_NISUU( out Nyuin_Kaishi_Nen , out Nyuin_Kaishi_Tsuki , out Nyuin_Kaishi_Nissuu );

    // Both outcomes of this block return, so the HOKEN_IF block below runs only when the 16374
    // search finds nothing.
    if( HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec , 16374 , 8 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 ) ) )
    {
        // Day 1 gives 1, day 91 gives 1 and day 90 gives 0, so scoring repeats every 90 days
        // counted from the first day. A count of 0 gives 0 and is not scored.
        if( Nyuin_Kaishi_Nissuu % 90 == 1 )
        {
            SBL_SANTEI( rec , rec , logic , MASTER_TEN( rec ) , 1 );
            return;
        }
        SBL_JYOUTAI_KETUSTEI( rec , logic , HokenDefined.HO_MUKOU );
        return;
    }

    HOKEN_IF( HOKEN_EXIST( h1 ) && Nyuin_Kaishi_Nissuu == 1 );
    SBL_SANTEI( rec , rec , logic , MASTER_TEN( rec ) , 1 );
    HOKEN_ELSE( );
    SBL_JYOUTAI_KETUSTEI( rec , logic , HokenDefined.HO_MUKOU );
    HOKEN_END_IF( );
}

        #endregion
    }
}
