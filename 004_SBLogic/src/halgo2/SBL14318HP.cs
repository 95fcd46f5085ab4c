/*
 * Invalidates the child of a parent logic when the parent's records lack a 5907 record found with
 * the 75 arguments, as the 2038 class does for its child. Here the parent comes from
 * GetParentLogic. The check is additionally gated by a date range or by the absence of two
 * records, and by HO_FLAG. For the parent logic itself nothing is done. No past data is requested.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic.halgo2
{
  [
  Guid("82965151-F96B-4196-AD11-9C93922BC211"),
  AutomationProxy(false),
  ClassInterface(ClassInterfaceType.None)
  ]
  public class SBL14318HP : SBLBaseHP, ISBLogicHP
  {
    /// <summary>
    /// Parent and child codes are both registered, though only the child is acted on.
    /// </summary>
    private string[] MyLogic = {
                                 "0-14318",
                                 "0-14319"
                               };

    private string[] MyReadPast = {
                                  };

    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    public SBL14318HP()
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
      UInt32 Org;

      Array MasterTb;
      Int32 No,i;

      // The parent code, used both for the branch test and for the search.
      Org = GetParentLogic();

      // The check applies when the date lies in the range from 0 to H1804_START_DATE, or when
      // neither a 6171 nor a 6170 record exists.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE)
                  || (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6171, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6170, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))));

        // A plain C# test inside the HOKEN_IF block; it needs HO_FLAG to be true and the current
        // logic to be the parent plus one.
        if (HO_FLAG() && (logic == (Org + 1)))
        {
          // Five slots, filled by reference; No gives how many are valid.
          MasterTb = new Int32[5] { 0, 0, 0, 0, 0 };
          No = SBL_SEARCH_BY_LC(rec, Org, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref MasterTb);
          for (i = 0; i < No; i++)
          {
            Int32 MasterRec = (Int32)MasterTb.GetValue(i);
            // The check runs on each parent record, not on rec.
            if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(MasterRec, 5907, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 75, 75)))
            {
              SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
              // One failing parent record is enough, so the child is marked once and the loop
              // ends.
              break;
            }
          }
        }
        // Closes the date and record block opened by HOKEN_IF above.
        HOKEN_END_IF();
    }

    #endregion
  }
}
