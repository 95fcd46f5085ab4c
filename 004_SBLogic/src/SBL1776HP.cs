/*
 * Registers 1776 and, on each run, calls SBL_YUKOU_HI_TEN_LC on the current record with 4 as its
 * leading value, where SBL1670HP passes 5. ReadPast hands out one comma-separated entry that names
 * 1776 twice.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("c50b51b6-b828-4f46-8173-02b9fb0fe8fd")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1776HP:
        SBLBaseHP
        ,ISBLogicHP
    {
      private string[] MyLogic=new string[]{
        "0-1776"
      };
      //年度対象外ロジック
      private string[] MyReadPast=new string[] {
        "1776,日,0,1,1776,0,0,0,1",
      };

      //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
      private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
      public SBL1776HP(){
      }

      public override uint[] GetLogicsHP(){
           return ParseMyLogic(MyLogic);
      }
      /// <summary>
      /// Returns the field array itself, not a copy, so a caller that writes into it changes what
      /// later calls see.
      /// </summary>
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
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }
  }
}
