/*
 * Covers 2502 and 2503. For whichever one runs as oya_logic, it switches off the item one code
 * higher through SBL_MUKOU_KO_LC, with 4 as the only nonzero option. Its single ReadPast entry
 * lists 2503 together with 2498, a code outside the registered pair.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("737701b9-2460-4d0f-b1ea-08b8afbce21d")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2502HP:
        SBLBaseHP,
        ISBLogicHP
    {
        private string[] MyLogic=new string[] {
            "0-2502","0-2503"
        };
        //年度対象外ロジック
        private string[] MyReadPast=new string[] {
            "2503,日,0,1,2498,0,0,0,1",
        };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL2502HP(){
        }

        public override uint[] GetLogicsHP() {
             return ParseMyLogic(MyLogic);
        }
        /// <summary>
        /// Returns the shared field array, so any writes by a caller persist across calls.
        /// </summary>
        public override string[] ReadPast() {
             return MyReadPast;
        }
        public override void Init(object[] oVT) {
             base.Init(oVT);
        }
        public override long STARTDATE() {
             return base.STARTDATE();
        }
        public override long ENDDATE() {
             return base.ENDDATE();
        }
        public override short SBPhase() {    //ロジックExe中の時期ID
            return MySBPhase;
        }
        
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Running as 2502 targets 2503, and running as 2503 targets 2504.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
    }
}
