/*
 * Handles 2492 and 2493 by invalidating, for the running oya_logic, the item at oya_logic + 1
 * through SBL_MUKOU_KO_LC. Running as 2492 targets 2493, and running as 2493 targets 2494. No
 * ReadPast entries are reported, and all other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("a132c4dd-ffca-4bf0-81b3-1bf3cd8c1625")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2492HP:
        SBLBaseHP,
        ISBLogicHP
    {
      private string[] MyLogic=new string[]{
        "0-2492",
        "0-2493"
      };
      //年度対象外ロジック
      private string[] MyReadPast=new string[] {
      };

      //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
      private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
      public SBL2492HP(){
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
            // Uses the same values as SBL2482HP, 2,0,80,0,96,0, so changing this call alone makes
            // the two pairs behave differently.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
        }
  }
}
