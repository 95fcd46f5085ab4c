/*
 * Decides logic 16405 from the start of its suuji record. It looks for a 3027 suuji record, falls
 * back to one with code 0, and, under Hoken7Mode, adds a 3027 record when none exists and id_hogai
 * bit 0 is clear. When the record's period starts in a month at least twelve months before the
 * claim date, the logic is marked invalid; otherwise the record is calculated at its master
 * points.
 */
using System;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;


namespace SBLogic
{
  [ClassInterface(ClassInterfaceType.None)]
  [AutomationProxy(false)]	
  public partial class SBL16405HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
  {
  #region 変数定義部
    // メイン
    string[] MyLogic = { "0-16405" }; 		// ハイフンを含むすべてのロジック
    string[] MyReadPast = { }; // 過去参照条件
    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    // サービス

  #endregion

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

    // レセコン情報を解析して変数に格納 
    // VisualStudio側で変更
    public override void Init(Object[] oVT)
    {
      base.Init(oVT);
    }

    // ロジックの開始暦日が返される
    public override Int64 STARTDATE()
    {
      return base.STARTDATE();
    }
    // ロジックの終了暦日が返される
    public override Int64 ENDDATE()
    {
      return base.ENDDATE();
    }

    // ロジックの稼働フェーズを返す
    public override short SBPhase()
    {
      return MySBPhase;
    }

    // ロジック実装メソッド（確定時）
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, Int32 Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    // ロジックの実装部
    protected override void CalcHP_Core()
    {
      // Stays true unless the twelve-month test proves the start is old enough; true means the
      // item is calculated.
      bool bFlag = true;

      // 2024改定対応
      int bCode = 3027;
      // 療養生活継続支援加算取得の確認
      int iRyouSu = 0;

      // The 3027 code is tried first, so a code-0 record is used only when no 3027 record exists.
      iRyouSu = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, bCode, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
      if (HOKEN_NOT_EXIST(iRyouSu))
      { // 2024の療養生活継続支援加算が無い場合は、
        iRyouSu = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
      }
      // 2024加算がない、案内に設定がある、かつ本来設定している療養生活継続支援加算Iが算定されていることの確認
      if (HOKEN_NOT_EXIST(iRyouSu) && ((hoken[rec].id_hogai & 1) == 0) && HokenDefined.Hoken7Mode)
      {
        // iRyouSu receives the new record by ref, and rec is refreshed when HO_FLAG is true before
        // the new record is labelled with TANNI_JIKOKU.
        KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, bCode, 0, ref iRyouSu, (int)(logic)); //bCode = 3027
        // 療養生活継続支援加算請求の場合
        if (HO_FLAG())
        {
          rec = REC();
        }
        SET_SUUJI_SHUSHOKU(iRyouSu, HokenDefined.TANNI_JIKOKU, "開始日(療養生活継続支援加算)");
      }

	    if (HOKEN_EXIST(iRyouSu))
	    {
		    // If the period or the claim date cannot form a valid DateTime, the exception is
		    // swallowed and bFlag stays true, so the item is calculated.
		    try
		    {
			    int[] kikannai = new int[3];
			    CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, iRyouSu, ref kikannai);
          // The day is forced to 1, so only the start's year and month count.
          kikannai[2] = 1;        // 日
			    DateTime firstDate = new DateTime(kikannai[0], kikannai[1], kikannai[2]);
			    DateTime termDate = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
			    // Example: a start in month M of year Y becomes day 1 of that month. A claim on
			    // day 20 of month M in year Y+1 gives a target of day 20 of M in Y, so the start
			    // is not later than the target and the logic is invalid.
			    DateTime targetDate = termDate.AddMonths(-12);
			    if (firstDate <= targetDate)
			    {
				    bFlag = false;
			    }
		    }
		    catch { }
	    }

      if (!bFlag)
      {
        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
        // Returns so the invalid item is not also calculated below.
        return;
      }
      SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
    }
  }
}
