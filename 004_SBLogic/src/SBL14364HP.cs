/*
 * A COM-visible logic class for the entries 0-14364 and 0-14365. Its calculation step makes the
 * same SBL_YUKOU_HI_TEN_LC_WITHOUT_ID call for either one, each behind its own switch in
 * HokenDefined.GS. The other members return fixed field values or pass straight to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("2855D360-DBB9-42da-A49C-5F5A3BADEBD9")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]

    public class SBL14364HP : SBLBaseHP , ISBLogicHP
    {
        #region Fields

        /// <summary>
        /// CalcHP_Core tests logic against these same two numbers, so an entry here and its branch
        /// there must be changed together.
        /// </summary>
        private string[] MyLogic = 
        {
            "0-14364",
            "0-14365",
            
        };

        private string[] MyReadPast =
		{
		};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region Constrictor

		public SBL14364HP()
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
            // The call inside is an ordinary statement that C# runs either way. Whether it takes
            // effect for another logic, or for a GS flag of 0 or any value but 1, rests on how the
            // base class handles HOKEN_IF.
            HOKEN_IF(logic == 14364 && HokenDefined.GS.SBL_KENSA_MITOCHON_LARGER == 1);
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 5, 0, 0, 0, 0, 0, logic, 1);
            HOKEN_END_IF();

            HOKEN_IF(logic == 14365 && HokenDefined.GS.SBL_KENSA_CYSTATIN_PENTOSIDINE == 1);
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 5, 0, 0, 0, 0, 0, logic, 1);
            HOKEN_END_IF();
    }

        #endregion
    }
}
