/*
 * Decides logics 18708 and 18724 by a one-year window from a start date. The start date comes from
 * a suuji record if one exists, otherwise from the matching 18703 or 16793 record. When the claim
 * date is one year or more after the start, or no start date can be found, the child logic is
 * marked HO_MUKOU; otherwise it is marked HO_YUKOU.
 */
using System;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  public class SBL18708HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
  {
  #region 変数定義部

    // メイン
    string[] MyLogic = { "0-18708", "0-18724" }; 		// ハイフンを含むすべてのロジック
    string[] MyReadPast = { "18708,年,5,0,18703,0,0,0,1", "18724,年,5,0,16793,0,0,0,1" }; // 過去参照条件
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
    
    // ロジックの実装部（日病の期間外における定期入院関連算定期間）
    protected override void CalcHP_Core()
    {
      int iRec = REC();
      UInt32 childLogic = GetChildLogic();
      // Stays -1 until the search; 18708 looks for 18703, and any other child logic looks for
      // 16793.
      int iHosp = -1;
      if (childLogic == 18708)
      {
        iHosp = SBL_SEARCH_1_BY_LC(iRec, 18703, 1,
                                      -5);
      }
      else
      {
        // 在宅訪問診療有
        iHosp = SBL_SEARCH_1_BY_LC(iRec, 16793, 1,
                                      -5);

      }
      // A suuji record takes priority, so the 18703 or 16793 record's date is used only when no
      // suuji record exists.
      int iSu = SBL_SEARCH_1_BY_CODE(iRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
      bool bFlag = false;
      // The default DateTime is the "no date" marker: the > test below passes only when one of the
      // branches set a real date.
      DateTime startDate = new DateTime();

      if (HOKEN_EXIST(iSu))
      {
        try
        {
          int[] kikannai = new int[3];
          // If the period cannot form a valid date, the exception is swallowed and startDate stays
          // default, which later counts as outside the period.
          CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, iSu, ref kikannai);
          startDate = new DateTime(kikannai[0], kikannai[1], kikannai[2]);
        }
        catch { }
      }
      // 定期入院
      else if (HOKEN_EXIST(iHosp))
      {
        try
        {
          // The stored year is offset by 1900 before it becomes a DateTime.
          startDate = new DateTime(hoken[iHosp].year + 1900, (int)hoken[iHosp].month, (int)hoken[iHosp].day);
        }
        catch { }
      }

      // 入院届で入院日が取得できた場合
      if (startDate > new DateTime())
      {
        try
        {
          // Example: a start on day 10 of month M gives a target on day 10 of M one year later. A
          // claim on that exact day satisfies >= and is outside the period, while a claim one day
          // earlier is inside.
          DateTime TargetDate = startDate.AddYears(1);
          DateTime LimitDate = new DateTime(hoken[iRec].year + 1900, (int)hoken[iRec].month, (int)hoken[iRec].day);
          if (LimitDate >= TargetDate)
          {
            // 期間外
            bFlag = true;
          }
          else
          {
            // 期間内
            bFlag = false;
          }
        }
        catch { }
      }
      else
      {
        // 病名から入院日を取得できなかった場合は無条件に期間外
        bFlag = true;
      }

      // 期間外の場合、適用なし
      if (bFlag == true)
      {
        SBL_JYOUTAI_KETUSTEI(iRec, childLogic, HokenDefined.HO_MUKOU);
      }
      // 期間内の場合は有効
      else
      {
       SBL_JYOUTAI_KETUSTEI(iRec, childLogic, HokenDefined.HO_YUKOU);
      }
    }
  }
}
