/*
 * Pairs 2566 and 2567 and switches off the item at oya_logic + 1 through SBL_MUKOU_KO_LC with
 * option value 6. SBL2534HP makes the same-valued call through SBL_YUKOU_KO_LC. Every other
 * override forwards to SBLBaseHP.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("964cd0f3-60a1-4fb3-bcb3-9aa6e86303d5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2566HP:
        SBLBaseHP
        ,ISBLogicHP
    {
      private string[] MyLogic=new string[]{
        "0-2566","0-2567"
        };
      //年度対象外ロジック
      private string[] MyReadPast=new string[] {
      };

      //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
      private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
      public SBL2566HP(){
      }

      /// <summary>
      /// Calls ParseMyLogic on MyLogic each time GetLogicsHP is called.
      /// </summary>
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
            // Running as 2566 targets 2567, and running as 2567 targets 2568, which is not
            // registered here.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 6, 0, 0, 0, 0, 0);
        }
  }
}
