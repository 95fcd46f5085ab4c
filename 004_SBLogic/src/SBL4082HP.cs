/*
 * Charges logic 0-4082 with a value built from the record's master points. SET_NUM seeds
 * vMasterTen from MASTER_TEN, and ADD with 10 is applied when MI_SBL_HAS_HOKENSHURUI with 4 is
 * true or SEIHO_AGE70OVER holds. The result goes to SBL_SANTEI_CK. Unlike the other classes here,
 * ReadPast returns one declared entry.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("078a1104-20fd-4536-86da-884356675b5f")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4082HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4082" };
        /// <summary>
        /// ReadPast returns this array itself, so all callers share one instance, and changing its
        /// element changes what later calls return.
        /// </summary>
        private string[] MyReadPast = { "4082,日,0,1,4082,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override UInt32[] GetLogicsHP()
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

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int vMasterTen = default(int);
            //デフォルト
            SET_NUM(ref vMasterTen, hoken[rec].MASTER_TEN());
            // The cast lets HokenDefined.SBLF be called through SailBoatLib.ISBLFunction; it
            // throws InvalidCastException if SBLF does not implement that interface. The ||
            // short-circuits, so SEIHO_AGE70OVER runs only when the first test is false.
            HOKEN_IF(((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
            // C# reaches ADD and SBL_SANTEI_CK even when the condition is false, because HOKEN_IF
            // is a call, not a branch.
            ADD(ref vMasterTen, 10);
            HOKEN_END_IF();
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, vMasterTen);

        }


    }
}
