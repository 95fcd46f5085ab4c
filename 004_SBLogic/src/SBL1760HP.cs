/*
 * A COM-visible logic class for the single entry 0-1760. Its calculation step makes one
 * unconditional SBL_YUKOU_HI_TEN_LC call on the current record with the current logic. The other
 * members hand back fixed field values or forward to SBLBaseHP unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("299de210-0b36-4bd7-bed2-3c05948c38c2")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL1760HP : SBLBaseHP , ISBLogicHP
    {
        #region Fields

        /// <summary>
        /// GetLogicsHP hands this list to ParseMyLogic on every call and returns the resulting uint
        /// array, so adding an entry here widens the logics this class reports.
        /// </summary>
        private string[] MyLogic = 
        {
            "0-1760",   //  補正加算イ／ロ（ＨｂＡ１Ｃ）
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL1760HP()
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
            // No HOKEN_IF guards this call, so it is made on every run of CalcHP_Core.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }

        #endregion
    }
}
