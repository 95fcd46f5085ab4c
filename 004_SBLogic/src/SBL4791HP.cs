/*
 * Logic 4791 only. CalcHP_Core makes the same SBL_YUKOU_HI_TEN_LC call as SBL4014HP, with logic
 * and a final 1.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("78bed984-3cde-4082-a16e-c05657a5a36f"),
    AutomationProxy(false)
  ]
  public class SBL4791HP : SBLBaseHP, ISBLogicHP
  {

    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。
     
    string[] MyLogic = {"0-4791"};
    string[] MyReadPast = {};

    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

    #endregion
    
    #region ISBLogicの定義

    public SBL4791HP()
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

    /// <summary>
    /// Init, STARTDATE, ENDDATE and CalcHP add nothing to the base versions. Only the logic list,
    /// the empty read-past list and the default phase belong to this class.
    /// </summary>
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }
    
    #endregion

    protected override void CalcHP_Core()
    {
      SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
    }
  }
}
