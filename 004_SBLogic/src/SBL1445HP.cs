/*
 * Registers logic "0-1445" and asks for one ReadPast entry. CalcHP_Core makes a single
 * YUKOU_MUKOU_CK call using the R_CAL_1M constant and an array holding the current logic. Phase,
 * dates, Init and CalcHP come from fields or from SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("d0b57067-80e1-4287-94d2-9b92b8e318d5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1445HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1445" };
        /// <summary>
        /// ReadPast returns this one comma-separated entry unchanged. The text is parsed outside
        /// this class, so any edit has to keep its field layout.
        /// </summary>
        string[] MyReadPast = new string[] { "1445,月,0,1,1445,0,0,0,1"  };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1445HP()
        {
        }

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

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The count 2 is the length of the array passed with it. That array holds this logic
            // number followed by 0.
            YUKOU_MUKOU_CK(HokenDefined.R_CAL_1M, 2, new uint[] { logic, 0 });
        }
    }
}
