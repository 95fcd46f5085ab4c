/*
 * A COM-visible logic class for the single entry 0-18178. Its calculation step marks that logic
 * HO_MUKOU on the current record when IS_NYUIN_KAISHI reports false for it. The members outside
 * CalcHP_Core return fixed field values or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("BD803B7B-F7F6-4c1d-9F5B-53C1F956CF15")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL18178HP : SBLBaseHP , ISBLogicHP
    {
        #region Fields

        private string[] MyLogic = 
        {
            "0-18178",	//  医療情報取得加算・介助
        };

        private string[] MyReadPast =
		{
		};

        /// <summary>
        /// SBPhase reports the value held here, and nothing in this class changes it after
        /// initialisation.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL18178HP()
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
    // Because of the negation, a record for which IS_NYUIN_KAISHI is true gets no call here and
    // keeps whatever state the base class gave it.
    HOKEN_IF( ! IS_NYUIN_KAISHI( rec ) );
    SBL_JYOUTAI_KETUSTEI( rec , logic , HokenDefined.HO_MUKOU );
    HOKEN_END_IF( );
}

        #endregion
    }
}
