/*
 * A COM-visible logic class for the entries 0-14332 and 0-14333. Its calculation step makes one
 * SBL_MUKOU_KO_LC call on the current record, using oya_logic and the number after it. Every other
 * member returns a fixed field value or passes straight to SBLBaseHP, which decides when
 * CalcHP_Core runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// The Guid is the class identity COM sees, so it has to stay unique among these classes and
    /// unchanged once registered.
    /// </summary>
    [Guid("A9349A35-9AB7-44dd-8917-2E5F71C48E64")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL14332HP : SBLBaseHP , ISBLogicHP
    {
        #region Fields

        private string[] MyLogic = 
        {
            "0-14332",
            "0-14333",
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL14332HP()
			: base()
        {
        }

        #endregion

        #region ISBLogic methods

		public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Returns the same empty array field on every call, so all callers share one instance.
        /// </summary>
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
        // The second and third arguments are always consecutive numbers: if oya_logic were 14332
        // they would be 14332 and 14333, the two MyLogic entries.
        SBL_MUKOU_KO_LC( rec , oya_logic , oya_logic + 1 , 5 , 0 , 0 , 0 , 0 , 0 );
    }

        #endregion
    }
}
