/*
 * For entry 1442, looks for a 16200 record from the current one, using the R_MUKOU_MUSHI_REC
 * search flag, and chooses between two point-setting calls. When a 16200 record is found, it uses
 * the summing variant SBL_YUKOU_HI_TEN_LC_BY_ID_SUM and then sets priority 3 for this logic
 * through SET_PRITY_LC_INSHOHU. Otherwise it runs the plain SBL_YUKOU_HI_TEN_LC with the same
 * arguments.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("87c94c30-d1f5-41e9-934b-18111852576a")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1442HP:
        SBLBaseHP
        ,ISBLogicHP
    {
      private string[] MyLogic=new string[]{
        "0-1442"
      };
      //年度対象外ロジック
      private string[] MyReadPast=new string[] {
      };

      //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
      private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
      public SBL1442HP(){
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
          // HOKEN_EXIST tests the index returned by the search, and a failed search falls through
          // to the else branch.
          if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16200, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
          {
              SBL_YUKOU_HI_TEN_LC_BY_ID_SUM(rec, 5, 0, 0, 0, 0, 0, logic, 1);
              SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 3);
          }
          else
          {
              // Takes the same arguments as the summing branch, but no priority is set here.
              SBL_YUKOU_HI_TEN_LC( rec, 5, 0, 0, 0, 0, 0, logic, 1 );
        }
        }
  }
}
