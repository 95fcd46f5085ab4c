/*
 * For the single entry 1765, runs SBL_SANTEI_CK on the current record with the values 5,0,0,0,0,1,
 * this logic code and the record's own MASTER_TEN() points. Everything else defers to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("cca30f29-9426-4db1-a45b-e2c8190bc634")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1765HP:
        SBLBaseHP
        ,ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these entries into the codes that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic=new string[]{
            "0-1765"
        };
        //年度対象外ロジック
        private string[] MyReadPast=new string[] {
        };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL1765HP(){
        }

        public override uint[] GetLogicsHP(){
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast(){
            return MyReadPast;
        }
        public override void Init(object[] oVT){
             base.Init(oVT);
        }
        public override long STARTDATE(){
             return base.STARTDATE();
        }
        public override long ENDDATE(){
             return base.ENDDATE();
        }
        public override short SBPhase(){    //ロジックExe中の時期ID
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Makes the same check as SBL14348HP and SBL1786HP, but passes different leading values;
        /// both of those begin with 2 where this call passes 5.
        /// </summary>
        protected override void CalcHP_Core()
        {
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
