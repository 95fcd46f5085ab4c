/*
 * Declares one logic code and, in CalcHP_Core, searches rec using 5501 and 6, then calls
 * SBL_SANTEI on the found entry with its MASTER_TEN value inside a HOKEN_IF/HOKEN_END_IF block. It
 * then hands the current logic to SET_PRITY_LC_INSHOHU. The other overrides return fields or defer
 * to the base class.
 */
#region

using System.Runtime.InteropServices;
using SBLBase;

#endregion

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("4e634054-7dd2-429b-b472-87c04ec427d8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4962HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP turns this single string into numeric codes through ParseMyLogic.
        /// </summary>
        private string[] MyLogic = new[] {"0-4962"};
        /// <summary>
        /// Empty, so ReadPast returns no entries.
        /// </summary>
        private string[] MyReadPast = new string[] {};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4962HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            return;
        }

        protected override void CalcHP_Core()
        {
            var ir1 = 0;
            ir1 = SBL_SEARCH_1_BY_LC(rec, 5501, 6);

            HOKEN_IF(HOKEN_EXIST(ir1));
            // Indexes hoken with the search result that HOKEN_EXIST tested on the line above.
            SBL_SANTEI(ir1, rec, 5501, hoken[ir1].MASTER_TEN());

            HOKEN_END_IF();

            // Only index 0 is filled, so the second slot stays zero; the count passed below is 1.
            var ulLogic = new uint[2];
            ulLogic[0] = logic;
            SET_PRITY_LC_INSHOHU(ulLogic, 1);
        }
    }
}
