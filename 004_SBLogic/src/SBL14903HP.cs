/*
 * Supplies one logic code and one past-read specification to its base class, and computes a record
 * through CalcHP_Core. A global flag picks the path: when it is 1, entries are counted over a
 * window whose month offset depends on the record's year and month, and the count decides between
 * SBL_SANTEI with the master points or marking the record HO_MUKOU; otherwise SBL_SANTEI_CK
 * handles it.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [Guid("20969A44-22CD-46bf-BE0F-094F333C4C0F"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14903HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP passes this single entry through ParseMyLogic to build its uint array.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14903" };
        private string[] MyReadPast = new string[] { "14903,月,2,1,14903,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            return this.MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int count;
            float total;
            // For year 0x6c the offset becomes 0 in month 4 and -1 in month 5; every other record
            // keeps -2.
            int monthOffset = -2;
            if (HokenDefined.GS.SBL_KETTOU_JIKO_3MONTH == 1)
            {
                if ((hoken[rec].year == 0x6c) && (hoken[rec].month == 4))
                {
                    monthOffset = 0;
                }
                else if ((hoken[rec].year == 0x6c) && (hoken[rec].month == 5))
                {
                    monthOffset = -1;
                }
                // Only count is used below; total is ignored.
                SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 2, monthOffset, 80, 0, 0xd0, 0, out count, out total);
                // With a count of 2 the record is calculated; with 3 or more it takes HO_MUKOU
                // instead.
                HOKEN_IF(count < 3);
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            }
            else
            {
                // Runs whenever the flag is anything other than 1.
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 0x60, 3, logic, 0);
            }
        }
    }
}
