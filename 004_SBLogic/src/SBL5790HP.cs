    /*
     * A COM-visible logic class for entry 0-5790. It returns without acting when the calculation
     * date falls in the range from 0 to H2404_START_DATE. Otherwise it scores the current record
     * at its master points when 6269 is found in R_1RAIIN and COUNT_NYUIN_KIKAN_NISUU gives a day
     * count of 1. In every other case it marks the logic HO_MUKOU.
     */
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using SBLBase;


    namespace SBLogic
    {

        [Guid("2DACAE2B-577C-49e2-80A2-E522AEABFEFB")]
        [AutomationProxy(false)]
        [ClassInterface(ClassInterfaceType.None)]

        public class SBL5790HP : SBLBaseHP, ISBLogicHP
        {
            #region Fields

            private string[] MyLogic = 
            {
                "0-5790",	//   長期入院時食事療養費 （半月単位の介護保険）
            };

            private string[] MyReadPast =
		        {

		        };

            private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

            #endregion

            #region Constrictor

            public SBL5790HP() : base()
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
                // This return comes before any HOKEN_IF, so no HOKEN_IF/HOKEN_END_IF pair is left
                // open, and this method records neither a score nor HO_MUKOU for such dates.
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
                {
                    return;
                }


        int h1 = 0;

        h1 = CHECK_LC( HokenDefined.R_1RAIIN , 6269 );
            int
   Nyuin_Kaishi_Nen = 0, Nyuin_Kaishi_Tsuki = 0, Nyuin_Kaishi_Nissuu = 0;
   // The test below reads the third out value: a count of 1 can score, while 0 or 2 and up fall to
   // HO_MUKOU.
   COUNT_NYUIN_KIKAN_NISUU(out Nyuin_Kaishi_Nen, out Nyuin_Kaishi_Tsuki, out Nyuin_Kaishi_Nissuu);

   HOKEN_IF(HOKEN_EXIST(h1) && Nyuin_Kaishi_Nissuu == 1);
        SBL_SANTEI( rec , rec , logic , MASTER_TEN( rec ) , 1 );
        HOKEN_ELSE( );
        SBL_JYOUTAI_KETUSTEI( rec , logic , HokenDefined.HO_MUKOU );
        HOKEN_END_IF( );
    }

    #endregion
}
}
