/*
 * A COM-visible logic class for entry 0-14300. When the calculation date is in the
 * H2804_START_DATE to KEISAN_END_DATE range, it scores the current record at its master points
 * with no further test. Outside that range it scores only if a 6172 search on the record succeeds,
 * and otherwise marks the logic HO_MUKOU. It reaches the record and logic through REC() and
 * LOGIC(), where the other classes use rec and logic.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic.halgo4
{
    [Guid("0CCCCE00-44F1-47d6-A4EC-56D0C54F7357")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL14300HP : SBLBaseHP , ISBLogicHP 
    {
        #region Fields

        private string[] MyLogic = 
        {
            "0-14300",
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL14300HP()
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
    // The early return keeps the search below from running once the date is in range. It comes
    // before any HOKEN_IF, so no pair is left open.
    if( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ) , HokenDefined.H2804_START_DATE , HokenDefined.KEISAN_END_DATE ) )
    {
        // LOGIC() is cast to uint to fit SBL_SANTEI, and REC() is passed as both of the first two
        // arguments.
        SBL_SANTEI( REC( ) , REC( ) , ( uint ) ( LOGIC( ) ) , MASTER_TEN( REC( ) ) , 1 );
        return;
    }
    int h1 = 0;
    h1 = SBL_SEARCH_1_BY_LC( REC( ) , 6172 , 6 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 );
    HOKEN_IF( HOKEN_EXIST( h1 ) );
    SBL_SANTEI( REC( ) , REC( ) , ( uint ) ( LOGIC( ) ) , MASTER_TEN( REC( ) ) , 1 );
    HOKEN_ELSE( );
    SBL_JYOUTAI_KETUSTEI( REC( ) , ( uint ) ( LOGIC( ) ) , HokenDefined.HO_MUKOU );
    HOKEN_END_IF( );
}

        #endregion
    }
}
