/*
 * For logics 4035 and 4040, runs the same SBL_SANTEI_CK check that SBL1125HP uses when
 * SBL_CTSHINDAN_NO_HOKEN_CHECK is not 1, with the record's own MASTER_TEN.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("8bd58257-b3d9-4aa4-a429-c4c7d3dc5da8"),
    AutomationProxy(false),
  ]
  public class SBL4035HP : SBLBaseHP, ISBLogicHP
  {
    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。
    
    string[] MyLogic = {"0-4035","0-4040"};
    /// <summary>
    /// Each logic reads its own past records: kind and lcd are both 4035 in the first entry and
    /// both 4040 in the second.
    /// </summary>
    string[] MyReadPast = {"4035,月,0,1,4035,0,0,0,1", "4040,月,0,1,4040,0,0,0,1"};

    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

    #endregion
    
    #region ISBLogicの定義

    public SBL4035HP()
    {
    }

    public override uint[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }

    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    public override void Init(object[] oVT)
    {
      base.Init(oVT);
    }

    public override long STARTDATE()
    {
      return base.STARTDATE();
    }

    public override long ENDDATE()
    {
      return base.ENDDATE();
    }

    public override short SBPhase()
    {
      return MySBPhase;
    }

    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }
    
    #endregion

    protected override void CalcHP_Core()
    {
      // logic changes with the code being processed, so the same arguments serve both 4035 and
      // 4040.
      SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
    }
  }
}
