/*
 * Registers three logic codes and, in the error-check phase, warns about drug records on the
 * current record. CalcHP_Core stops at once when a global setting equals 1 or the current record's
 * id_hogai equals 1. Otherwise it fills a buffer with matching drug records and emits one message
 * per record whose seq is 51. The message starts with a category name looked up for the current
 * record. When Hoken7Mode is false, the record's date is put in front of the message. No past data
 * is requested.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  Guid("12A519BD-70B7-4d30-BAFC-F8AFDC6079B8"),
  ClassInterface(ClassInterfaceType.None),
  AutomationProxy(false)
  ]
  public class SBL1055ErrCheck : SBLBaseHP, ISBLogicHP
  {
    /// <summary>
    /// ParseMyLogic turns these codes into the numbers GetLogicsHP returns, so this class answers
    /// for all three.
    /// </summary>
    private string[] MyLogic = {
                                 "0-1055",
                                 "0-1056",
                                 "0-1057"
                               };

    /// <summary>
    /// Left empty, so ReadPast requests nothing.
    /// </summary>
    private string[] MyReadPast = {
                                  };

    /// <summary>
    /// This class runs in the error-check phase, while every other class in this set returns
    /// SBPHASE_DEFAULT.
    /// </summary>
    private short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

    #region "Constructor/Destructor"

    public SBL1055ErrCheck()
      : base()
    {
    }

    #endregion

    #region "ISBLogicHP member"

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override UInt32[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <param name="oVT"></param>
    /// 
    public override void Init(object[] oVT)
    {
      base.Init(oVT);
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override Int64 STARTDATE()
    {
      return base.STARTDATE();
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override Int64 ENDDATE()
    {
      return base.ENDDATE();
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override short SBPhase()
    {
      return MySBPhase;
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <param name="AlgoHandle"></param>
    /// <param name="AlgoRec"></param>
    /// <param name="Algologic"></param>
    /// <param name="Algo_Hoken_if_buf"></param>
    /// 
    public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    protected override void CalcHP_Core()
    {
      // Five-slot buffer that the search below fills by reference with record indices; its return
      // value, not the array length, gives how many entries are valid.
      Array MasterTb = new Int32[5] { 0, 0, 0, 0, 0 };

      // 一般名記載の注意喚起
      if (HokenDefined.GS.SBL_CHOZAIRYO_IPPANMEI_NOWARNING == 1)
      {
        // A setting of 1 turns this warning off entirely, before any search is made.
        return;
      }

      // 包括期間
      if (hoken[rec].id_hogai == 1)
      {
        // The current record's id_hogai of 1 also skips the check.
        return;
      }

      // 薬剤のレコードを取得する
      Int32 No = SBL_SEARCH_BY_LC_ARRAY(rec,
                                        new UInt32[] { 134, 135, 137, 139, 140, 144, 145, 0 },
                                        6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0,
                                        ref MasterTb);

      //薬剤の数だけループ
      for (Int32 i = 0; i < No; i++)
      {
        // 薬剤レコード
        Int32 No2 = (Int32)(MasterTb.GetValue(i));

        // Only the drug record No2 is tested here; the name and the date used below come from rec,
        // so several matches produce identical messages.
        if (hoken[No2].seq == 51)
        {
          // The name comes from HC07 for rec, not for the matched drug record No2.
          String KuName = ((IMCINF07)(HokenDefined.HC07)).GetKU_NAME(PHALGO_STRUCT(), rec);     //コメント区分名称取得

          // The Japanese text says a generic-name drug was entered under that category and asks
          // the user to check the input.
          String Message = KuName + "に一般名薬剤が入力されています。入力を確認してください。";

          if (HokenDefined.Hoken7Mode == false)
          {
            //過去分ならば、メッセージに日付をつける。
            String DailyMessage = String.Format("{0:D4}/{1}/{2}", hoken[rec].year + 1900, hoken[rec].month, hoken[rec].day);
            // The year field plus 1900 is zero-padded to four digits, month and day are written
            // unpadded, and "の" joins the date to the message.
            Message = DailyMessage + "の" + Message;
          }

          // Called once per matching drug record, so duplicates are not merged.
          OUT_ERRMSG(Message);
        }
      }
    }

    #endregion
  }
}
