/*
 * Handles a parent logic and its child through a single SBL_MUKOU_KO_LC call that receives
 * oya_logic and oya_logic plus one. No local state or condition is involved, so every run makes
 * the same call with the same fixed arguments. ReadPast asks for a daily spec of 2473 that refers
 * to 2472.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  Guid("0f6ed788-c997-4d0a-9d96-ecb5cdfbfeb2"),
  AutomationProxy(false),
  ClassInterface(ClassInterfaceType.None)
  ]
  public class SBL2472HP : SBLBaseHP, ISBLogicHP
  {
    /// <summary>
    /// Both the parent and child codes are registered, so CalcHP_Core runs for either one.
    /// </summary>
    private string[] MyLogic = {
                                 "0-2472",
                                 "0-2473",
                               };

    /// <summary>
    /// Daily spec for 2473 that refers to 2472; its third and fourth fields differ from the other
    /// daily specs in this set.
    /// </summary>
    private string[] MyReadPast = {
                                    "2473,日,2,0,2472,0,0,0,1"
                                  };

    /// <summary>
    /// Default phase.
    /// </summary>
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    /// <summary>
    /// Setup comes entirely from the base.
    /// </summary>
    public SBL2472HP()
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
      // ParseMyLogic turns both codes into numbers.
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
      // The base handles oVT.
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
      // Whichever of the two codes triggered the run, the same call is made with the parent and
      // child passed together, so the base helper decides what happens to each.
      SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 1, 0, 1, 0, 0);
    }

    #endregion
  }
}
