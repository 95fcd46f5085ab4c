/*
 * Handles 2534 and 2535 through SBL_YUKOU_KO_LC, whereas SBL2566HP makes the same-valued call
 * through SBL_MUKOU_KO_LC. The target is the item at oya_logic + 1, with option value 6. No
 * ReadPast entries are given.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("96082524-957c-4460-b60c-d60c61b1a3e9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2534HP:
        SBLBaseHP
        ,ISBLogicHP
    {
      private string[] MyLogic=new string[]{
        "0-2534", "0-2535"};
      //年度対象外ロジック
      private string[] MyReadPast=new string[] {
      };

      //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
      private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
      public SBL2534HP(){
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
    
      /// <summary>
      /// Forwards all four arguments unchanged to SBLBaseHP.CalcHP.
      /// </summary>
      public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
      {
          base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
      }

      protected override void CalcHP_Core()
      {
            // For 2534 the target is 2535, and for 2535 it is 2536.
            SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 6, 0, 0, 0, 0, 0);
        }
    }
}
