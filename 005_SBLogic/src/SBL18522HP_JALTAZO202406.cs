/*
 * Decides a child logic of 18522 from the record that follows it. When the next record is within
 * range and is a suuji record, the child logic is calculated at master points only if a one-week
 * check on that record succeeds; otherwise it is marked invalid. When no such record follows, it
 * is calculated at master points.
 */
using System;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
  public class SBL18522HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
  {
  #region 変数定義部

    // メイン
    string[] MyLogic = { "0-18522" };
    string[] MyReadPast = { "18522,日,7,1,18522,0,0,0,1" };
    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    // サービス

  #endregion


    // ロジックの稼働フェーズを返す
    public override short SBPhase()
    {
      return MySBPhase;
    }

    // すべてのロジックを返す
    public override UInt32[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }

    // 過去参照条件を返す
    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    //実装コア
    protected override void CalcHP_Core()
    {
      int iRec = REC();
      // childLogic, not logic, is what both the calculation and the invalid marking below use.
      UInt32 childLogic = GetChildLogic();

      //次のレコード
      int iToRec = iRec + 1;

      //コンタクトが無かった場合は、数収を本来点数にして、確定させ処理を終了
      if (iToRec < ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()) && SHOCHI_ID3(iToRec) == HokenDefined.ID_SUUJI_SHUSHOKU)
      {

        // 過去１週間以内に生存確認が確認できればコンタクトを算定する
        if (CHECK_KIKANNAI(HokenDefined.R_1WEEK, iToRec) != 0)
        {
          // The range test comes first in the && above, so SHOCHI_ID3 is never asked about a
          // record past the last one.
          SBL_SANTEI_CK(iRec, 4, -6, 0, 0, 0, 1, childLogic, MASTER_TEN(iRec));
        }
        else
        {
          SBL_JYOUTAI_KETUSTEI(iRec, childLogic, HokenDefined.HO_MUKOU);
        }
      }
      else  //数収が無い場合は本来点数
      {
        // The same call as the one-week case, so a missing suuji record gives the same result as
        // one that passes.
        SBL_SANTEI_CK(iRec, 4, -6, 0, 0, 0, 1, childLogic, MASTER_TEN(iRec));
      }
    }
  }
}
