/*
 * Handles eight entries, 1670 and 1672 through 1678, with one shared rule. Each run calls
 * SBL_YUKOU_HI_TEN_LC on the current record with the leading value 5 and the running logic code.
 * 1671 is not in the list. The remaining overrides pass straight to SBLBaseHP, and ReadPast
 * returns an empty list.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// The Guid and ClassInterfaceType.None fix the COM identity. Clients reach the class only
    /// through its implemented interfaces, so the Guid must stay unchanged.
    /// </summary>
    [Guid("79c0632c-f9e3-4d11-9606-d7592da5db34")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1670HP:
        SBLBaseHP,
        ISBLogicHP
    {
        private string[] MyLogic=new string[] {
            "0-1670",
            "0-1672",
            "0-1673",
            "0-1674",
            "0-1675",
            "0-1676",
            "0-1677",
            "0-1678"
        };
        //年度対象外ロジック
        private string[] MyReadPast=new string[] {
        };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL1670HP(){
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
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }

    }
}
