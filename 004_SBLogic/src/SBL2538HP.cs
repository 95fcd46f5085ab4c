/*
 * For logics 2538 and 2539, chooses the record number passed last to SBL_YUKOU_KO_LC: 0 normally,
 * or R_MUKOUWL992_MUSHI_REC when record 14923 is found. Both read-past entries use kind 2539 per
 * month, one for lcd 2538 and one for lcd 1060.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("da268afb-bdf0-4839-9488-94b93881b159"),
    AutomationProxy(false)
  ]
  public class SBL2538HP : SBLBaseHP, ISBLogicHP
  {
    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。
    // 親マスター 0-1060 0-2538+0-1060がペアで入ってくるlc
    string[] MyLogic = { "0-2538","0-2539" };
      
    string[] MyReadPast = { "2539,月,0,1,2538,0,0,0,1", "2539,月,0,1,1060,0,0,0,1" };
    
    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

    #endregion
    
    #region ISBLogicの定義

    public SBL2538HP()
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
      int s2 = 0;
      int s3 = 0;

      s2 = SBL_SEARCH_1_BY_LC(rec, 14923u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      // s3 starts at 0 and changes only through SET_NUM inside this bracket. A plain s3 = ... here
      // would run whether or not 14923 exists.
      HOKEN_IF(HOKEN_EXIST(s2));
      SET_NUM(ref s3, HokenDefined.R_MUKOUWL992_MUSHI_REC);//無効化レコード番号
      HOKEN_END_IF();

      // With oya_logic = 2538, oya_logic + 1u is 2539, the second entry in MyLogic.
      SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1u, 5, 0, 0, 0, 0, s3);//親点数が取れたら子を取得して、有効行為として書き込み
    }
  }
}
