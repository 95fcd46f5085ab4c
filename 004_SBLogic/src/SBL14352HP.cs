/*
 * Runs one calculation check for logic 14352 and asks the base class to read a past-receipt window
 * keyed on the same logic. CalcHP_Core calls SBL_SANTEI_CK once, with the record's master points
 * as the amount. The third argument depends on the record's SHOCHI_NCODE, and the other overrides
 * forward to SBLBaseHP.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("4D72A68C-DC62-4ddd-9C4A-C8C99DE3559F"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14352HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {
            "0-14352"
        };

        /// <summary>
        /// In the "logic,method,months,..." layout that ReadPast uses, this entry reads logic 14352
        /// by month with a read count of 6.
        /// </summary>
        string[] MyReadPast = {
            "14352,月,6,1,14352,0,0,0,1"
        };

        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14352HP()
            :
            base()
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
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        protected override void CalcHP_Core()
        {
            // Only code 9041 passes -5 as the third argument, and every other code passes 0. All
            // the remaining arguments, including the master points, are the same in both calls.
            if (hoken[rec].SHOCHI_NCODE() == 9041) // 毎日管理指導
            {
                SBL_SANTEI_CK(rec, 2, -5, 0, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            }
            else
            {
                SBL_SANTEI_CK(rec, 2, 0, 0, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            }
        }
    }
}
