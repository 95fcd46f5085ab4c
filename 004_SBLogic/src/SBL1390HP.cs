/*
 * Same rule as the 1380 class, applied to logic 1390. CalcHP_Core marks the logic HO_MUKOU on the
 * current record when IS_NYUIN is true and IS_TAIIN_DAY is false, and leaves it alone otherwise.
 * No points are assigned here, and no past data is requested.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  Guid("3a47836b-9683-4448-954e-b6cd937dbf67"),
  ClassInterface(ClassInterfaceType.None),
  AutomationProxy(false)
  ]
  public class SBL1390HP : SBLBaseHP, ISBLogicHP
  {
    /// <summary>
    /// The single code this class registers through GetLogicsHP.
    /// </summary>
    private string[] MyLogic = {
                                 "0-1390"
                               };

    /// <summary>
    /// No past-read specs, so ReadPast returns an empty array.
    /// </summary>
    private string[] MyReadPast = {
                                  };

    /// <summary>
    /// Runs in the default phase.
    /// </summary>
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    /// <summary>
    /// The base constructor sets up all the state.
    /// </summary>
    public SBL1390HP()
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
      // ParseMyLogic turns the string code into its numeric form.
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
      // Initialisation from oVT is done entirely by the base.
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
      // The logic is invalidated only for IS_NYUIN records that are not IS_TAIIN_DAY; any other
      // record passes through untouched.
      HOKEN_IF(hoken[rec].IS_NYUIN() && !hoken[rec].IS_TAIIN_DAY());
        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF();

    }

    #endregion
  }
}
