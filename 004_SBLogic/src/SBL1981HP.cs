/*
 * Adds one kasan entry under CM_NYUIN_YOU, using GETTEN_CODE variant 2 with TEN_NYUIN_YOU2() as
 * its fallback, for a patient whose hoken[rec].NENREI() is below 6. Everything else is passed
 * straight to SBLBaseHP or returns this class's fixed logic code and phase.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    // 入院栄養食事指導体制加算
    [Guid("39c54a52-d11d-457f-9b76-cb859fe1b57e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1981HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1981" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
        }

        protected override void CalcHP_Core()
        {
            // The check is a strict less-than, so ages 0 to 5 get the kasan and an age of 6 adds
            // nothing.
            HOKEN_IF(hoken[rec].NENREI() < 6);
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_YOU, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_YOU, 2, HokenDefined.TEN_NYUIN_YOU2()));
            // After KASAN, when HO_FLAG() holds, rec is reloaded from REC() so the code that
            // follows uses that record.
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
        }
    }
}
