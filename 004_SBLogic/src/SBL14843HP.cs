/*
 * Registers a COM-visible logic unit that looks up item 14860 in the current record and, when it
 * is found, records it through SBL_SANTEI with half of that record's MASTER_TEN() as the points.
 * It declares no past-record reads, and its other overrides only forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [
        AutomationProxy(false),
        Guid("A22C9463-DC9F-4653-B99D-6809EBE9F9E7"),
        ClassInterface(ClassInterfaceType.None)
        ]
    public class SBL14843HP : SBLBaseHP, ISBLogicHP
    {
        private String[] MyLogic = { "0-14843" };
        /// <summary>
        /// An empty array, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private String[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14843HP() : base()
        {
        }

        override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        override public string[] ReadPast()
        {
            return MyReadPast;
        }

        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        override public long STARTDATE()
        {
            return base.STARTDATE();
        }

        override public long ENDDATE()
        {
            return base.ENDDATE();
        }

        override public Int16 SBPhase()
        {
            return MySBPhase;
        }

        override public void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The search targets 14860, which differs from the 14843 in MyLogic, and curr feeds
            // both HOKEN_EXIST and SBL_SANTEI.
            int curr = SBL_SEARCH_1_BY_LC(rec, 14860, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(curr));
            // The points are half of MASTER_TEN() for the record, so a value of 100 is passed as
            // 50.
            SBL_SANTEI(curr, rec, 14860, hoken[rec].MASTER_TEN() / 2, 1);
            // Closes the HOKEN_IF above, which keeps the pair balanced.
            HOKEN_END_IF();
        }
    }
}
