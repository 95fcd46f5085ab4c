/*
 * Assesses the current logic from the record's own points. It uses VOLUME times MASTER_TEN when
 * TANNI differs from NOTANNI, and MASTER_TEN alone otherwise. There are no searches and no
 * past-record entries.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 1575	R6.9からは終了	回ごと	コロナ経過措置
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("efc78e7f-4131-4f3b-ad15-1164a7eaafca")]
    public class SBL1575HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1575" };
        string[] MyReadPast = new string[] {  };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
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
            // *	対象標準点数
            HOKEN_IF(hoken[rec].TANNI() != HokenDefined.NOTANNI);
            // The (int) cast drops any fraction toward zero, so a product of 250.7 becomes 250.
            // VOLUME is not read in the NOTANNI branch, so there it does not change the points.
            SBL_SANTEI(rec, rec, logic, (int)(hoken[rec].VOLUME() * hoken[rec].MASTER_TEN()), 1);
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_END_IF();
        }
    }
}
