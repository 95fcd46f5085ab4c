/*
 * A COM-visible logic class for entry 0-5541. Once a 18127 search on the current record succeeds
 * and 5541 is found in R_1SHOHOU, it either scores that item at its master points or marks it
 * HO_MUKOU. The calculation date decides which test applies. In the H2204_START_DATE to
 * KEISAN_END_DATE range the test is age 40 and over with a 6251 hit in R_1RAIIN. In the
 * H2004_START_DATE to H2204_START_DATE range it is ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC with
 * that hit. In both ranges the R_1SHOHOU and R_NYUINBI lookups must return the same handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("793B90AF-F865-40d1-9018-AC0D4FDF173C")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL5541HP : SBLBaseHP , ISBLogicHP
    {
        #region Fields

        private string[] MyLogic = 
        {
            "0-5541",	//  加算　小児食事療養費　週２回　（修正）
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL5541HP()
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
        public override long STARTDATE()
        {
            return base.STARTDATE();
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
    int h2 = 0;
    int h3 = 0;

    if( HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC( rec , 18127 , 6 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 ) ) )
    {
        return;
    }

    // LOG is cast to uint for LOCATE_LC and JYOUTAI_KETUSTEI_LOC but passed as an int to
    // SANTEI_LOC.
    int LOG = ( 5541 );

    h1 = LOCATE_LC( HokenDefined.R_1SHOHOU , ( uint ) ( LOG ) );
    h2 = LOCATE_LC( HokenDefined.R_NYUINBI , ( uint ) ( LOG ) );
    h3 = CHECK_LC( HokenDefined.R_1RAIIN , 6251 );
    if( HOKEN_NOT_EXIST( h1 ) )
    {
        return;
    }
    HOKEN_IF( ( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ) , HokenDefined.H2204_START_DATE , HokenDefined.KEISAN_END_DATE ) && HOKEN_EXIST( h1 ) ) );
    // Only this C# if on HO_FLAG() keeps the inner calls from running. The HOKEN_IF line on its
    // own is a plain call that does not skip them.
    if( HO_FLAG( ) )
    {
        // NENREI below 40 fails the test, so age 39 goes to HO_MUKOU and age 40 can be scored,
        // given matching handles and a 6251 hit.
        HOKEN_IF( ( h1 == h2 && ( HOKEN_EXIST( h3 ) && ! ( NENREI( rec ) < 40 ) ) ) );
        SANTEI_LOC( LOG , h1 , MASTER_TEN( h1 ) , 1 );
        HOKEN_ELSE( );
        JYOUTAI_KETUSTEI_LOC( ( uint ) ( LOG ) , h1 , HokenDefined.HO_MUKOU );
        HOKEN_END_IF( );
    }
    HOKEN_ELSE_IF( ( ( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ) , HokenDefined.H2004_START_DATE , HokenDefined.H2204_START_DATE ) && HOKEN_EXIST( h1 ) ) ) );
    if( HO_FLAG( ) )
    {
        HOKEN_IF( ( h1 == h2 && ( HOKEN_EXIST( h3 ) && ( ROUJIN_HOKEN_REC( rec ) || SEIHO_AGE70OVER_REC( rec ) ) ) ) );
        SANTEI_LOC( LOG , h1 , MASTER_TEN( h1 ) , 1 );
        HOKEN_ELSE( );
        JYOUTAI_KETUSTEI_LOC( ( uint ) ( LOG ) , h1 , HokenDefined.HO_MUKOU );
        HOKEN_END_IF( );
    }
    HOKEN_END_IF( );
}

        #endregion
    }
}
