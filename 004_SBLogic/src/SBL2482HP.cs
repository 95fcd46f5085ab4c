/*
 * Pairs entries 2482 and 2483. Whichever one is running as oya_logic has the item coded one above
 * it switched off through SBL_MUKOU_KO_LC, with the values 2,0,80,0,96,0. For 2482 the target is
 * 2483, and for 2483 it is 2484, which is not registered here.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("cbe2d28e-83b6-4a3d-894f-7aa985456166")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2482HP:
        SBLBaseHP
        ,ISBLogicHP
    {
        private string[] MyLogic=new string[]{
          "0-2482",
        "0-2483"
        };
        //年度対象外ロジック
        private string[] MyReadPast=new string[] {
          "2483,月,0,1,2482,0,0,0,1","2483,月,0,1,2482,0,0,0,1",
      };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL2482HP(){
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
          // These values are identical to those in SBL2492HP's call, so the two classes differ
          // only in the entries they register and in ReadPast.
          SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
        }
    }
}
