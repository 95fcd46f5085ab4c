/*
 * A COM-visible logic class for the single entry 0-14687. Its calculation step marks that logic
 * HO_MUKOU on the current record unless a search of the record for 14686 finds something. The
 * other members return fixed field values or defer to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("BA4DF67B-F9B3-44ed-90D6-FC38A8A5CD9A")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL14687HP : SBLBaseHP , ISBLogicHP
    {
        #region Fields

        private string[] MyLogic = 
        {
            "0-14687",	//  保健加算　１００点
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL14687HP()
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
    // The true branch holds no call, so a found 14686 leaves this logic as it stands, and only the
    // HOKEN_ELSE side does anything.
    HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec , 14686 , 6 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0 ) ) );
    HOKEN_ELSE( );
    SBL_JYOUTAI_KETUSTEI( rec , logic , HokenDefined.HO_MUKOU );
    HOKEN_END_IF( );
}

        #endregion
    }
}
