/*
 * Limits logic 1100 so that its points, added to an already counted total, stay within the monthly
 * cap TEN_NAIBUNPI_FUKA_M. SBL_COUNT_SUM_LC fills Tcnt with the counted total for this logic. If
 * the total has already reached the cap, the logic is marked HO_MUKOU. Otherwise the logic is
 * assigned whichever is smaller, the remaining room under the cap or the master points. One
 * monthly past-read spec for 1100 is requested.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  ClassInterface(ClassInterfaceType.None),
  Guid("dd8f5538-9066-40a5-9ef7-0afe1d79eb3b"),
  AutomationProxy(false)
  ]
  public class SBL1100HP : SBLBaseHP, ISBLogicHP
  {
    private string[] MyLogic = {
                                 "0-1100"
                               };

    /// <summary>
    /// Monthly past-read spec so earlier records of this logic feed the count below.
    /// </summary>
    private string[] MyReadPast = {
                                    "1100,月,0,1,1100,0,0,0,1"
                                  };

    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    public SBL1100HP()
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
      Int32 WFLAG = 0;
      Single Tcnt = 0.0F;
      // Copy of rec handed to the count helper.
      Int32 TmpRec = rec;
      UInt32[] Logics;
      
      // Two slots with only the first set; the second stays 0, matching the zero-ended code lists
      // passed to the search helpers in this set.
      Logics = new UInt32[2];
      Logics[0] = logic;
      SBL_COUNT_SUM_LC(TmpRec, Logics, 2, 2, 0, 80, 0, 208, 0, out WFLAG, out Tcnt);
      // Tcnt equal to or above the cap leaves no room, so the logic is invalidated instead of
      // scored.
      HOKEN_IF(Tcnt >= HokenDefined.TEN_NAIBUNPI_FUKA_M());
        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_ELSE();
        // The room is cap minus Tcnt, capped by MASTER_TEN. For example, with a cap of 500, Tcnt
        // 420 and master 100, the room is 80 and 80 is assigned. Any fraction left by the Single
        // Tcnt is dropped by the Int32 cast.
        SBL_SANTEI(rec, rec, logic, (Int32)((HokenDefined.TEN_NAIBUNPI_FUKA_M() - Tcnt >
                                                 hoken[rec].MASTER_TEN())
                                           ? hoken[rec].MASTER_TEN()
                                           : HokenDefined.TEN_NAIBUNPI_FUKA_M() - Tcnt),
                 1);
      HOKEN_END_IF();
    }

    #endregion
  }
}
