/*
 * Covers logics 2506 and 2507 with no read-past entries and the default phase, and hands all the
 * work to SBL_MUKOU_KO_LC.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("874d65ca-8b6b-47a3-90ae-e81890a58d66"),
    AutomationProxy(false),
  ]
  public class SBL2506HP : SBLBaseHP, ISBLogicHP
  {
    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。
     
    string[] MyLogic = {"0-2506","0-2507"};
    string[] MyReadPast = {};

    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

    #endregion
    
    #region ISBLogicの定義

    public SBL2506HP()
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
    /// Passes all four arguments to the base unchanged; nothing in this class alters them.
    /// </summary>
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }
    
    #endregion

    protected override void CalcHP_Core()
    {
      // oya_logic + 1u is the next code, so with oya_logic = 2506 the call pairs 2506 with 2507,
      // the two entries in MyLogic. With oya_logic = 2507 it would name 2508, which this class
      // does not list.
      SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u, 5, 0, 0, 0, 0, 0);//親が取れたら無効
    }
  }
}
