/*
 * Registers a COM-visible logic unit whose calculation looks up item 14703 in the current record.
 * When that item is present and NENREI() is under 20, it adds a surcharge through
 * SBL_KASAN_AND_SETLOC_STR and then marks the added entry with SETDENCD_LOC. Apart from the logic
 * list, past-read list, phase and calculation core, every override just forwards to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [
        AutomationProxy(false),
        Guid("77BCAE9E-D259-4a48-A67F-02E0152DA317"),
        ClassInterface(ClassInterfaceType.None)
        ]
    public class SBL14714HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic identifier text that GetLogicsHP converts to a uint array through ParseMyLogic.
        /// </summary>
        private String[] MyLogic = { "0-14714" };
        /// <summary>
        /// ReadPast returns this same array each time, unchanged.
        /// </summary>
        private String[] MyReadPast = { "14714,月,0,1,14703,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14714HP() : base()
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
            Int32 currS = 0;
            Int32 curr = 0;
            curr = SBL_SEARCH_1_BY_LC(rec, 14703, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            // Both conditions are required: the search must find an entry and the age must be
            // below 20, so an age of 19 enters the block and 20 does not.
            HOKEN_IF(HOKEN_EXIST(curr) && hoken[rec].NENREI() < 20);
            // currS starts at 0 and is filled by ref with the location of the added surcharge.
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_TSUUIN_SEI_JIDOU, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_TSUUIN_SEI_JIDOU, 1, 200), ref currS, "医療観察通院精神療法(２０歳未満)加算", ref rec);
            // The inner condition makes SETDENCD_LOC run only when the surcharge produced an
            // existing entry.
            HOKEN_IF(HOKEN_EXIST(currS));
            SETDENCD_LOC(currS, 1);
            // The first HOKEN_END_IF closes the inner condition and the second closes the outer,
            // so this order must mirror the HOKEN_IF nesting.
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
