/*
 * A COM-visible logic class for entry 0-5389. When the current record has a 18060 hit and
 * IS_NYUIN_KAISHI holds, it scores the 5389 item located in R_1SHOHOU. If 6006 is also present,
 * the item gets 90 or 80 percent of its master points, depending on ROUJIN_HOKEN_REC or
 * SEIHO_AGE70OVER_REC. Without 6006 it gets the full master points.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("CBBC8A77-B948-4f8a-967A-11952E758E3E")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL5389HP : SBLBaseHP , ISBLogicHP
    {
        #region Fields

        private string[] MyLogic = 
        {
            "0-5389",	//  訪問看護ステーション・１月につき（修正）
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL5389HP()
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

    // This plain C# return comes before any HOKEN_IF, so leaving early never strands an open
    // HOKEN_IF without its HOKEN_END_IF.
    if( HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC( rec , 18060 , 6 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 ) ) )
    {
        return;
    }

    h1 = LOCATE_LC( HokenDefined.R_1SHOHOU , 5389 );
    HOKEN_IF( IS_NYUIN_KAISHI( rec ) );
    {
        HOKEN_IF( HOKEN_EXIST( h1 ) );
        {
            int h3 = 0;

            h3 = CHECK_LC( HokenDefined.R_1SHOHOU , 6006 );
            HOKEN_IF( HOKEN_EXIST( h3 ) );
            HOKEN_IF( ROUJIN_HOKEN_REC( rec ) || SEIHO_AGE70OVER_REC( rec ) );
            // With master points of 250 this passes 225, and the 0.8 line below passes 200.
            // Multiplying by the literal makes the product a double.
            SANTEI_LOC( 5389 , h1 , MASTER_TEN( h1 ) * 0.9 , 1 );
            HOKEN_ELSE( );
            SANTEI_LOC( 5389 , h1 , MASTER_TEN( h1 ) * 0.8 , 1 );
            HOKEN_END_IF( );
            HOKEN_ELSE( );
            SANTEI_LOC( 5389 , h1 , MASTER_TEN( h1 ) , 1 );
            HOKEN_END_IF( );
        }
        HOKEN_END_IF( );
    }
	HOKEN_END_IF( );
}

        #endregion
    }
}
