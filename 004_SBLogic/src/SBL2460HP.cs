/*
 * Handles logics 2460 and 2461 as one pair. CalcHP_Core passes oya_logic and oya_logic + 1 to
 * SBL_MUKOU_KO_LC with option 5. No past data is read. Dates, initialisation and CalcHP all defer
 * to SBLBaseHP.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
    [Guid("2d14acf5-7438-4c07-bdd3-861a16ef8c1b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2460HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-2460",
            "0-2461"
        };
        string[] MyReadPast = new string[]
        {
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2460HP()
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

        public override void Init(Object[] oVT)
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            // The second code is computed as oya_logic + 1. When oya_logic is 2460, the pair is
            // 2460 and 2461, the two MyLogic entries.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }

    }
}
