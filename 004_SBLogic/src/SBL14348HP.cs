/*
 * For the single entry 14348, checks the current record with SBL_SANTEI_CK, passing the values
 * 2,0,0,5,96,1, this logic code and the record's own MASTER_TEN() points. Every other override
 * forwards unchanged to SBLBaseHP. ReadPast hands out the one comma-separated entry exactly as
 * written.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// The fixed Guid and ClassInterfaceType.None make COM clients reach the class only through its
    /// implemented interfaces, so the Guid must stay stable for registered clients.
    /// </summary>
    [Guid("DF1649E3-33E5-47c3-B36B-DE943EC4F97B")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14348HP:
        SBLBaseHP
        ,ISBLogicHP
    {
        private string[] MyLogic=new string[]{
            "0-14348"
        };
        //年度対象外ロジック
        private string[] MyReadPast=new string[] {
            "14348,月,6,1,14348,0,0,0,1",
        };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL14348HP(){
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

        protected override void CalcHP_Core()
        {
            SBL_SANTEI_CK(rec, 2, 0, 0, 5, 96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
