/*
 * Assigns logic 1423 its master points through a single SBL_SANTEI_CK call. That call uses the
 * same fixed arguments as the 1091 class's final call but passes hoken[rec].MASTER_TEN() directly,
 * with no date or record checks. No past data is requested, and the other members defer to the
 * base.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  Guid("dba8177b-a3f4-4668-8de4-2cdc92826352"),
  ClassInterface(ClassInterfaceType.None),
  AutomationProxy(false)
  ]
  public class SBL1423HP : SBLBaseHP, ISBLogicHP
  {
    /// <summary>
    /// The single code returned by GetLogicsHP.
    /// </summary>
    private string[] MyLogic = {
                                 "0-1423"
                               };

    /// <summary>
    /// Empty, so ReadPast returns no specs.
    /// </summary>
    private string[] MyReadPast = {
                                  };

    /// <summary>
    /// Default phase.
    /// </summary>
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    /// <summary>
    /// All setup comes from the base constructor.
    /// </summary>
    public SBL1423HP()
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
      // ParseMyLogic converts the code.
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
      // Only the base Init runs.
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
      // Every call scores the master points; a master value of 0 is passed through as 0 rather
      // than invalidating the logic here.
      SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
    }

    #endregion
  }
}
