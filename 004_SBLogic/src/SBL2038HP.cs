/*
 * Handles a parent logic and its child, where the child is the logic equal to oya_logic plus one;
 * GetLogicsHP lists both codes. For the child, CalcHP_Core collects the parent's records and
 * invalidates the child if any of them lacks a 5907 record found with the 75 arguments. It then
 * moves rec when the tracked location no longer matches. For the parent, when rec itself lacks
 * that 5907 record, it calls MUKOU_KO_LC_ID3_REI_REIS with daily code lists. ReadPast asks for a
 * daily spec of 2039 that refers to 2038.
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
  Guid("2bbe0df5-73c1-42b7-af08-8609baa6f65e"),
  ClassInterface(ClassInterfaceType.None),
  AutomationProxy(false)
  ]
  public class SBL2038HP : SBLBaseHP, ISBLogicHP
  {
    private string[] MyLogic = {
                                 "0-2038",
                                 "0-2039"
                               };

    /// <summary>
    /// Daily spec for the child code 2039 that refers to 2038.
    /// </summary>
    private string[] MyReadPast = {
                                    "2039,日,0,1,2038,0,0,0,1"
                                  };

    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    public SBL2038HP()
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
      // Five-slot buffer that the parent search fills by reference; MasterNo gives the valid
      // count.
      Array MasterTb= new Int32[5] { 0, 0, 0, 0, 0};
      Int32 MasterNo;

      // Records rec's hoken location first, so that the comparison further down can tell whether
      // it has moved.
      SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
      // Child branch, which runs when the current logic is oya_logic plus one.
      if (logic == (oya_logic + 1))
      {

        // Collects the records that carry the parent logic.
        MasterNo = SBL_SEARCH_BY_LC(rec, oya_logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref MasterTb);

        for (Int32 ix = 0; ix < MasterNo; ix++)
        {
          Int32 MasterRec = (Int32)MasterTb.GetValue(ix);
          // The 5907 check runs against each parent record, not against rec.
          if (HOKEN_NOT_EXIST(
              SBL_SEARCH_1_BY_LC(MasterRec, 5907, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 75, 75)))
          {
            // The child on rec is invalidated, not the parent record that failed the check.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            // The first failing parent record is enough, so the logic is marked once and the loop
            // stops.
            break;
          }
        }
      }

      // When the location differs from rec's own, rec is overwritten from REC(), and the parent
      // branch below then reads that new record.
      if (HOKEN_LOC() != GET_HOKEN_REC(rec))
      {
        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
        rec = REC();
      }

      // Parent branch, which runs when the current logic equals oya_logic.
      if (logic == oya_logic)
      {

        if (HOKEN_NOT_EXIST(
          SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 75, 75)))
        {
          // The call gets the daily range, the parent code, 992, and three code lists, each ending
          // in 0.
          MUKOU_KO_LC_ID3_REI_REIS(HokenDefined.R_1DAY,
                                   oya_logic,
                                   992,
                                   new UInt32[] { (UInt32)(HokenDefined.SAISHIN), 0 },
                                   new UInt32[] { 1278, 1607, oya_logic, 0 },          //1607は追加
                                   new UInt32[] { 5895, 0 });
        }
      }
    }

    #endregion
  }
}
