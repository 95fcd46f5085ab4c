/*
 * Adds an inpatient points item for logic 0-1819 when the patient on the current record is under
 * 6. Every other override forwards to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("642a6c78-0ec3-42da-9adf-c98ed15305c7")]
    [AutomationProxy(false)]
    public class SBL1819HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1819" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1819HP() { }

        /// <summary>
        /// このロジックのroppi識別名を返す。
        /// </summary>
        /// <returns>このロジックのroppi識別名</returns>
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
        }

        protected override void CalcHP_Core()
        {
            // Strict test on NENREI: age 5 enters the block, age 6 does not.
            HOKEN_IF(hoken[rec].NENREI() < 6);

            // The code passed to KASAN comes from GETTEN_CODE with the same CM_KASAN and
            // CM_NYUIN_YOU pair, selector 2 and TEN_NYUIN_YOU2() as the points.
            KASAN(CM_KASAN, CM_NYUIN_YOU, GETTEN_CODE(CM_KASAN, CM_NYUIN_YOU, 2, TEN_NYUIN_YOU2()));

            // rec is an inherited field, not a local, so moving it back to REC() when HO_FLAG() is
            // true changes which record any later code on this object works on.
            if (HO_FLAG())
            {
                rec = REC(); //オリジナルレセを指す
            }
            HOKEN_END_IF();
        }
    }
}
