/*
 * For the one entry 1786, checks the current record with SBL_SANTEI_CK, using the values
 * 2,0,80,0,96,1 and the record's MASTER_TEN() points. ReadPast reports a single entry for 1786,
 * and every lifecycle override forwards unchanged to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// The order of these attributes has no effect on how they are applied.
    /// </summary>
    [AutomationProxy(false)]
    [Guid("3a7a1656-7171-405e-aec5-dadc47227c16")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1786HP:
        SBLBaseHP
        ,ISBLogicHP
    {
      private string[] MyLogic=new string[]{
        "0-1786"
      };
      //年度対象外ロジック
      private string[] MyReadPast=new string[] {
        "1786,月,0,1,1786,0,0,0,1",
      };

      //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
      private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
      public SBL1786HP(){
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
          // Makes the same call as SBL14348HP except for the third and fourth values, which are 80
          // and 0 here against 0 and 5 there.
          SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
        }
  }
}
