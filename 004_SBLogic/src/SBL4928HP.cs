/*
 * Marks logic 4928 HO_MUKOU through SBL_JYOUTAI_KETUSTEI when the patient does not qualify, with
 * the rule chosen by calculation date. From H231017_START_DATE on, nothing is marked. From
 * H1804_START_DATE up to that date, only non-inpatients are excluded. Outside the H1804_START_DATE
 * range, non-inpatients and patients aged 3 or more are excluded.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("e1c75a07-26ab-4064-92b3-21371ccb4deb"),
    AutomationProxy(false),
  ]
  public class SBL4928HP : SBLBaseHP, ISBLogicHP
  {

    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。
    string[] MyLogic = { "0-4928" };
    string[] MyReadPast = { };

    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

#endregion

#region ISBLogicの定義

    public SBL4928HP()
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
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
      // The branch is empty, so nothing is marked from H231017_START_DATE onward.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H231017_START_DATE, HokenDefined.KEISAN_END_DATE));

      HOKEN_ELSE();

      HOKEN_IF(!hoken[rec].IS_NYUIN());
      //算定対象外
      SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF();
      HOKEN_END_IF();

      // This HOKEN_ELSE belongs to the outer H1804_START_DATE bracket, because the inner one was
      // closed just above.
      HOKEN_ELSE();
      // Example: an inpatient aged 2 passes, while an inpatient aged 3, or any non-inpatient, is
      // marked HO_MUKOU.
      HOKEN_IF(!hoken[rec].IS_NYUIN() || hoken[rec].NENREI() >= 3);
      //算定対象外
      SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF();
      HOKEN_END_IF();

    }
  }
}
